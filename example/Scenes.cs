// The engine's part: the game's scenes, built in code from placeholder objects (no art), with the
// scripts' public fields set as the engine's editor would set them. Hidden menu items start at z 2,
// hidden markers, banners and counters at z 1.
using UnityEngine;

public static class Scenes
{
    /// <summary>The scenes in the order the scripts rely on: title 0, "00" 1, "B1" to "B12" 2 to 13.</summary>
    public static void Register()
    {
        Host.Register("Title", Title);
        Host.Register("00", RoundMap);
        // Every round uses the same builder, so B1 to B12 get the same layout; only the registered
        // name, and with it the index, differs.
        for (int round = 1; round <= 12; round++) Host.Register("B" + round, Round);
    }

    static void Title()
    {
        AddCamera();
        // Only PLAYbot gets a collider, so a raycast tap finds it. PlayActiveButton lies behind it
        // at z 1 with no collider.
        var play = Make("PLAYbot", 0, 0, 0, true).AddComponent<FirstPLAY>();
        Wire(play, 0, 0, 1, false, "PlayActiveButton");
    }

    static void RoundMap()
    {
        AddCamera();
        // The RoundMap object has no collider. Its sound field points at a prefab, which
        // Host.Prefab drops from the scene's object list, so Find and Frame never see it.
        Prefabs(Make("RoundMap", 0, 0, 5).AddComponent<RoundMecanic>(), "SoundButton");
        for (int round = 1; round <= 12; round++)
        {
            // Buttons form two rows of six, 2 units apart. Round 1 lands at (-5, 2), round 6 at
            // (5, 2), and round 7 wraps to (-5, 0), since (7 - 1) % 6 is 0.
            float x = -5 + 2 * ((round - 1) % 6), y = round <= 6 ? 2 : 0;
            Make("B" + round, x, y, 0, true);
            // The markers are named with the round number in front, such as "3MenuRound02". They
            // share the button's x and y but sit at z 1 with no collider, so a tap there hits the
            // B button.
            foreach (var marker in new[] { "MenuRoundYes", "MenuRound01", "MenuRound02", "MenuRound03" })
                Make(round + marker, x, y, 1);
        }
        Make("LeftBut", -7, -4, 0, true);
        Make("RightBut", 7, -4, 0, true);
        Make("Rate_But", -7, 4, 0, true);
        var menu = Make("RoundButtomMenu", 0, -4, 0, true).AddComponent<RoundMenuBut>();
        Prefabs(menu, "SoundButton3", "SoundSong");
        Wire(menu, 0, 0, 2, false, "BeckFon");
        Menu(menu, -2, "SoundCol ButSound ButSound1", "EffectSoundCol ButEffectSound ButEffectSound1",
            "ResumeCol ButResume ActButResume", "ExitCol ButExit ActButExit");
    }

    static void Round()
    {
        AddCamera();
        var ball = Make("Bol", -6, 0, 0, true).AddComponent<Bol>();
        Prefabs(ball, "LostRoundSound", "SmehSound", "WinSound", "StarSound");
        // The prefab's own script field points at the prefab's own Animator. When Instantiate
        // copies the prefab, it remaps the field to the copy's Animator.
        ball.StarHitOreol = Host.Prefab(new GameObject("StarHitOreol"));
        ball.StarHitOreol.AddComponent<SmallOreolSc>().SmallaOreol = ball.StarHitOreol.AddComponent<Animator>();
        ball.StarGo = Host.Prefab(new GameObject("StarGo"));
        ball.StarGo.AddComponent<StarGoneScr>().StarG = ball.StarGo.AddComponent<Animator>();
        Wire(ball, -7, 3, 1, false, "StarEcranCount1", "StarEcranCount2", "StarEcranCount3");
        Wire(ball, 0, 0, 1, false, "WinFon", "LostAnt", "LostFlayLady");
        Make("RoundLost1", 0, 0, 1);
        Wire(ball, -2, 2, 1, false, "FirstStar");
        Wire(ball, 0, 2, 1, false, "SecondStar");
        Wire(ball, 2, 2, 1, false, "SerdStar");
        ball.Oreol01 = Halo("Oreol01", -2);
        ball.Oreol02 = Halo("Oreol02", 0);
        ball.Oreol03 = Halo("Oreol03", 2);
        // The three stars sit at x -4, -2 and 0, each with a collider. The ball at x -6 starts 2
        // units from the nearest one, too far for a trigger.
        for (int i = 0; i < 3; i++)
        {
            var star = Make("Star" + (i + 1), 2 * i - 4, 0, 0, true);
            star.tag = "Stars";
            star.AddComponent<ForStars>();
        }
        // PET gets no collider, and its two scripts share one Animator, so both write to the same
        // integer parameters.
        var pet = Make("PET", -7, 2, 0);
        var animator = pet.AddComponent<Animator>();
        pet.AddComponent<PET>().a = animator;
        pet.AddComponent<PETYello>().Ya = animator;
        Make("Finish", 2, 0, 0, true).tag = "Finish";
        Make("Hole", 4, 0, 0, true).tag = "Holes";

        var ant = Make("Ant", -7, -2, 0, true).AddComponent<Ant>();
        Prefabs(ant, "SoundAntDead");
        // Each enemy's finish marker has its own collider, 3 units away from the enemy along x.
        // The running sprite sits at z -1, in front, and the dead sprite hides at z 1.
        Wire(ant, -4, -2, 0, true, "FirstAntFinish");
        Wire(ant, -7, -2, -1, false, "FirstAntRunAnim");
        Wire(ant, -7, -2, 1, false, "FirstAntDead", "FirstAntPush", "FirstAntSay");
        var ant2 = Make("Ant2", -7, -3.5f, 0, true).AddComponent<Ant2>();
        Prefabs(ant2, "SoundAntDead2");
        Wire(ant2, -4, -3.5f, 0, true, "FirstAntFinish2");
        Wire(ant2, -7, -3.5f, -1, false, "FirstAntRunAnim2");
        Wire(ant2, -7, -3.5f, 1, false, "FirstAntDead2", "FirstAntPush2", "FirstAntSay2");
        var lady = Make("FlayLady1", 1, -2, 0, true).AddComponent<FlayLady1>();
        Prefabs(lady, "SoundFlayLadyDead");
        Wire(lady, 3, -2, 0, true, "FirstFlayLadyFinish");
        Wire(lady, 1, -2, -1, false, "FirstFlayLadyRunAnim");
        // The armour sits at z -1.5, in front of the running sprite at -1.
        Wire(lady, 1, -2, -1.5f, false, "FlayLadyPancir");
        Wire(lady, 1, -2, 1, false, "FirstFlayLadyDead", "FirstFlayLadyPush", "FirstFlayLadySay");
        var lady2 = Make("FlayLady2", 1, -3.5f, 0, true).AddComponent<FlayLady2>();
        Prefabs(lady2, "SoundFlayLadyDead2");
        Wire(lady2, 3, -3.5f, 0, true, "FlayLadyFinish2");
        Wire(lady2, 1, -3.5f, -1, false, "FlayLadyRunAnim2");
        Wire(lady2, 1, -3.5f, -1.5f, false, "FlayLadyPancir2");
        Wire(lady2, 1, -3.5f, 1, false, "FlayLadyDead2", "FlayLadyPush2", "FlayLadySay2");

        // The two ring dummies are 1.5 units apart, so their 1 x 1 boxes never start out
        // overlapping.
        var rings = Make("RightRingDummy", 6.5f, 1.2f, 0, true).AddComponent<AllRings>();
        Prefabs(rings, "HandAn");
        Wire(rings, 6.5f, 1.2f, 0, false, "ThisRope", "RingRight", "ThisDummy");
        Wire(rings, 5, 1.2f, 0, true, "LeftRingDummy");
        Wire(rings, 5, 1.2f, 0, false, "LeftRope", "RingLeft", "LeftDummy");
        // The left ring is mirrored with an x scale of -1. Code that scales the ring must keep
        // this sign.
        rings.RingLeft.transform.localScale = new Vector3(-1, 1, 1);

        var menu = Make("MenuBut", 7, 4, 0, true).AddComponent<MenuBut>();
        Prefabs(menu, "SoundSong", "SoundBut5");
        Menu(menu, 4, "SoundCol ButSound ButSound1", "EffectSoundCol ButEffectSound ButEffectSound1",
            "ResumeCol ButResume ActButResume", "RestartCol ButRestart ActButRestart", "MeinCol ButMein ButMein1",
            "ExitCol ButExit ActButExit");
    }

    /// <summary>
    /// Camera.main takes the first object with a Camera, and each scene builds its camera first.
    /// With 10 units over 500 pixels, the ball at (-6, 0) maps to screen point (100, 250).
    /// </summary>
    static void AddCamera() => Make("Main Camera", 0, 0, -10).AddComponent<Camera>();

    /// <summary>A halo behind a win star, with its animator.</summary>
    static GameObject Halo(string name, float x)
    {
        // The halo takes the x, y and z of its win star, so it lies on that star.
        var halo = Make(name, x, 2, 1);
        halo.AddComponent<OreolSc>().aOreol = halo.AddComponent<Animator>();
        return halo;
    }

    static GameObject Make(string name, float x, float y, float z, bool tappable = false)
    {
        // The constructor adds the object to the current scene, so Make works only while a scene
        // is loading or loaded.
        var made = new GameObject(name);
        made.transform.position = new Vector3(x, y, z);
        // Only objects with a collider are seen by raycast taps and by the frame's trigger check.
        if (tappable) made.AddComponent<Collider2D>();
        return made;
    }

    /// <summary>Sets each named field of the script to a new placeholder of that name.</summary>
    static void Wire(MonoBehaviour script, float x, float y, float z, bool tappable, params string[] fields)
    {
        // Each name must be a public instance field of the script's class; GetField returns null
        // for any other name, and the call then throws.
        foreach (var field in fields)
            script.GetType().GetField(field).SetValue(script, Make(field, x, y, z, tappable));
    }

    /// <summary>Sets each named field of the script to a prefab of that name (a sound, a hint).</summary>
    static void Prefabs(MonoBehaviour script, params string[] fields)
    {
        // The object is first added to the scene and then removed from it, so only its copies ever
        // appear there.
        foreach (var field in fields)
            script.GetType().GetField(field).SetValue(script, Host.Prefab(new GameObject(field)));
    }

    /// <summary>
    /// A menu's items in a row at height y, all hidden at z 2: each group is a collider (tapped)
    /// and its icons; MenuAct, the pressed look of the menu button, lies on the button.
    /// </summary>
    static void Menu(MonoBehaviour menu, float y, params string[] groups)
    {
        // Item i sits at x = 2i - 5: the first at -5, the fourth at 1, the sixth at 5.
        for (int i = 0; i < groups.Length; i++)
        {
            var names = groups[i].Split(' ');
            // Hidden items keep their colliders. Raycast takes the lowest z among all boxes that
            // hold the point, so a hidden item is hit wherever nothing nearer covers it.
            Wire(menu, 2 * i - 5, y, 2, true, names[0]);
            // The range drops the collider's name and passes the icon names as the params array.
            Wire(menu, 2 * i - 5, y, 2, false, names[1..]);
        }
        Wire(menu, menu.transform.position.x, menu.transform.position.y, 2, false, "MenuAct");
    }
}
