// Loading_Splash (build index 17): the typed mission briefing and the jet whose sound starts before the mission loads.
using UnityEngine;

public static partial class Scenes
{
    static void LoadingSplash()
    {
        Obj("Main Camera", null, true, "MainCamera").Add<Camera>();
        var jet = Obj("Splash_Jet");
        jet.Sound(false);
        Obj("LoadingSplashGame").Add<LoadingSplashGame>().Jet = jet;
        var canvas = Obj("Canvas");
        Obj("Mission_Typing").Add<mission_Text_typing>().editor = Txt("Mission_Text", canvas);
    }
}
