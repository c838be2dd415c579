// Main_Menu (build index 0): menu, settings with help pages and sound buttons, exit dialog, menu jet, loading splash.
using UnityEngine;

public static partial class Scenes
{
    const string JetClip = "Armature.002|Armature.002|Armature.002|Action|Armature.002|Action";

    static void MainMenu()
    {
        // The camera object is tagged MainCamera and is also handed to Menu_Manager as Cam further
        // down.
        var cam = Obj("Main Camera", null, true, "MainCamera");
        cam.Add<Camera>();
        Obj("Menu_Music", null, true, "Music").Sound();
        Obj("Menu_Sound", null, true, "GameSound").Sound();
        // The menu jet is tagged Player and its AudioSource starts disabled. Its Animation gets
        // one empty clip registered under the JetClip name.
        var jet = Obj("Menu_Jet", null, true, "Player");
        jet.Sound(false);
        jet.Add<Animation>().AddClip(new AnimationClip(), JetClip);
        // Random_Anim gets the same jet object that Menu_Manager receives as Jet.
        Obj("Random_Anim").Add<Random_Anim>().Jet = jet;

        var canvas = Obj("Canvas");
        var menuUI = Obj("Menu_UI", canvas);
        foreach (string b in new[] { "Play_btn", "Setting_btn", "Exit_btn", "Share_btn", "More_btn" })
            Btn(b, menuUI);
        var bar = Obj("MenuBar", canvas);
        bar.Add<Animator>();
        var title = Obj("GameTitle", canvas);
        title.Add<Animator>();

        // The settings dialog and both help pages start inactive. Each page has its own Back_btn,
        // so two objects share that name. Clicks go by class and method, not by object name.
        var settings = Obj("Setting_dia", canvas, false);
        settings.Add<Animator>();
        var settingBG = Obj("SettingBG", settings);
        foreach (string b in new[] { "SimpleHelp_btn", "GamePadHelp_btn", "Close_btn" })
            Btn(b, settingBG);
        // Sound_btn and Music_btn are kept so that Game_Sound_manager can swap their on and off
        // sprites.
        var sound = Btn("Sound_btn", settingBG);
        var music = Btn("Music_btn", settingBG);
        var simpleHelp = Obj("SimpleHelp", settings, false);
        Btn("Back_btn", simpleHelp);
        var padHelp = Obj("GamePadHelp", settings, false);
        Btn("Back_btn", padHelp);
        // GamePadTest lives on the inactive GamePadHelp page. Its two Text fields are that page's
        // Axis_Text and Pad_Name.
        var padTest = padHelp.Add<GamePadTest>();
        padTest.Axisnmae = Txt("Axis_Text", padHelp);
        padTest.Axisnmae2 = Txt("Pad_Name", padHelp);

        var exit = Obj("Exit_dia", canvas, false);
        Btn("Exit_Yes", exit);
        Btn("Exit_No", exit);
        // Both loading objects start inactive and are passed to Menu_Manager.
        var loadingObj = Obj("Loading_obj", canvas, false);
        var splash = Obj("Loading_Splash", canvas, false);
        splash.Add<Loading_Splash>();

        var menu = Obj("Menu_Manager");
        // Menu_Manager is added only after every object it references exists. Its click sound
        // plays through an AudioSource on its own object.
        var mm = menu.Add<Menu_Manager>();
        mm.Exit_dia = exit;
        mm.Menu_UI = menuUI;
        mm.Setting_dia = settings;
        mm.Loading_Splash = splash;
        mm.Loading_obj = loadingObj;
        mm.Cam = cam;
        mm.MenuBar = bar;
        mm.GameTitle = title;
        mm.Jet = jet;
        mm.GamePadHelp = padHelp;
        mm.SimpleHelp = simpleHelp;
        mm.SettingBG = settingBG;
        mm.Button_click = new AudioClip();
        mm.Source = menu.Sound();

        var gsm = Obj("Game_Sound_manager").Add<Game_Sound_manager>();
        gsm.SoundOnImage = new Sprite();
        gsm.SoundOffImage = new Sprite();
        gsm.MusicOnImage = new Sprite();
        gsm.MusicOffImage = new Sprite();
        gsm.Sound_btn = sound;
        gsm.Music_btn = music;
    }
}
