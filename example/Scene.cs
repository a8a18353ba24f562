/*
 * Builds the game's scene in code and starts it. Start points PlayerPrefs at the given file and
 * clears the engine. Build then makes the objects, components and field values while the engine is
 * not yet started, so no Awake or OnEnable runs until StartScene enables the components in the
 * order Build added them. The first Frame runs Start and Update. Make, MakeImage, MakeText and
 * Slots are the shared helpers, and the end of Build wires the scripts' fields to the objects made
 * above it.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code: the objects the scripts look up, under those names,
/// with their components and field values. The host and the tests start the game through it.
/// </summary>
public static class Scene
{
    /// <summary>
    /// One frame at 60 frames per second. Host.Wait rounds seconds to a count of these, so 1.5 s
    /// gives Math.Round(1.5 × 60) = 90 frames.
    /// </summary>
    public const float FrameLength = 1f / 60f;

    /// <summary>
    /// Clears the engine, builds the scene, starts it and runs the first frame.
    /// </summary>
    public static void Start(string prefsFile)
    {
        Screen.width = 1080;
        Screen.height = 1920;
        // The file must be set before Engine.Reset, which calls PlayerPrefs.Load and so reads
        // whatever file is named at that moment.
        PlayerPrefs.file = prefsFile;
        Engine.Reset();
        // Build runs after Reset has cleared the roots and components lists that the new objects
        // join. It runs before StartScene, so AddComponent and SetActive call no Awake or OnEnable
        // while the fields below are still unset.
        Build();
        Engine.StartScene();
        // StartScene only runs Awake and OnEnable; this first frame runs Start and then Update for
        // each active script.
        Engine.Frame(FrameLength);
    }

    /// <summary>
    /// A new object is a root until SetParent moves it. SetActive comes after parenting, and before
    /// the engine starts it only records the flag. An inactive parent leaves the child inactive in
    /// the hierarchy even when its own flag is true.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var g = new GameObject(name);
        if (parent != null)
        {
            g.transform.SetParent(parent.transform);
        }
        g.SetActive(active);
        return g;
    }

    static Image MakeImage(string name, GameObject parent, bool active = true)
    {
        return Make(name, parent, active).AddComponent<Image>();
    }

    static Text MakeText(string name, GameObject parent, string text)
    {
        Text t = Make(name, parent).AddComponent<Text>();
        // Set before the engine starts, so the text is already there when the first Awake runs.
        t.text = text;
        return t;
    }

    /// <summary>
    /// Eight children named 1 to 8 under a new Slots object, returned in that order. LevelPass and
    /// Share each get their own set.
    /// </summary>
    static List<GameObject> Slots(GameObject parent)
    {
        GameObject slots = Make("Slots", parent);
        return Enumerable.Range(1, 8).Select(i => Make(i.ToString(), slots)).ToList();
    }

    /// <summary>
    /// StartScene enables components in the order they are added here, so Sound's Awake runs before
    /// ScreenTouch's, InitScript's and LevelManager's, which are added last.
    /// </summary>
    static void Build()
    {
        GameObject camera = Make("Main Camera");
        // Two objects are named Sound: this child of the camera and the root below.
        // GameObject.Find("Sound") checks root names before children, so it returns the root,
        // which holds the Sound script.
        Make("Sound", camera).AddComponent<AudioSource>();

        GameObject soundObject = Make("Sound");
        Sound sound = soundObject.AddComponent<Sound>();
        soundObject.AddComponent<AudioSource>();
        // The engine's PlayOneShot prints the clip's name, so each clip is named after its field.
        sound.Click = new AudioClip { name = "Click" };
        sound.Close = new AudioClip { name = "Close" };
        sound.Success = new AudioClip { name = "Success" };
        sound.Failed = new AudioClip { name = "Failed" };
        sound.Grow = new AudioClip { name = "Grow" };
        sound.Fruit = new AudioClip { name = "Fruit" };
        sound.getZuan = new AudioClip { name = "getZuan" };
        sound.move = new AudioClip { name = "move" };

        // ShopCamera and its twelve car objects start inactive, so GameObject.Find cannot reach
        // them until they are activated.
        GameObject shopCamera = Make("ShopCamera", null, false);
        for (int i = 1; i <= 12; i++)
        {
            Make("car" + i, shopCamera, false);
        }

        // The map: the car, the field and the parents of walls, crops and roads.
        GameObject map = Make("Map");
        GameObject che = Make("che", map);
        GameObject carModel = Make("car", che);
        carModel.AddComponent<MeshFilter>();
        for (int i = 1; i <= 12; i++)
        {
            // Only car_1 is active at the start.
            Make("car_" + i, carModel, i == 1);
        }
        // Effect stays active under che while its Soil child starts inactive.
        Make("Soil", Make("Effect", che), false);
        // Map/teach and Canvas/teach share a name; both start inactive.
        Make("teach", map, false);
        GameObject growField = Make("GrowField", map);
        Make("Field1", growField).AddComponent<MeshRenderer>();
        Make("Field2", growField).AddComponent<MeshRenderer>();
        GameObject land = Make("land", map);
        GameObject landShadow = Make("landshadow", map);
        GameObject walls = Make("Walls", map);
        GameObject crops = Make("Crops", map);
        GameObject roads = Make("Roads", map);
        // Walker only holds the ballmove script; its father and roadpre are set near the end of
        // Build.
        ballmove walker = Make("Walker", map).AddComponent<ballmove>();
        GameObject water = Make("Water", map);
        water.AddComponent<MeshRenderer>();
        // Host.Show prints the x of this renderer material's _MainTex offset as the water value.
        water.AddComponent<ScrollingUVs>();

        // The main canvas: the swipe area, the start overlay and the HUD.
        GameObject canvas = Make("Canvas");
        // Canvas/Panel is the swipe area: Host.Drag works only while GameObject.Find reaches it,
        // and InitScript.win deactivates it.
        Make("Panel", canvas);
        Make("Next", canvas).AddComponent<AnimationManager>();
        Make("teach", canvas, false);
        Make("Gems", canvas);
        GameObject main = Make("Main", canvas);
        GameObject shopButton = Make("Shop", main);
        shopButton.AddComponent<AnimationManager>();
        Make("Setting", main).AddComponent<AnimationManager>();
        Make("Coins", main).AddComponent<AnimationManager>();
        GameObject reward = Make("Reward", main);
        reward.AddComponent<AnimationManager>();
        MakeImage("map", reward);
        MakeImage("Car", reward);
        MakeText("level", reward, "");
        // LevelManager.time lists icon, icon_red and count in that order, so time[2] is the count
        // Text that Host.Show prints.
        GameObject time = Make("Time", main);
        GameObject icon = Make("icon", time);
        GameObject iconRed = Make("icon_red", time, false);
        GameObject count = MakeText("count", time, "").gameObject;
        Make("Skip", main);
        // AD_skip starts inactive and is the only entry of InitScript.ads.
        GameObject adSkip = Make("AD_skip", main, false);
        adSkip.AddComponent<AnimationManager>();
        adSkip.AddComponent<Animation>();
        GameObject adSkipPos = Make("AdSkipPos", main);
        // Canvas and Main sit at the origin, and Transform.position adds up the parents'
        // positions, so AdSkipPos is also at (400, 600, 0) in world space.
        adSkipPos.transform.localPosition = new Vector3(400, 600, 0);

        // The global canvas: the panels that open over the game.
        GameObject global = Make("CanvasGlobal");
        // The Car and Map previews are built alike: an inactive panel with a button script and a
        // car Image.
        foreach (string preview in new[] { "Car", "Map" })
        {
            GameObject panel = Make(preview, global, false);
            panel.AddComponent<AnimationManager>();
            MakeImage("car", panel);
        }
        GameObject getCar = Make("GetCar", global, false);
        getCar.AddComponent<AnimationManager>();
        MakeImage("Image", getCar);
        MakeImage("car", getCar);
        MakeImage("map", getCar);

        GameObject carShop = Make("CarShop", global, false);
        carShop.AddComponent<AnimationManager>();
        GameObject shopImage = Make("Image", carShop);
        // The car tiles sit under CarShop/Image/GameObject/GameObject, the inner object that
        // LevelManager.games points at.
        GameObject tiles = Make("GameObject", Make("GameObject", shopImage));
        GameObject names = Make("name", shopImage);
        GameObject jiesuo = Make("jiesuo", shopImage);
        jiesuo.AddComponent<AnimationManager>();
        GameObject jiesuoText = MakeText("Text", jiesuo, "BUY").gameObject;
        // Sixteen tiles are made, each with lock/name_img, unlock and an inactive gou, and each
        // tile's button gets the BUY text object. The names object below gets twelve children,
        // car1 to car12.
        for (int i = 1; i <= 16; i++)
        {
            GameObject tile = Make("car" + i, tiles);
            tile.AddComponent<AnimationManager>().JIESUObut = jiesuoText;
            MakeImage("name_img", Make("lock", tile));
            MakeImage("unlock", tile);
            MakeImage("gou", tile, false);
        }
        for (int i = 1; i <= 12; i++)
        {
            Make("car" + i, names, false);
        }
        Make("ad", shopImage);
        Make("get3", shopImage, false).AddComponent<AnimationManager>();
        GameObject no1 = Make("no1", carShop, false);
        no1.AddComponent<AnimationManager>();
        MakeImage("car", no1);

        GameObject setting = Make("Setting", global, false);
        setting.AddComponent<AnimationManager>();
        GameObject musOpen = Make("musopen", setting);
        GameObject musClose = Make("musclose", setting, false);
        GameObject vibOpen = Make("vibopen", setting);
        GameObject vibClose = Make("vibclose", setting, false);

        // This Shop under CanvasGlobal is the gem shop panel, a separate object from the
        // Canvas/Main/Shop button made above.
        GameObject coinShop = Make("Shop", global, false);
        coinShop.AddComponent<AnimationManager>();
        GameObject packs = Make("Image", coinShop);
        // gems and prices pair by index, so Pack1 shows 240 and 1 and Pack6 shows 18000 and 68.
        // Both arrays have six items, matching the loop.
        string[] gems = { "240", "720", "1320", "2880", "6240", "18000" };
        string[] prices = { "1", "3", "6", "12", "25", "68" };
        for (int i = 0; i < 6; i++)
        {
            GameObject pack = Make("Pack" + (i + 1), packs);
            MakeText("num", pack, gems[i]);
            MakeText("price", Make("buy", pack), prices[i]);
        }

        GameObject levelPass = Make("LevelPass", global, false);
        levelPass.AddComponent<AnimationManager>();
        Make("wheel", levelPass);
        Make("Image", levelPass);
        Make("zs", levelPass);
        // LevelPass and CanvasGlobal sit at the origin, so zs2's world position is also (-400,
        // 850, 0).
        Make("zs2", levelPass).transform.localPosition = new Vector3(-400, 850, 0);
        GameObject gem = MakeImage("Gem", levelPass).gameObject;
        List<GameObject> passSlots = Slots(levelPass);
        GameObject collect = Make("Collect", levelPass);
        // The Collect button reaches the Gem image and this panel's eight slots through zs and
        // zslist. It has its own Image and also a child named Image.
        AnimationManager collectButton = collect.AddComponent<AnimationManager>();
        collectButton.zs = gem;
        collectButton.zslist = passSlots;
        collect.AddComponent<Image>();
        MakeImage("Image", collect);
        Make("ADdouble", levelPass).AddComponent<AnimationManager>();

        GameObject share = Make("Share", global, false);
        AnimationManager shareButton = share.AddComponent<AnimationManager>();
        Make("zs", share).transform.localPosition = new Vector3(-400, 850, 0);
        // Share/Image holds a Gem Image, and the Gem's object holds a zs_img Image.
        MakeImage("zs_img", MakeImage("Gem", Make("Image", share)).gameObject);
        shareButton.zslist = Slots(share);

        GameObject rate = Make("Rate", global, false);
        rate.AddComponent<AnimationManager>();
        var stars = new List<GameObject>();
        for (int i = 1; i <= 5; i++)
        {
            // Each numbered child from 1 to 5 holds an inactive star, added to stars in order, so
            // LevelManager.Star[0] belongs to child 1.
            stars.Add(Make("star", Make(i.ToString(), rate), false));
        }
        Make("Lose", global, false).AddComponent<AnimationManager>();

        // The templates the scripts copy.
        GameObject prefabs = Make("Prefabs", null, false);
        GameObject roadPrefab = Make("Road", prefabs);
        roadPrefab.AddComponent<Road>();
        var cubes = new List<GameObject>();
        // Order matters: the first four become LevelManager.cubeprefab, index 4 becomes treeprefab
        // and index 5 becomes iceprefab.
        foreach (string name in new[] { "Cube1", "Cube2", "Cube3", "Cube4", "Tree", "Ice" })
        {
            GameObject cube = Make(name, prefabs);
            cube.AddComponent<Cube>();
            cube.AddComponent<MeshRenderer>();
            cubes.Add(cube);
        }
        var grows = new List<GameObject>();
        var effects = new List<GameObject>();
        // Nine of each, Grow0 to Grow8 and Effect0 to Effect8, kept in matching index order for
        // growpre and texiao.
        for (int i = 0; i <= 8; i++)
        {
            GameObject grow = Make("Grow" + i, prefabs);
            grow.AddComponent<Grow>();
            grow.AddComponent<MeshRenderer>();
            grows.Add(grow);
            effects.Add(Make("Effect" + i, prefabs));
        }
        GameObject soil = Make("Soil", prefabs);
        Make("Glass_01", soil);
        var trails = new List<GameObject>();
        // Twelve trail templates, each with a Trail child that holds the TrailRenderer;
        // ScreenTouch gets them as Soil2.
        for (int i = 0; i < 12; i++)
        {
            GameObject trail = Make("Trail" + i, prefabs);
            Make("Trail", trail).AddComponent<TrailRenderer>();
            trails.Add(trail);
        }
        GameObject hit = Make("Hit", prefabs);

        walker.father = roads.transform;
        walker.roadpre = roadPrefab;

        // Fields set right after AddComponent are in place before StartScene, so the first Awake
        // already sees them.
        ScreenTouch touch = Make("ScreenTouch").AddComponent<ScreenTouch>();
        touch.car = che;
        touch.roads = roadPrefab;
        touch.RoadFather = roads.transform;
        touch.Soil = soil;
        touch.Soil2 = trails;
        touch.Soil3 = hit;

        InitScript init = Make("InitScript").AddComponent<InitScript>();
        // The list has one entry, so InitScript.win can index it only while LevelManager.p is 0.
        init.ads = new List<GameObject> { adSkip };
        init.car = che;
        init.shop = shopButton;
        init.musopen = musOpen;
        init.musclose = musClose;
        init.vibopen = vibOpen;
        init.vibclose = vibClose;

        LevelManager level = Make("LevelManager").AddComponent<LevelManager>();
        level.camera = camera;
        level.shopcamera = shopCamera;
        // ball and car are the same che object, which ScreenTouch.car and InitScript.car also
        // name.
        level.ball = che;
        level.car = che;
        level.land = land;
        level.landshaodw = landShadow;
        level.father = walls.transform;
        level.growfather = crops.transform;
        level.cubeprefab = cubes.Take(4).ToList();
        level.treeprefab = cubes[4];
        level.iceprefab = cubes[5];
        level.growpre = grows;
        level.roads = roadPrefab;
        level.texiao = effects;
        level.Canvas = main;
        level.reward = reward;
        level.time = new List<GameObject> { icon, iconRed, count };
        level.adskip = adSkipPos.transform;
        level.games = tiles;
        level.Star = stars;
        level.colors = new List<string> { "#8BC34A", "#CDDC39", "#FFC107", "#4CAF50" };
        // Twelve meshes named car_1 to car_12, one for each car_ object under che/car.
        level.CarPre = Enumerable.Range(1, 12).Select(i => new Mesh { name = "car_" + i }).ToList();
        level.chunk = new Material { name = "chunk" };
        level.chunk2 = new Material { name = "chunk2" };
    }
}
