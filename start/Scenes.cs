// The host's part of the scenes. Scenes are engine files, which are not written, so the first scene's
// objects are built here (the restaurant's and the kitchen's in RestaurantScene and KitchenScene), for start/
// and the tests, wired as their serialized fields need.
using System.Collections.Generic;
using System.Reflection;
using DraveTia;
using Talmenix.Kitchen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public static class Scenes
{
    public const string Welcome = "欢迎";
    public const string Restaurant = "餐厅";
    public const string Kitchen = "厨房";

    static readonly List<GameObject> roots = new List<GameObject>();

    /// Registers the scenes that the code loads and loads the first one (built at the end of the next frame).
    /// The restaurant holds none of the guide's objects (its first customer, hand, mask), so the guide counts as done.
    public static void Open()
    {
        foreach (var key in new[] { Guild.Finsh, Guild.FirstVeg, Guild.Recipe }) PlayerPrefs.SetInt(key.ToString(), 1);
        EngineHost.RegisterScene(Welcome, BuildWelcome);
        EngineHost.RegisterScene(Restaurant, () => RestaurantScene.Build(new RestaurantScene.Hall()));
        EngineHost.RegisterScene(Kitchen, () => KitchenScene.Build());
        SceneManager.LoadScene(Welcome);
    }

    // Roots stay inactive until the whole scene is wired, so Awake sees the fields set, as in Unity.
    static GameObject Make(string name, Vector3 localPosition, Transform parent = null)
    {
        var g = new GameObject(name);
        if (parent == null) { g.SetActive(false); roots.Add(g); }
        else g.transform.SetParent(parent, false);
        g.transform.localPosition = localPosition;
        return g;
    }

    static BezierCurve Curve(GameObject g, params Vector3[] points)
    {
        var curve = g.AddComponent<BezierCurve>();
        foreach (var p in points) curve.nodes.Add(new BezierCurve.BezierCurveNode { origin = p });
        return curve;
    }

    static void BuildWelcome()
    {
        var cam = Make("Main Camera", new Vector3(0, 2, -8));
        cam.tag = "MainCamera";
        cam.AddComponent<PhysicsRaycaster>();
        Make("EventSystem", Vector3.zero).AddComponent<EventSystem>();
        Make("AgeSuggestion", Vector3.zero).AddComponent<WelcomAgeSuggestion>();

        // Miaomiao rides the boat to the landing, jumps ashore, walks to the door and stands before it.
        var boat = Make("Boat", Vector3.zero).AddComponent<WelcomeBoat>();
        boat.curve = Curve(Make("BoatCurve", Vector3.zero), new Vector3(-10, 0, 6), new Vector3(-6, 0, 2), new Vector3(-3, 0, 1));
        boat.moveTime = 3;
        boat.turningSpd = 5;
        var land = Make("LandPosition", new Vector3(-1.5f, 0, 1)).transform;
        var stand = Make("StandPosition", new Vector3(1, 0, 2)).transform;
        stand.rotation = Quaternion.Euler(0, 180, 0);
        var path = Make("MiaomiaoPath", Vector3.zero).AddComponent<Waypoints>();
        path.curve = Curve(path.gameObject, land.localPosition, new Vector3(0, 0, 3), new Vector3(1, 0, 3.5f));

        var miao = Make("Miaomiao", new Vector3(0, 0.3f, 0), boat.transform).AddComponent<WelcomeMiaomiao>();
        miao.path = path;
        miao.moveSpd = 2;
        miao.turningSpd = 8;
        miao.jumpDuration = 0.8f;
        miao.miaomiaoJumpCurve = AnimationCurve.Linear(0, 0, 1, 1);
        miao.standPosition = stand;
        miao.moveStandDuration = 1;
        miao.shadow = Make("Shadow", Vector3.zero, miao.transform);
        Make("Model", Vector3.zero, miao.transform).AddComponent<Animator>();
        miao.jumpCurve = Make("JumpCurve", Vector3.zero, miao.transform).AddComponent<WelcomeJumpCurveMaker>();
        miao.jumpCurve.curve = miao.jumpCurve.gameObject.AddComponent<BezierCurve>();
        miao.jumpCurve.landPosition = land;
        miao.jumpCurve.height = 1;

        var door = Make("Door", new Vector3(1, 1, 4)).AddComponent<WelcomeDoor>();
        door.doorOpenRotation = new Vector3(0, -100, 0);
        var button = Make("PlayButton", new Vector3(1, 1.5f, 3.9f)).AddComponent<WelcomePlayButton>();
        button.gameObject.AddComponent<Animation>();
        button.gameObject.AddComponent<BoxCollider>();
        button.doorWindow = Make("DoorWindow", new Vector3(0, 0.5f, -0.05f), door.transform);
        button.clickFx = Make("ClickFx", new Vector3(0, 0.5f, -0.1f), door.transform);
        button.clickFx.SetActive(false);

        Make("WelcomeScene", Vector3.zero).AddComponent<WelcomeSceneScript>().playBtn = button;
        var appInit = Make("AppInit", Vector3.zero);
        var storyboard = appInit.AddComponent<WelcomeStoryboard>();
        storyboard.boat = boat;
        storyboard.door = door;
        storyboard.miaomiao = miao;
        storyboard.playButton = button;
        typeof(AppInit).GetField("welcome", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(appInit.AddComponent<AppInit>(), storyboard);

        foreach (var g in roots) g.SetActive(true);
        roots.Clear();
    }
}
