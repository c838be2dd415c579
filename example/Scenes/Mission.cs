// Scene_1..Scene_15 (build indexes 1..15): one mission builder; the scene number sets the clock, the enemy count and the help screen.
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    // UI_Manager's kill target per scene; that many enemy aircraft are placed, three to a group.
    static readonly int[] KillTargets = { 3, 3, 3, 6, 6, 6, 9, 9, 10, 12, 15, 18, 21, 24, 30 };

    /// <summary>
    /// n runs from 1 to 15, and KillTargets[n-1] throws outside that range. Only scene 1 shows the
    /// help screen at start. The clock is 300 for n ≤ 3, otherwise 330 - 10n, so scene 4 gets 290
    /// and scene 15 gets 180.
    /// </summary>
    static void Mission(int n)
    {
        // World: the jet starts 20 units over the runway, nose along +z; the first group waits in line 200..400 units ahead.
        Obj("Ground", null, true, "Ground").At(0, -1, 0).Box(2000, 2, 2000);
        // The runway is centred at z 50 and 200 long, so it spans z -50 to 150 under the jet's
        // start at z 0. The ground's top face is at y 0, with centre -1 and height 2.
        Obj("Runway", null, true, "runway").At(0, 0.05f, 50).Box(20, 0.1f, 200);
        // The building is 40 tall and centred at y 20, so its base sits on the ground.
        Obj("Building", null, true, "Building").At(60, 20, 300).Box(20, 40, 20);
        // This is the only trigger collider the builder makes for the world.
        Obj("HealthPicker", null, true, "HealthPicker").At(-30, 20, 120).Box(4, 4, 4, true);
        Obj("Music", null, true, "Music").Sound();
        Obj("Game_Sound", null, true, "GameSound").Sound();
        Obj("Enemy_Jet_Sound", null, true, "EnemyJet").Sound();

        // Prefabs: the player's rockets and missiles (tags the enemies' FlightOnHit reacts to), the
        // enemies' rockets, and the effects, each removing itself after a while.
        var impact = Effect("Impact");
        // Each effect is its own prefab carrying DestroyAfterDelay with waitTime 3.
        var explosion = Effect("Explosion");
        var pieces = Effect("Pieces");
        var hitExplosion = Effect("Hit_Explosion");
        var rocket = Projectile("Rocket");
        // Only the player's rocket gets RayCastFromRocket with the impact prefab; the missile gets
        // no such component.
        var fromRocket = rocket.Add<RayCastFromRocket>();
        fromRocket.impactprefab = impact;
        var missile = Projectile("Missile");
        // The enemy rocket gets a body with no collider and no tag.
        var enemyRocket = GameObject.CreatePrefab("Enemy_Rocket");
        enemyRocket.Body();

        var canvas = Obj("Canvas");
        var gameplay = Obj("GamePlay_UI", canvas);
        // The counter starts at "0 / target", for example "0 / 6" in scene 5.
        var killText = Txt("NumofEnemies", gameplay, "0 / " + KillTargets[n - 1]);
        var timer = Txt("Timer", gameplay);
        var health = Img("HealthBar", gameplay);
        var ammo = Txt("Ammo", gameplay, "20/20");
        // "5" is the same count as WeaponLauncher's default Ammo of 5, which rewrites this text
        // after each launch.
        var missiles = Txt("Missiles", gameplay, "5");
        var fireBtn = Btn("Fire_btn", gameplay);
        // The guided button sits 113.9 units below the fire button.
        fireBtn.transform.localPosition = new Vector3(371f, 513.9f, 0);
        var guidedBtn = Btn("Guided_btn", gameplay);
        guidedBtn.transform.localPosition = new Vector3(371f, 400f, 0);
        // The selector and both impact overlays start hidden and are handed to JetFire and every
        // EnemyJetFire.
        var selector = Img("Selector", gameplay, false).gameObject;
        var impact1 = Img("Impact1", gameplay, false).gameObject;
        var impact2 = Img("Impact2", gameplay, false).gameObject;
        Btn("Pause_btn", gameplay);
        // The joystick image starts inactive, with the Stick image as its child.
        var joystick = Img("JoyStick", gameplay, false).gameObject;
        joystick.Add<CnControls.SimpleJoystick>();
        Img("Stick", joystick);

        // The player's jet: still until Fading_Screen's intro hands it over ("MoveJet" -> airplane).
        var jet = Obj("PlayerJet", null, true, "Player").At(0, 20, 0);
        // Rotation is frozen so collisions can't spin the jet. Body also turns gravity off.
        jet.Body().freezeRotation = true;
        jet.Box(4, 2, 6);
        // The engine source starts disabled and goes to airplane as myaudiosource.
        var engine = jet.Sound(false);
        // The Animator, the Animation and (below) airplane all start disabled on the jet.
        jet.Add<Animator>().enabled = false;
        // At sets world positions. The jet stands at (0, 20, 0), so these children sit relative to
        // it: Tires 1.5 below, fire positions 1.5 to each side and 5 ahead, Aim 100 ahead, Muzzle
        // 4 ahead.
        var body = Obj("AirPlane", jet).At(0, 20, 0);
        body.Add<Animation>().enabled = false;
        Obj("Tires", jet, true, "Tires").At(0, 18.5f, 0).Box(2, 1, 2);
        var fire1 = Obj("Fire_Pos1", jet).At(-1.5f, 20, 5);
        var fire2 = Obj("Fire_Pos2", jet).At(1.5f, 20, 5);
        var launch = Obj("Launch_Point", jet).At(0, 18, 5);
        var aim = Obj("Aim", jet, false).At(0, 20, 100);
        var muzzle = Obj("Muzzle", jet).At(0, 20, 4);
        // These two are root objects rather than children of the jet, so they don't follow it.
        // Both start inactive.
        var jetExplosion = Obj("Jet_Explosion", null, false);
        var jetPieces = Obj("Jet_Pieces", null, false);

        // JetFire receives each fire position both as a GameObject and as its Transform.
        var jf = jet.Add<JetFire>();
        jf.JetRocket = rocket;
        jf.fire_pos1 = fire1;
        jf.fire_position1 = fire1.transform;
        jf.fire_pos2 = fire2;
        jf.fire_position2 = fire2.transform;
        jf.Aim = aim;
        jf.HealthBar = health;
        jf.explosion = explosion;
        jf.pieces = pieces;
        jf.Jetexplosion = jetExplosion;
        jf.Jetpieces = jetPieces;
        jf.Jet = jet;
        // Firing sounds play through a separate child AudioSource rather than the engine's.
        jf.audioSource = Obj("Jet_Fire_Sound", jet).Sound();
        jf.FireSound = new AudioClip();
        jf.Explosion_Sound = new AudioClip();
        jf.Ammo = ammo;
        jf.Selector = selector;

        // Flight values: speed 20 and sensitivity 5.
        var plane = jet.Add<airplane>();
        plane.enabled = false;
        plane.planemesh = body.transform;
        plane.myaudiosource = engine;
        plane.speed = 20;
        plane.sensitivity = 5;

        jet.Add<Fire_Control>();
        var fading = jet.Add<Fading_Screen>();
        fading.GameplayUI = gameplay;
        fading.Aim = aim;
        fading.Jet = jet;
        fading.Jet1 = Obj("Jet_Sound2", jet).Sound(false).gameObject;
        fading.Lights = new[] { Obj("Light1", jet, false), Obj("Light2", jet, false) };
        // Five inactive Nos1..Nos5 children fill Nos in order.
        fading.Nos = new GameObject[5];
        for (int i = 0; i < 5; i++)
            fading.Nos[i] = Obj("Nos" + (i + 1), jet, false);
        // The radar starts disabled.
        jet.Add<RadarSystem>().enabled = false;
        jet.Add<DamageManager>();
        // FlightOnHit1 gets two tyre smoke particle systems and a tyre sound on their own
        // children.
        var onHit = jet.Add<FlightOnHit1>();
        onHit.SoundOnHit = new[] { new AudioClip() };
        onHit.f1 = Obj("Tyre_Smoke1", jet).Add<ParticleSystem>();
        onHit.f2 = Obj("Tyre_Smoke2", jet).Add<ParticleSystem>();
        onHit.TyreCreekSound = Obj("Tyre_Sound", jet).Sound();
        jet.Add<JetController>();
        var gun = jet.Add<shooter>();
        gun.fireAudioSource = Obj("Gun_Sound", jet).Sound();
        gun.fireSound = new AudioClip();
        gun.impactprefab = impact;
        // A LayerMask of -1 has every bit set, so the gun's rays consider all layers.
        gun.mask = -1;
        gun.muzzles = muzzle.transform;
        var launcher = jet.Add<WeaponLauncher>();
        // The launcher's count goes to the Missiles text, not to the Ammo text that JetFire uses.
        launcher.NumofAmmo = missiles;
        launcher.Missile = missile;
        launcher.LaunchPoint = launch.transform;

        // Dialogs. Buttons are objects only: their clicks come through the example's `click`.
        var help = Obj("HelpScreen", canvas, n == 1);
        Btn("Start_GamePlay_btn", help);
        var controller = Obj("Controller_dia", canvas, false);
        var tilt = Img("Tilt_Image", controller).gameObject;
        tilt.Add<Animator>();
        var joyImage = Img("JoyStick_Image", controller).gameObject;
        joyImage.Add<Animator>();
        var selectorImg = Img("Selector_Img", controller).gameObject;
        // The three slots sit at x -300, 0 and 300 at y 216, in the order joystick, tilt, gamepad.
        var pos = new Transform[3];
        string[] slots = { "Pos_JoyStick", "Pos_Tilt", "Pos_GamePad" };
        for (int i = 0; i < 3; i++)
        {
            pos[i] = Obj(slots[i], controller).transform;
            pos[i].localPosition = new Vector3(-300 + 300 * i, 216, 0);
        }
        var padBtn = Btn("GamePad_btn", controller);
        foreach (string b in new[] { "NewTilt_btn", "NewJoystick_btn", "Ok_btn" })
            Btn(b, controller);
        // The Connected and Not Connected texts both start hidden.
        var connected = Txt("Connected_txt", controller, "Connected", false).gameObject;
        var disconnected = Txt("Disconnected_txt", controller, "Not Connected", false).gameObject;
        var sensitivity = Obj("SensitivityBar", controller, false);
        // The slider range is 1 to 6 and it starts at 3, which matches the Sensitivity_Val of 3
        // given to Control_Manager below.
        var slider = Obj("Slider", sensitivity).Add<Slider>();
        slider.minValue = 1;
        slider.maxValue = 6;
        slider.value = 3;
        // The "Accelerometer not supported" text starts hidden.
        var support = Txt("Support_txt", controller, "Accelerometer not supported", false).gameObject;

        var pause = Obj("Pause_dia", canvas, false);
        foreach (string b in new[] { "Resume_btn", "Setting_btn", "Restart_btn", "Menu_btn" })
            Btn(b, pause);
        var complete = Obj("Complete_dia", canvas, false);
        foreach (string b in new[] { "Next_btn", "Menu_btn", "Restart_btn" })
            Btn(b, complete);
        // Appear sits on the complete dialog and is given Rate_dia, an inactive child of that
        // dialog.
        Obj("Appear", complete).Add<Appear>().Dia = Obj("Rate_dia", complete, false);
        var fail = Obj("Fail_dia", canvas, false);
        foreach (string b in new[] { "Restart_btn", "Menu_btn" })
            Btn(b, fail);
        var rewardedVideo = Obj("RewardedVideo_dia", canvas, false);
        Btn("Show_Video_btn", rewardedVideo);
        Btn("Cancel_Video_btn", rewardedVideo);
        var rewardedTimer = Obj("RewardedTimer_dia", canvas, false);
        Btn("Show_Video_Timer_btn", rewardedTimer);
        Btn("Cancel_Video_Timer_btn", rewardedTimer);
        var notAvail = Obj("NotAvail_dia", canvas, false);
        Btn("Close_btn", notAvail);
        var tapToPlay = Obj("TapToPlay", canvas, false);
        // Ok_button starts inactive, directly on the canvas rather than inside a dialog.
        var okButton = Btn("Ok_button", canvas, false).gameObject;

        // Managers, after the jet so that their Start finds JetFire.JtFire and Control_Manager.CM set.
        var cm = Obj("Control_Manager").Add<Control_Manager>();
        // Control_Manager receives the joystick, the jet and every controller dialog part created
        // above.
        cm.JoyStick = joystick;
        cm.Playerjet = jet;
        cm.Tilt_Image = tilt;
        cm.JoyStick_Image = joyImage;
        cm.Selector_Img = selectorImg;
        cm.Controller_Dia = controller;
        cm.Support_txt = support;
        cm.pos = pos;
        cm.GamePad_Button = padBtn;
        cm.ConnectedTxt = connected;
        cm.DisconnectedTxt = disconnected;
        cm.SensitivityBar = sensitivity;
        cm.Firebtn = fireBtn;
        cm.Guidedbtn = guidedBtn;
        cm.SliderValue = slider;
        cm.Sensitivity_Val = 3;
        // EnableControl is added to the controller dialog, which starts inactive.
        controller.Add<EnableControl>();

        var uiObj = Obj("UI_Manager");
        var ui = uiObj.Add<UI_Manager>();
        ui.Complete_dia = complete;
        ui.Fail_dia = fail;
        ui.Pause_dia = pause;
        ui.GamePlay_UI = gameplay;
        ui.Ok_button = okButton;
        ui.Button_click = new AudioClip();
        ui.Source = uiObj.Sound();
        ui.PlayerJet = jet;
        ui.tapToplay = tapToPlay;
        // UI_Manager gets the kill counter's GameObject rather than its Text component.
        ui.NumofEnemies = killText.gameObject;
        ui.RewardedVideoDia = rewardedVideo;
        ui.RewardedTimerDia = rewardedTimer;
        ui.txtTimer = timer;
        ui.HelpScreen = help;
        ui.Controller_dia = controller;
        ui.AirPlane = body;
        ui.NotAvailDia = notAvail;
        // The clock value is worked through in the comment on Mission.
        ui.gameTime = n <= 3 ? 300 : 330 - 10 * n;

        Obj("HezapIncentivizedAD").Add<HezapIncentivizedAD>();
        Obj("AccelerometerCalibrator").Add<AccelerometerCalibrator>();
        var control = Obj("gamecontrol").Add<gamecontrol>();
        control.player = jet.transform;
        // The start prompt text starts hidden and is passed to gamecontrol as a Transform.
        control.text = Txt("Start_Text", canvas, "Tap to start", false).transform;

        // Cameras: the follow rig with the main camera inside it (ShakeScreen eases the camera back to
        // its local origin in the rig), and a rig whose first child camera Disable_Shockwave switches off.
        var follow = Obj("Camera_Rig").At(0, 23, -3);
        follow.Add<smoothfollow>().player = jet;
        var cam = Obj("Main Camera", follow, true, "MainCamera").At(0, 23, -3);
        cam.Add<Camera>();
        cam.Add<ShakeScreen>();
        cam.Add<CameraFilterPack_Distortion_ShockWave>();
        cam.Add<Disable_Wave>();
        // The second rig has a single child camera, which carries its own shockwave filter.
        var rig = Obj("Shockwave_Rig");
        rig.Add<Disable_Shockwave>();
        var shockCam = Obj("Shockwave_Camera", rig);
        shockCam.Add<Camera>();
        shockCam.Add<CameraFilterPack_Distortion_ShockWave>();

        // Enemy aircraft in groups of three; each holder brings the next when its group is gone.
        int count = KillTargets[n - 1];
        var planes = new GameObject[count];
        GameObject previous = null;
        // The groups number ceil(count/3). For a count of 10 that gives four groups, the last
        // holding only plane 10.
        for (int g = 0; g * 3 < count; g++)
        {
            // Only the first holder starts active. Each earlier holder's Enemy_Generate is then
            // pointed at the next holder; the previous holder already has its component from the
            // prior pass.
            var holder = Obj("Enemies_" + (g + 1), null, g == 0);
            if (previous != null)
                previous.GetComponent<Enemy_Generate>().other_Enemy = holder;
            holder.Add<Enemy_Generate>();
            previous = holder;
            for (int k = g * 3; k < count && k < g * 3 + 3; k++)
            {
                // k 0 and 1 give Enemy_Plane1 and Enemy_Plane2. From k 2 on, the names are
                // Enemy_Jet3 onward, numbered across all groups.
                string name = k < 2 ? "Enemy_Plane" + (k + 1) : "Enemy_Jet" + (k + 1);
                // The first three planes line up at z 200, 300 and 400. Later planes alternate
                // sides by parity. For example, k 4 gives x 100+148 = 248, y 30+8 = 38 and z
                // 250+356 = 606.
                planes[k] = k < 3 ? Obj(name, holder, true, "Enemy").At(0, 20, 200 + 100 * k)
                    : Obj(name, holder, true, "Enemy").At((k % 2 == 0 ? 1 : -1) * (100 + k * 37 % 200), 30 + k * 17 % 60, 250 + k * 89 % 400);
                var e = planes[k];
                e.Box(8, 4, 8);
                // Shooter reads the plane's position to place its fire points and sockets, so the
                // plane must be positioned with At before this call.
                Shooter(e, jet, enemyRocket, explosion, pieces, hitExplosion, health, impact1, impact2);
                var flight = e.Add<fly>();
                flight.Ray_pos = new GameObject[5];
                for (int i = 0; i < 5; i++)
                    flight.Ray_pos[i] = Obj("Ray_Pos" + (i + 1), e).At(e.transform.position.x, e.transform.position.y, e.transform.position.z + 4);
                e.Add<FlightSystem>();
                e.Add<AIController>();
                e.Add<DamageManager>();
                var hit = e.Add<FlightOnHit>();
                // These tags match the ones Projectile assigns to the player's rocket and missile.
                hit.Tag = new[] { "Rocket", "Missile" };
                hit.SoundOnHit = new[] { new AudioClip() };
                e.Add<FlightOnDead>();
            }
        }

        // Ground defences far from the start: a turret, and a tank patrolling beside it (both in range together).
        var turret = Obj("Turret1").At(150, 5, 300);
        turret.Add<Animator>();
        var turretFire = Shooter(turret, jet, enemyRocket, explosion, pieces, hitExplosion, health, impact1, impact2);
        // This replaces Shooter's empty three-slot array with the first three planes. Those planes
        // exist in every scene, because the smallest target is 3.
        turretFire.OtherEnemies = new[] { planes[0], planes[1], planes[2] };
        turret.Add<GetActive>().PlayerJet = jet;
        turret.Add<Rotate_Rand>();
        var tank = Obj("Tank1").At(170, 1, 300);
        // The tank moves through a NavMeshAgent at speed 5.
        tank.Add<NavMeshAgent>().speed = 5;
        var patrol = tank.Add<TankMovement>();
        patrol.target_point = new[] { Obj("Patrol_Point1").At(170, 1, 260), Obj("Patrol_Point2").At(170, 1, 340) };
        Shooter(tank, jet, enemyRocket, explosion, pieces, hitExplosion, health, impact1, impact2);
        Obj("Wheel", tank).At(170, 0.5f, 300).Add<Wheel1>();
        // The tank's turret child is aimed at the player's jet by Look_At.
        Obj("Tank_Turret", tank).At(170, 2, 300).Add<Look_At>().target = jet;

        var fx = Obj("F3DFXController");
        var controllerFx = fx.Add<F3DFXController>();
        // The four sockets and shells come from the turret's EnemyJetFire, matching the four
        // Shooter creates.
        for (int i = 0; i < 4; i++)
        {
            controllerFx.TurretSocket[i] = turretFire.Sockets[i].transform;
            controllerFx.ShellParticles[i] = turretFire.Shells[i];
        }
        fx.Add<F3DTurret>();
    }

    /// <summary>
    /// Each effect prefab removes itself 3 after creation through DestroyAfterDelay.
    /// </summary>
    static Transform Effect(string name)
    {
        var effect = GameObject.CreatePrefab(name);
        effect.Add<DestroyAfterDelay>().waitTime = 3;
        return effect.transform;
    }

    // A rocket or missile: mass 48 keeps JetFire's 9600 impulse near 200 units/s; no gravity, so it flies straight.
    static GameObject Projectile(string name)
    {
        var projectile = GameObject.CreatePrefab(name);
        // The tag is the prefab's own name, "Rocket" or "Missile".
        projectile.tag = name;
        projectile.Body(48);
        projectile.Box(0.5f, 0.5f, 2);
        return projectile;
    }

    // EnemyJetFire with its fire positions (inside its own collider, so its rays skip it), sockets and shells.
    static EnemyJetFire Shooter(GameObject go, GameObject jet, GameObject rocket, Transform explosion, Transform pieces,
        Transform hitExplosion, Image health, GameObject impact1, GameObject impact2)
    {
        // The position is read once. The two fire points sit 2 to each side of it and the four
        // sockets 1 above it, in world coordinates.
        var p = go.transform.position;
        var fire = go.Add<EnemyJetFire>();
        fire.PlayerJet = jet;
        fire.JetRocket = rocket;
        fire.fire_position1 = Obj("Fire_Pos1", go).At(p.x - 2, p.y, p.z).transform;
        fire.fire_position2 = Obj("Fire_Pos2", go).At(p.x + 2, p.y, p.z).transform;
        fire.explosion = explosion;
        fire.HitExplosion = hitExplosion;
        fire.pieces = pieces;
        fire.HealthBar = health;
        fire.Impact1 = impact1;
        fire.Impact2 = impact2;
        fire.Sockets = new GameObject[4];
        fire.Shells = new ParticleSystem[4];
        for (int i = 0; i < 4; i++)
        {
            fire.Sockets[i] = Obj("Socket" + (i + 1), go).At(p.x, p.y + 1, p.z);
            fire.Shells[i] = fire.Sockets[i].Add<ParticleSystem>();
        }
        // The array starts with three empty slots. The turret's array is overwritten by the
        // caller.
        fire.OtherEnemies = new GameObject[3];
        return fire;
    }
}
