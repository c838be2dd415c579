// Level_Selection (build index 16): Level_Manager with fifteen level buttons, their unlock markers and locks.
using UnityEngine;

public static partial class Scenes
{
    static void LevelSelection()
    {
        Obj("Main Camera", null, true, "MainCamera").Add<Camera>();
        Obj("Menu_Music", null, true, "Music").Sound();
        var canvas = Obj("Canvas");
        // There are fifteen unlock markers, one per level, but only fourteen locks because Level1
        // has none. Level n uses unlock[n-1] and lock[n-2], so Level3 fills unlock[2] and
        // locks[1].
        var unlock = new GameObject[15];
        var locks = new GameObject[14];
        for (int n = 1; n <= 15; n++)
        {
            var level = Btn("Level" + n, canvas).gameObject;
            // The markers start inactive as children of their level button, while the locks start
            // active.
            unlock[n - 1] = Obj("Unlock_" + n, level, false);
            if (n > 1)
                locks[n - 2] = Obj("Lock_" + n, level);
        }
        var start = Btn("Start_button", canvas).gameObject;
        Btn("Back_btn", canvas);
        var manager = Obj("Level_Manager");
        var lm = manager.Add<Level_Manager>();
        lm.Start_button = start;
        lm.unlock_objects = unlock;
        lm.lock_objects = locks;
        lm.button_click = new AudioClip();
        lm.audio_source = manager.Sound();
        // Loading_Splash starts inactive on the canvas and is handed to Level_Manager to show
        // later.
        lm.Loading_Splash = Obj("Loading_Splash", canvas, false);
    }
}
