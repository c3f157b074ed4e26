// The host's part of the kitchen scene ("厨房"): the dish progression (GProgressManager, ProcessManager with its
// step icons, the mascot wipe, GKitchen) and the stages of the dishes the start's restaurant offers (quqi: mixer,
// then XML stir), with the stage prefabs they load; for start/ and the tests.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class KitchenScene
{
    // The objects of the kitchen a test looks at or acts on.
    public sealed class View
    {
        public Transform panel, wipe;
        public IconAttribute[] icons;
        public KitchenStepCollection steps;
    }

    static Transform Child(Transform parent, string name, params Type[] components)
    {
        var t = new GameObject(name, components).transform;
        t.SetParent(parent, false);
        return t;
    }

    static GameObject Cube(string name, Transform parent, Vector3 position)
    {
        var cube = Child(parent, name, typeof(BoxCollider), typeof(MeshRenderer)).gameObject;
        cube.transform.localPosition = position;
        cube.GetComponent<BoxCollider>().size = Vector3.one * 0.5f;
        return cube;
    }

    // The step panel has an icon for each step: quqi's two, unless a test's kitchen asks for more.
    public static View Build(int icons = 2)
    {
        var view = new View();
        EngineHost.RegisterPrefab("Kitchen/MiaoMiaoKitchen", g => g.AddComponent<MiaoMiaoKitchen>());
        foreach (var dish in Enum.GetNames(typeof(DishesType)))
            EngineHost.RegisterPrefab("DiningHall/VegCanvas/" + dish, null);
        EngineHost.RegisterPrefab("DiningHall/Effects/Caipueffect", null);
        new GameObject("EventSystem", typeof(EventSystem));
        new GameObject("Main Camera", typeof(Camera), typeof(PhysicsRaycaster)) { tag = "MainCamera" };
        new GameObject("Kitchen", typeof(SceneLoader), typeof(GKitchen));
        view.wipe = new GameObject("QiQi", typeof(ControlUV)).transform;

        // The step panel's icons, each with its ring and check mark.
        var manager = new GameObject("Process");
        manager.SetActive(false);
        view.panel = Child(manager.transform, "Panel");
        var process = manager.AddComponent<ProcessManager>();
        process.container = Child(view.panel, "Icons");
        process.iconList = view.icons = new IconAttribute[icons];
        for (int i = 0; i < icons; i++)
        {
            var icon = view.icons[i] = Child(process.container, "Icon" + i, typeof(Image)).gameObject.AddComponent<IconAttribute>();
            icon.circle = Child(icon.transform, "Ring").gameObject.AddComponent<Image>();
            icon.checkIcon = Child(icon.transform, "Check").gameObject.AddComponent<Image>();
            icon.circle.enabled = icon.checkIcon.enabled = false;
        }
        manager.SetActive(true);

        view.steps = new GameObject("Steps").AddComponent<KitchenStepCollection>();
        view.steps.steps = new[]
        {
            new KitchenStepInfo { id = "MixerMainController", go = Mixer(new Vector3(0, 0, 20)).gameObject },
            new KitchenStepInfo { id = "StirStageMainController", go = StirStage("QuQi").gameObject },
        };
        new GameObject("Progress", typeof(GProgressManager));
        return view;
    }

    // The mixer at a place, seen from the front (its wide view 10 units before it, put there once the controller has
    // set its cameras): the golden ball's filling (left) goes into the bowl (below), flour (right) is poured by a
    // left swipe, the power button sits on the mixer head.
    public static MixerMainController Mixer(Vector3 at)
    {
        var glow = EngineHost.RegisterPrefab("Glow", null);
        EngineHost.RegisterPrefab("Kitchen/MixerStage/SubControllerV2", g =>
        {
            var parent = Child(g.transform, "GeneralParent");
            var sub = g.AddComponent<MixerSubControllerV2>();
            var model = Child(parent, "Mixer").gameObject.AddComponent<MixerModelControllerV2>();
            model.modelAnimator = model.gameObject.AddComponent<Animator>();
            model.powerButtonInputDetector = Cube("PowerButton", model.transform, new Vector3(0, 1, 0));
            model.powerButtonInputDetector.AddComponent<SlideInputReceiver>();
            model.powerButtonStandbyEffectPrefab = model.powerButtonOnEffectPrefab = glow;
            model.stirHead = new GameObject("StirHead");
            model.cutHead = new GameObject("CutHead");
            sub.modelController = model;
            var bowl = Cube("Bowl", parent, new Vector3(0, -1, 0));
            sub.bowlCollider = bowl.GetComponent<BoxCollider>();
            sub.bowlIngredientParent = sub.dropPoint = bowl.transform;
            var dish = Child(parent, "HuangJinYeRongQiu");
            var filling = Cube("Filling", dish, new Vector3(-2, 0, 0));
            Child(Child(filling.transform, "IngredientParent"), "Piece", typeof(Rigidbody));
            filling.AddComponent<MixerIngredientController>();
            var flour = Cube("Flour", dish, new Vector3(2, 0, 0));
            var pour = flour.AddComponent<MixerMianFenController>();
            pour.animator = flour.AddComponent<Animator>();
            pour.effect = Child(flour.transform, "FlourDust");
            pour.triggerCollider = flour.GetComponent<BoxCollider>();
            pour.inputMethod = MixerModelAnimationController.SlideDirection.left;
            pour.targetSlideDistance = 50;
            pour.initialTriggerName = "Pour";
            sub.endEffectPrefab = glow;
        });
        var mixer = new GameObject("MixerStage");
        mixer.transform.position = at;
        mixer.SetActive(false);
        var main = mixer.AddComponent<MixerMainController>();
        main.zoomOutCamera = new GameObject("ZoomOut").AddComponent<Camera>();
        main.zoomInCamera = new GameObject("ZoomIn").AddComponent<Camera>();
        mixer.SetActive(true);
        main.zoomOutCamera.transform.position = at + new Vector3(0, 0, -10);
        main.zoomOutCamera.transform.rotation = Quaternion.identity;
        return main;
    }

    // The XML stir stage (its progress bar with it): a plate of the ingredient ("Kitchen/StirStage/<ingredient>Plate")
    // is dropped into the wok and stirred, leaving "Kitchen/StirStage/<ingredient>Result".
    public static StirStageMainController StirStage(string ingredient)
    {
        var bar = Child(null, "Bar");
        Child(bar, "Slider", typeof(Slider));
        bar.gameObject.AddComponent<ProgressBar2>();
        var stage = new GameObject("Stir");
        stage.SetActive(false);
        var main = stage.AddComponent<StirStageMainController>();
        main.zoomOutCamera = new GameObject("zoomOut").AddComponent<Camera>();
        main.zoomInCamera = new GameObject("zoomIn").AddComponent<Camera>();
        stage.SetActive(true);
        EngineHost.RegisterPrefab("Kitchen/StirStage/SubController", g =>
        {
            var parent = Child(g.transform, "GeneralParent");
            parent.localPosition = new Vector3(-0.43f, 1, 4.2f);
            var container = Child(parent, "Container");
            Child(container, "IngredientParent");
            Child(container, "ResultParent");
            Child(container, "DropCollider", typeof(BoxCollider)).localScale = Vector3.one * 0.3f;
            Child(container, "CondimentCollider", typeof(BoxCollider)).gameObject.SetActive(false);
            Child(container, "StirInputReceiver", typeof(BoxCollider), typeof(StirStageStirInputReceiver)).gameObject.SetActive(false);
            Child(parent, "ProgressBarLocation");
            Child(parent, "CondimentContainer", typeof(StirStageCondimentController));
            Child(parent, "IngredientParent", typeof(LDFWTweenPosition)).GetComponent<LDFWTweenPosition>().Init(new Vector3(1, 0, 0), new Vector3(0.5f, 0, 0), 0.5f, 0, false);
            Child(parent, "StirToolParent");
            Child(parent, "dadanqi", typeof(StirStageStirrerController));
            var s = g.AddComponent<StirStageSubMainController>();
            s.indicationUISetController = Child(g.transform, "Indication", typeof(IndicationUISetController)).GetComponent<IndicationUISetController>();
            s.endEffectPrefab = new GameObject("EndEffect");
            s.endEffectPrefab.transform.SetParent(g.transform);
        });
        EngineHost.RegisterPrefab("Kitchen/StirStage/" + ingredient + "Plate", g =>
        {
            g.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.01f);
            Child(Child(g.transform, "IngredientParent"), ingredient, typeof(Rigidbody), typeof(BoxCollider));
        });
        EngineHost.RegisterPrefab("Kitchen/StirStage/" + ingredient + "Result", null);
        return main;
    }
}
