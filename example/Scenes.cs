// The engine's part that the scene files play in Unity: each scene's objects, built in code when it
// loads, with the components and names that the scripts use. Sprites are blank placeholders.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// These are the only names the load command accepts; any of them without its own case in Build
    /// gets the default rhyme setup.
    /// </summary>
    public static readonly string[] BuildList =
    {
        "Scene01", "Jhonnny", "JingleBells", "JacknJill", "teapotscene", "OneTwo", "RainRain", "BlackSheep",
        "Twinkle", "Mcdonald", "ItsyBitsy", "ClapHands", "HickoryDickory", "Bulbul ka bacha", "Nani teri morni",
        "Lakri ki Kaathi", "Fish", "Drawing", "Splash"
    };

    public static void Build(string scene)
    {
        switch (scene)
        {
            case "Splash": Camera(5); Make("Splash").AddComponent<Splash>(); break;
            case "Scene01": Menu(); break;
            case "Bulbul ka bacha": Bulbul(); break;
            case "Nani teri morni": Nani(); break;
            case "Lakri ki Kaathi": Lakri(); break;
            case "Fish": Fish(); break;
            case "Drawing": Drawing(); break;
            // Every other listed rhyme gets a camera and the shared pause menu, and JacknJill also
            // gets the objects that collide works on.
            default:
                Camera(5);
                RhymeMenu();
                if (scene == "JacknJill") JacknJill();
                break;
        }
    }

    /// <summary>
    /// The parent is set before the position, so x and y stay world coordinates, and the active
    /// flag is applied last, once the transform is placed.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static Sprite Blank(string name, float width = 1, float height = 1) { return new Sprite(name, width, height); }

    /// <summary>
    /// A tap target: a blank sprite with a box collider of the given size.
    /// </summary>
    static GameObject Target(string name, float x, float y, float width, float height, bool active = true)
    {
        GameObject go = Make(name, x, y, null, active);
        go.AddComponent<SpriteRenderer>().sprite = Blank(name, width, height);
        // Sprite and collider share one size centred on the object, so a tap at its position lands
        // inside the collider.
        go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return go;
    }

    static Animator Animated(string name, float x = 0, float y = 0, bool active = true)
    {
        return Make(name, x, y, null, active).AddComponent<Animator>();
    }

    static GameObject Camera(float size)
    {
        GameObject go = Make("Main Camera");
        // z = -10 keeps the camera in front of the objects, which all sit at z = 0.
        go.transform.position = new Vector3(0, 0, -10);
        // The tag lets Camera.main find this camera, and Player uses it to turn tap points into
        // screen points.
        go.tag = "MainCamera";
        // The orthographic size sets how much of the world is in view; Bulbul uses 25 because its
        // objects spread from x = -43 to 46.4.
        go.AddComponent<Camera>().orthographicSize = size;
        return go;
    }

    static GameObject PauseButton(UnityEngine.Events.UnityAction onPause)
    {
        GameObject go = Make("PauseButton");
        // This listener makes click PauseButton call the controller's pause method.
        go.AddComponent<Button>().onClick.AddListener(onPause);
        return go;
    }

    static AudioSource Music(string name, float length)
    {
        AudioSource source = Make(name).AddComponent<AudioSource>();
        source.clip = new AudioClip(name, length);
        return source;
    }

    static Rigidbody2D Body(string name, float x, float y) { return Make(name, x, y).AddComponent<Rigidbody2D>(); }

    static void Menu()
    {
        Camera(5);
        Make("FamilyMenu").AddComponent<FamilySubUiController>();
        Make("FantasyMenu").AddComponent<FantsyUiController>();
        Make("FarmMenu").AddComponent<FarmSubUiController>();
        Make("FunMenu").AddComponent<FunSubUiController>();
        // Built with new GameObject rather than Make and passed to Engine.Prefab, whose result is
        // what DontDestroy keeps.
        GameObject analytics = new GameObject("Analytics");
        analytics.tag = "analytics";
        Make("DontDestroy").AddComponent<DontDestroy>().AnalyticsObj = Engine.Prefab(analytics);
    }

    static void RhymeMenu()
    {
        Gamemanager manager = Make("GameManager").AddComponent<Gamemanager>();
        // The manager is created first so that its OnPauseBtn can be bound to the button.
        manager.Pausebtn = PauseButton(manager.OnPauseBtn);
        // Both panels start inactive and are switched on only by the manager's pause and game-over
        // handling.
        manager.PausePanel = Make("PausePanel", 0, 0, null, false);
        manager.GameOverPanel = Make("GameOverPanel", 0, 0, null, false);
    }

    static void JacknJill()
    {
        GameObject jack = Make("Jack", -2, 0);
        // Jack's CollisionDetector points at Jack's own object, and collide Jack ball pairs it
        // with the ball made next.
        jack.AddComponent<CollisionDetector>().Jack = jack;
        Make("ball", 2, 0);
        Make("Box", 0, -2).AddComponent<BoxScript>();
    }

    static void Bulbul()
    {
        Camera(25);
        GameObject background = Make("Background");
        background.AddComponent<SpriteRenderer>().sprite = Blank("Background", 20, 10);
        // FullScreen is given the same object whose SpriteRenderer holds the 20 by 10 background.
        background.AddComponent<FullScreen>().BackgroundImage = background;

        BubllUiController ui = Make("UiController").AddComponent<BubllUiController>();
        ui.PlayPanel = Make("PlayPanel");
        ui.PausePanel = Make("PausePanel", 0, 0, null, false);
        ui.GameOverPanel = Make("GameOverPanel", 0, 0, null, false);
        ui.pausebtn = PauseButton(ui.OnPauseBtn);
        ui.BulblSound = Music("BulbulMusic", 90);

        BTapController taps = Make("TapController").AddComponent<BTapController>();
        // Duck2 and Duck4 are also handed to DuckManager below, as its right and left ducks.
        taps.Duck1 = Animated("Duck1", 35, -22).gameObject;
        taps.Duck2 = Animated("Duck2", 46.4f, -22.4f).gameObject;
        taps.Duck3 = Animated("Duck3", 40, -21).gameObject;
        taps.Duck4 = Animated("Duck4", 27, -20.2f).gameObject;
        // The pond is a tap target kept only in the scene, with no script field holding it.
        Target("pond", 37, -21, 30, 6);
        taps.Hen1 = Target("Hen1", -20, -15, 4, 4);
        taps.Hen2 = Target("Hen2", -26, -15, 4, 4);
        // The hens get an Animator beside the sprite and collider that Target gives them.
        taps.Hen1.AddComponent<Animator>();
        taps.Hen2.AddComponent<Animator>();
        taps.SmokeObj = Target("smoke_1", 20, 10, 4, 4);
        taps.Smoke = taps.SmokeObj.AddComponent<ParticleSystem>();
        Target("tree", -43, 15, 10, 10);
        // The leaf targets are passed to Engine.Prefab, and only the objects it returns are
        // stored.
        taps.Leaf1 = Engine.Prefab(Target("Leaf1", 0, 0, 1, 1));
        taps.Leaf2 = Engine.Prefab(Target("Leaf2", 0, 0, 1, 1));
        taps.Bulbul = Target("Nightangale", 0, 5, 3, 3);
        DuckManager ducks = Make("DuckManager").AddComponent<DuckManager>();
        ducks.RightDuck = taps.Duck2;
        ducks.LeftDuck = taps.Duck4;
        // DuckManager starts disabled, with its ducks already assigned.
        ducks.enabled = false;
        taps.DuckManagerClas = ducks.gameObject;

        GameObject[] strings = new GameObject[4];
        for (int i = 0; i < 4; i++)
        {
            // The strings start inactive at x 2 to 5 and y 7, and each one is stored both as a
            // GameObject and as its Rigidbody2D.
            strings[i] = Make("MusicString" + (i + 1), 2 + i, 7, null, false);
            strings[i].AddComponent<Rigidbody2D>();
        }
        taps.MusicString1 = strings[0]; taps.MusicString2 = strings[1]; taps.MusicString3 = strings[2]; taps.MusicString4 = strings[3];
        taps.String1 = strings[0].GetComponent<Rigidbody2D>(); taps.String2 = strings[1].GetComponent<Rigidbody2D>();
        taps.String3 = strings[2].GetComponent<Rigidbody2D>(); taps.String4 = strings[3].GetComponent<Rigidbody2D>();

        taps.Clouds1 = Target("DarkCloud1", -15, 20, 6, 3);
        taps.Clouds2 = Target("DarkCloud2", -5, 20, 6, 3);
        taps.Clouds3 = Target("DarkCloud3", 5, 20, 6, 3);
        taps.HandObject = Make("Hand", 37, -15);
        taps.Cloudpointing = Make("CloudPointing", -5, 16);
        ParticleSystem[] lightnings = new ParticleSystem[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject lightning = Make("Lightening" + (i + 1), -15 + 10 * i, 15);
            // Each lightning gets a Renderer before its ParticleSystem; the three sit at x -15, -5
            // and 5, at y 15 just below the clouds at y 20.
            lightning.AddComponent<Renderer>();
            lightnings[i] = lightning.AddComponent<ParticleSystem>();
        }
        taps.Lightening1 = lightnings[0]; taps.Lightening2 = lightnings[1]; taps.Lightening3 = lightnings[2];
    }

    static void Nani()
    {
        GameObject camera = Camera(10);
        Rigidbody2D elephant = Body("Elephant", -40, -5);

        NaniUiController ui = Make("NaniUiController").AddComponent<NaniUiController>();
        ui.PlayPanel = Make("PlayPanel");
        ui.PausePanel = Make("PausePanel", 0, 0, null, false);
        ui.GameOverPanel = Make("GameOverPanel", 0, 0, null, false);
        ui.pausebtn = PauseButton(ui.OnPauseBtn);
        ui.NaniBcMusic = Music("PoemMusic", 120);
        // NaniPoemManager goes on the music's own object because it reads the AudioSource from
        // itself, and it shares the UI's game-over panel and pause button.
        NaniPoemManager poem = ui.NaniBcMusic.gameObject.AddComponent<NaniPoemManager>();
        poem.GameOverPanel = ui.GameOverPanel;
        poem.pausebtn = ui.pausebtn;

        GameObject poemManager = Make("PoemManager");
        // The poem clock lives on its own object, which is handed to the elephant's controller.
        poemManager.AddComponent<PoemManager>();
        ElephantController walk = elephant.gameObject.AddComponent<ElephantController>();
        walk.ElephantObj = elephant.gameObject;
        walk.Elephant = elephant;
        walk.PoemManager = poemManager;
        // CameraFlow makes the camera follow the elephant's object.
        camera.AddComponent<CameraFlow>().targetObject = elephant.gameObject;

        Rigidbody2D giraffe = Body("Giraffe", -50, -5);
        giraffe.gameObject.AddComponent<Animator>();
        giraffe.gameObject.AddComponent<GirafeeControls>().GrfObj = giraffe.gameObject;
        Rigidbody2D ostrich = Body("Ostrich", -35, -6);
        ostrich.gameObject.AddComponent<Animator>();
        ostrich.gameObject.AddComponent<OstrichContros>().OstObj = ostrich.gameObject;
        Rigidbody2D frog = Body("Frog", -30, -8);
        frog.gameObject.AddComponent<FrogController>().Frog = frog;
    }

    static void Lakri()
    {
        GameObject camera = Camera(10);
        // Lakri has its own case and so skips the default branch, so it calls RhymeMenu here for
        // the shared pause manager.
        RhymeMenu();
        Rigidbody2D walker = Body("Walker", -20, -5);
        // The walker is driven by FrogController through its body, and CameraControls follows it.
        walker.gameObject.AddComponent<FrogController>().Frog = walker;
        camera.AddComponent<CameraControls>().targetObject = walker.gameObject;
    }

    static void Fish()
    {
        GameObject camera = Camera(5);
        GameObject controller = Make("GameController");
        // The music plays from the controller's own object, and FishUiController pauses this same
        // source.
        AudioSource music = controller.AddComponent<AudioSource>();
        music.clip = new AudioClip("FishMusic", 75);
        GameControllerUrdu game = controller.AddComponent<GameControllerUrdu>();
        game.mainCamera = camera.GetComponent<Camera>();
        game.boat = Make("Boat", -2, 1);
        game.girl = Animated("Girl", -2, 1.5f).gameObject;
        game.fish = Animated("Fish", 1, -0.5f).gameObject;
        game.water = Make("Water", 0, -0.5f);
        game.octopus = Target("Octopus", -3, -1.5f, 1, 1, false);
        // The octopus starts inactive, and its Animator starts disabled.
        game.octopus.AddComponent<Animator>().enabled = false;
        game.crocodile = Target("Crocodile", 0, -2, 1.5f, 0.8f, false);
        game.crocodile.AddComponent<Animator>();
        game.jumping_fish = Make("JumpingFish", 2, 0, null, false);
        game.red_fish = Make("RedFish", -1, -1, null, false);
        game.blue_fish = Make("BlueFish", 1, -1, null, false);
        game.volcano = Target("Volcano", 3, -1.5f, 1, 1);
        game.volcano.AddComponent<Animator>().enabled = false;
        AudioSource rumble = game.volcano.AddComponent<AudioSource>();
        rumble.clip = new AudioClip("Rumble", 3);
        // Because playOnAwake is false, the rumble stays silent until it is played.
        rumble.playOnAwake = false;
        game.smoke = Make("Smoke", 3, -0.5f, null, false);
        game.light_house = Target("Tower", 4.2f, 1.5f, 0.6f, 1.5f);
        game.light = Make("Light", 4.2f, 2.4f, null, false);
        game.PointingHands = Make("PointingHands", 0, 0);
        game.GameOverPanel = Make("GameOverPanel", 0, 0, null, false);

        FishUiController ui = Make("FishUiController").AddComponent<FishUiController>();
        ui.FishMusic = music;
        ui.PausePanel = Make("PausePanel", 0, 0, null, false);
        // One pause button is shared by the game controller and the UI controller.
        ui.pausebtn = game.pausebutton = PauseButton(ui.OnPauseBtn);
    }

    static void Drawing()
    {
        Camera(5);
        GameManagercolor manager = Make("GameManager").AddComponent<GameManagercolor>();
        manager.cursor = Make("Cursor");
        manager.cursor.AddComponent<SpriteRenderer>();
        // The shadow is a child of the cursor, so it moves with it.
        Make("Shadow", 0, 0, manager.cursor.transform).AddComponent<SpriteRenderer>();
        manager.arrowSprite = Blank("Arrow");
        GameObject line = new GameObject("Line");
        // LineRenderer is added before Linecolorandshape, whose Awake looks it up.
        line.AddComponent<LineRenderer>();
        line.AddComponent<Linecolorandshape>();
        manager.linePrefab = Engine.Prefab(line);
        GameObject stamp = new GameObject("Stamp");
        stamp.AddComponent<SpriteRenderer>();
        manager.stampPrefab = Engine.Prefab(stamp);
        manager.drawContents = Make("DrawContents").transform;
        manager.toolContentsParent = Make("ToolContents", 0, -4).transform;
        manager.toolContentsParent.gameObject.AddComponent<GridLayoutGroup>();

        // Pencil, watercolour and paint all get these same colour prefabs, so
        // ToolContentClickEvent's IndexOf finds a given content at the same index in any of them.
        List<Transform> colours = new List<Transform>
        {
            Content("Red", new Color(1, 0, 0)), Content("Green", new Color(0, 1, 0)),
            Content("Blue", new Color(0, 0, 1)), Content("Yellow", new Color(1, 1, 0))
        };
        List<Transform> stamps = new List<Transform> { Content("Star", Color.white), Content("Heart", Color.white), Content("Flower", Color.white) };
        Transform tools = Make("Tools", -8, 0).transform;
        Tool pencil = MakeTool("PencilTool", tools, colours, 0.5f, 1);
        MakeTool("EraserTool", tools, new List<Transform> { Content("White", Color.white) }, 1, 1).useAsCursor = true;
        MakeTool("WaterColorTool", tools, colours, 0.8f, 2).createPaintLines = true;
        MakeTool("PaintTool", tools, colours, 1, 3).createPaintLines = true;
        MakeTool("StampTool", tools, stamps, 1, 4).enableContentsShadow = true;
        manager.currentTool = pencil;

        Transform thickness = Make("Thickness", 8, 0).transform;
        float[] widths = { 0.1f, 0.3f, 0.6f };
        string[] names = { "Thin", "Medium", "Thick" };
        manager.thicknessSizeImages = new Image[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject item = Make(names[i], 8, 1 - i, thickness);
            manager.thicknessSizeImages[i] = item.AddComponent<Image>();
            item.AddComponent<ThicknessSize>().value = widths[i];
        }
        // Find matches the child named Medium, so drawing starts at width 0.3.
        manager.currentThickness = thickness.Find("Medium").GetComponent<ThicknessSize>();

        // Made after GameManager, which the Awake of UIEventscoloranddshape looks for.
        Make("UIEvents").AddComponent<UIEventscoloranddshape>();
        Make("whiteArea").AddComponent<Animator>();
        GameObject dialog = Make("ConfirmDialog");
        dialog.AddComponent<Animator>();
        dialog.AddComponent<ConfirmDialogcoloranddrawing>();
        Music("AudioSources", 60).gameObject.AddComponent<AudioSourcescoloranddrawing>();
    }

    /// <summary>
    /// A prefab of a tool's content, which GameManagercolor copies into the contents bar.
    /// </summary>
    static Transform Content(string name, Color value)
    {
        // Built with new GameObject rather than Make and handed to Engine.Prefab, so each call
        // makes a separate prefab.
        GameObject item = new GameObject(name);
        item.AddComponent<Image>().sprite = Blank(name);
        item.AddComponent<ToolContent>().value = value;
        item.AddComponent<Button>();
        item.AddComponent<Shadow>();
        return Engine.Prefab(item).transform;
    }

    static Tool MakeTool(string name, Transform parent, List<Transform> contents, float dotScale, int index)
    {
        // x is -8 and y is 3 - index, so indexes 1 to 4 place the tools at y 2, 1, 0 and -1.
        GameObject go = Make(name, -8, 3 - index, parent);
        go.AddComponent<Image>().sprite = Blank(name);
        Tool tool = go.AddComponent<Tool>();
        // The list is copied so that tools never share one list object, while the Transforms
        // inside it stay shared.
        tool.contents = new List<Transform>(contents);
        tool.drawMaterial = new Material(name);
        tool.lineDotSprite = Blank("Dot");
        tool.lineDotScaleFactor = dotScale;
        // Every tool gets a 30 degree cursor rotation and 1 by 1 content cells spaced 0.2 apart.
        tool.cursorRotation = 30;
        tool.sliderContentsCellSize = new Vector2(1, 1);
        tool.sliderContentsSpacing = new Vector2(0.2f, 0.2f);
        return tool;
    }
}
