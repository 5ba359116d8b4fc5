// The four scenes of the build list, as the editor would lay them out: plain GameObjects with the
// components and inspector values that their scripts read. No art, no scene files.
using SWS;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// Sizes every per-level array below: 20 level buttons and 20 locks in MainMenu, and 20 level
    /// roots, times, start points and paths in scene1.
    /// </summary>
    public const int Levels = 20;

    /// <summary>
    /// Each new GameObject registers itself in the loaded scene. While a scene is being built,
    /// SetActive prints nothing, so objects that start hidden make no output. activeInHierarchy
    /// also needs every parent to be on.
    /// </summary>
    static GameObject Obj(string name, bool on = true, GameObject parent = null, Vector3 at = default)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.transform.position = at;
        g.SetActive(on);
        return g;
    }

    /// <summary>
    /// Each component gets an object of its own, named for it, with only its Transform beside it.
    /// </summary>
    static T Add<T>(string name, bool on = true) where T : Component, new() => Obj(name, on).AddComponent<T>();

    /// <summary>A trigger zone that the ambulance can drive into.</summary>
    static GameObject Zone(string name, string tag, Vector3 at, bool on = true)
    {
        // Host.Drive finds zones by tag among active objects and needs their Collider, so a zone
        // built off cannot be entered until a script switches it on.
        var g = Obj(name, on, at: at);
        g.tag = tag;
        g.AddComponent<Collider>();
        return g;
    }

    static GameObject StoreButton(string name)
    {
        var g = Obj(name);
        g.AddComponent<Button>();
        g.AddComponent<Animator>();
        return g;
    }

    public static void Splash()
    {
        var ads = Add<AdsScript>("Ads");
        ads.Large1Ads = "native-large-unit";
        ads.SmallAds = "native-small-unit";
        ads.IntertAds = "interstitial-unit";
        ads.Unity_Ads = "unity-game-id";
        ads.Heyzap_Ad = "heyzap-publisher-id";
        ads.Banner_Ad = "banner-unit";
        ads.Banner_Ad2 = "large-banner-unit";
        ads.admobOn = true;
        ads.Level_Complete_Ads_Hierarchy1 = 1;
        ads.Level_Fail_Ads_Hierarchy1 = 2;
    }

    public static void MainMenu()
    {
        var menu = Add<levelSelection>("Menu");
        // Menu start state: the main panel is shown; the level select and loading panels are
        // hidden; SoundOn is shown and SoundOff is hidden.
        menu.pannel = Obj("MainPanel");
        menu.levelsel = Obj("LevelSelect", false);
        menu.SoundOn = Obj("SoundOn");
        menu.SoundOff = Obj("SoundOff", false);
        menu.loding = Obj("LoadingPanel", false);
        menu.RemoveAdsBtn = StoreButton("RemoveAdsButton");
        menu.unlockLevelsBtn = StoreButton("UnlockLevelsButton");
        // b and GameButton share an index: button i goes with lock i.
        menu.b = new Button[Levels];
        menu.GameButton = new GameObject[Levels];
        for (int i = 0; i < Levels; i++)
        {
            menu.b[i] = Add<Button>("LevelButton" + i);
            // Only level 0 starts open. Its button alone is interactable, and Lock0 is the only
            // lock built hidden; Lock1 to Lock19 are shown.
            menu.b[i].interactable = i == 0;
            menu.GameButton[i] = Obj("Lock" + i, i > 0);
        }
        Add<IAPManager>("Store");
    }

    public static void Scene1()
    {
        // The ambulance carries GamePlay, which is how Host.Drive finds it. It also carries the
        // Rigidbody that Engine moves by velocity.
        var car = Obj("Ambulance");
        car.AddComponent<Rigidbody>();
        car.AddComponent<Animator>();
        car.AddComponent<RCC_CarControllerV3>();
        var game = car.AddComponent<GamePlay>();
        game.Source = car.AddComponent<AudioSource>();
        // Named clips let "look Ambulance" show which one the AudioSource holds.
        game.Clip = new[] { new AudioClip { name = "CityTheme" }, new AudioClip { name = "RescueTheme" } };
        game.BusPark = true;
        game.ster = Obj("SteerButton");
        // Steering-wheel control starts chosen: its button is on, and the tilt and both-way
        // buttons are off.
        game.tillt = Obj("TiltButton", false);
        game.BothW = Obj("BothWayButton", false);
        game.RccCamera = Obj("RccCamera");
        game.Camera1 = Obj("Camera1", false);
        game.Camera2 = Obj("Camera2", false);
        game.MainCamera = Obj("MainCamera");
        game.MainCamera.AddComponent<Animator>();
        game.CameraWalk = Obj("CameraWalk", false);
        game.PlayPanel = Obj("PlayPanel");
        game.Comp1 = Obj("Complete1", false);
        game.SliderPanel = Obj("SliderPanel", false);
        game.SliderGame = Add<Slider>("SliderGame");
        game.LevelCompletePanel = Obj("LevelCompletePanel", false);
        game.NextBtn = Obj("NextButton");
        game.GameOverPanel = Obj("GameOverPanel", false);
        game.InstructionPanel = Obj("InstructionPanel", false);
        game.T_Display = Obj("TextDisplay", false);
        game.TimerText = Add<Text>("TimerText");
        game.CheckText = Add<Text>("CheckText");
        game.InsText = Add<Text>("InsText");
        game.TextToDisplay = Add<Text>("TextToDisplay");
        game.ParkImg = Obj("ParkImage", false);
        game.ParkImg.AddComponent<Image>();
        game.Arrow = Obj("Arrow");
        game.water = Obj("Water");
        game.Walking = Obj("Walking", false);
        game.Walking.AddComponent<splineMove>();
        game.Man = Obj("Man", false);
        game.Female = Obj("Female", false);
        game.Sitting = Obj("Sitting", false);
        game.Level = new GameObject[Levels];
        game.SetLevelTime = new int[Levels];
        game.PlayerStartingPoint = new Transform[Levels];
        game.Path = new PathManager[Levels];
        for (int i = 0; i < Levels; i++)
        {
            game.Level[i] = Obj("Level" + i, i == 0);
            // Under Timmer's 90 s up to level 5, over it from level 7.
            game.SetLevelTime[i] = 60 + 5 * i;
            // Start points stand 10 units apart along x and face +z. For example, Start3 sits at
            // (30, 0, 0) and looks at (30, 0, 40), so its forward is (0, 0, 1).
            game.PlayerStartingPoint[i] = Obj("Start" + i, at: new Vector3(10 * i, 0, 0)).transform;
            game.PlayerStartingPoint[i].LookAt(new Vector3(10 * i, 0, 40));
            game.Path[i] = Add<PathManager>("Path" + i);
        }
        // The pick-up zone, the parking area and the Seat waypoint share (0, 0, 40). The drop
        // point lies 60 units east and starts off, so "enter DropPoint" errors until a script
        // turns it on.
        var pickUp = Zone("P1", "PickUp", new Vector3(0, 0, 40));
        Zone("ParkingArea", "ParkingArea", new Vector3(0, 0, 40));
        game.DropPoint = Zone("DropPoint", "DropPoint", new Vector3(60, 0, 40), false);

        game.Serin = Obj("Siren");
        // The four lights are children of Siren, so switching Siren off hides them all through
        // activeInHierarchy.
        var siren = game.Serin.AddComponent<Siren>();
        siren.Red = Obj("Red", parent: game.Serin);
        siren.Blue = Obj("Blue", parent: game.Serin);
        siren.Red1 = Obj("Red1", parent: game.Serin);
        siren.Red2 = Obj("Red2", parent: game.Serin);

        var pause = Add<PauseGame>("Pause");
        pause.Paused = Obj("PausePanel", false);
        pause.Ambulance = car;
        pause.P = Add<Button>("PauseButton");

        var timer = Add<Timmer>("MissionTimer");
        timer.timerText = Add<Text>("MissionTimerText");
        timer.misionFailed = Obj("MissionFailed", false);
        // The timer and GamePlay hold the same PlayPanel object, so both switch one panel.
        timer.playPannel = game.PlayPanel;
        timer.myTimer = 90;

        var pointer = Add<PointToDirection>("DirectionArrow");
        pointer.PickP = pickUp.transform;
        pointer.DropPoint = game.DropPoint.transform;

        var checkPoints = Obj("CheckPoints");
        // CheckPoints keeps its children in creation order: CheckPoint0 at (-5, 0, 40), then
        // CheckPoint1 at (-2, 0, 40).
        Obj("CheckPoint0", parent: checkPoints, at: new Vector3(-5, 0, 40));
        Obj("CheckPoint1", parent: checkPoints, at: new Vector3(-2, 0, 40));
        // The passenger starts 5 units short of CheckPoint0 along z, at (-5, 0, 35).
        var walker = Obj("Passenger", at: new Vector3(-5, 0, 35));
        walker.AddComponent<Rigidbody>();
        walker.AddComponent<Animator>();
        walker.AddComponent<PassengerMoveAndSit>().Speed = 2;
        var onward = walker.AddComponent<PasangerMove>();
        // Built disabled, PasangerMove is still sent Awake when its object wakes, but it gets no
        // Start or Update until a script sets enabled to true.
        onward.enabled = false;
        onward.Speed = 2;
        onward.WayPoints = new[] { Obj("Seat", at: new Vector3(0, 0, 40)).transform };

        var other = Obj("Passenger2", at: new Vector3(5, 0, 45));
        other.AddComponent<Rigidbody>();
        other.AddComponent<Animator>();
        var back = other.AddComponent<MoveBack>();
        back.Speed = 2;
        // MoveBack gets a single waypoint, Bench, 5 units further along z than Passenger2's start.
        back.WayPoints = new[] { Obj("Bench", at: new Vector3(5, 0, 50)).transform };
    }

    /// <summary>
    /// global:: is needed because inside Scenes the bare name Loading means this method, not the
    /// Loading script class.
    /// </summary>
    public static void Loading() => Add<global::Loading>("Loading");
}
