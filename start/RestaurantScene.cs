// The host's part of the restaurant scene ("餐厅"): its objects built and wired as their serialized fields need,
// for start/ and the tests.
using System;
using System.Collections.Generic;
using System.Linq;
using DraveTia;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Builds the restaurant from code. Helpers create GameObjects and UI elements, and prefabs are
/// registered with EngineHost by name, most with a setup action. Build wires everything and fills a
/// Hall with the references.
/// </summary>
public static class RestaurantScene
{
    // The objects of the restaurant a player (or a test) looks at or acts on.
    public sealed class Hall
    {
        public ShowMoney money;
        public CookBookBtn bookButton;
        public GameObject book;
        public RecipeItem recipe;
        /// <summary>
        /// Index i holds the area of type areaTypes[i] in Build (CVegArea, CFVegArea, FVegArea),
        /// placed at x = 4i - 4.
        /// </summary>
        public AbstractBase[] areas;
        /// <summary>
        /// Filled only after all roots are active, read back through NpcRule.Instance and
        /// EatManager.Instance.
        /// </summary>
        public Transform[] seats;
        public EatPoint[] eatPoints;
    }

    /// <summary>
    /// Every customer path ends here, and the rule's origin and end points both sit here.
    /// </summary>
    static readonly Vector3 door = new Vector3(8, 0, 0);

    /// <summary>
    /// Seats 0, 1 and 2 lie at x = -3, 0 and 3.
    /// </summary>
    public static Vector3 Seat(int i) => new Vector3(3 * i - 3, 0, 0);

    /// <summary>
    /// The given position is local to the parent, so nested calls add their offsets.
    /// </summary>
    static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
    {
        var g = new GameObject(name, components);
        g.transform.SetParent(parent, false);
        g.transform.localPosition = position;
        return g;
    }

    /// <summary>
    /// Adds the RectTransform before the other components and places the element by
    /// anchoredPosition relative to the parent's anchors. Every element gets a 100 by 100 size.
    /// </summary>
    static GameObject Ui(string name, Transform parent, Vector2 position, params Type[] components)
    {
        var g = new GameObject(name, typeof(RectTransform));
        foreach (var c in components) g.AddComponent(c);
        g.transform.SetParent(parent, false);
        ((RectTransform)g.transform).anchoredPosition = position;
        ((RectTransform)g.transform).sizeDelta = new Vector2(100, 100);
        return g;
    }

    // Sweets quqi, Chinese chaodan (three pieces a plate, sells for 7), foreign yidalimian.
    static FoodConfigure Foods()
    {
        var foods = ScriptableObject.CreateInstance<FoodConfigure>();
        // One dish per category, each with soldTimes 2.
        foods.foodList = new[]
        {
            new FoodType { foodType = new[] { new FoodMessage { name = "quqi", soldPrice = 5, soldTimes = 2 } } },
            new FoodType { foodType = new[] { new FoodMessage { name = "chaodan", soldPrice = 7, soldTimes = 2 } } },
            new FoodType { foodType = new[] { new FoodMessage { name = "yidalimian", soldPrice = 9, soldTimes = 2 } } },
        };
        return foods;
    }

    // A customer's order card for seat i, hidden until the customer orders.
    static SpriteAttribute OrderCard(Transform menu, Vector3 at)
    {
        // The card sits at the given point, with its In point one unit above and its Shown point
        // at the same spot. It holds a progress bar and two dish images.
        var card = Make("Card", menu, at, typeof(BoxCollider)).AddComponent<SpriteAttribute>();
        card._canvas = card.transform;
        card.origInPos = Make("In", menu, at + Vector3.up).transform;
        card.endPos = Make("Shown", menu, at).transform;
        card._progress = Make("Bar", card.transform, Vector3.zero).AddComponent<Image>();
        card._images = new[] { Make("Dish0", card.transform, Vector3.zero).AddComponent<Image>(), Make("Dish1", card.transform, Vector3.zero).AddComponent<Image>() };
        card.gameObject.SetActive(false);
        return card;
    }

    // Three seats and eat points kept across scenes, customers with their order cards, serving areas, the recipe
    // book offering one dish at its price, money counter and coins. A coin lies for coinLife seconds; a customer
    // waits wait seconds for the dish.
    public static void Build(Hall hall, string dish = "quqi", int price = 0, float wait = 40, float coinLife = 10)
    {
        // Root objects start inactive and are collected here so that all are switched on together
        // at the end, after every field is wired. Their components' Awake runs only then.
        var roots = new List<GameObject>();
        GameObject Root(string name, params Type[] components)
        {
            var g = new GameObject(name);
            g.SetActive(false);
            foreach (var c in components) g.AddComponent(c);
            roots.Add(g);
            return g;
        }
        var foods = Foods();
        Root("GlobalIns").AddComponent<GlobalIns>().foodConfigure = foods;
        Root("EventSystem", typeof(EventSystem));
        var camera = Root("Main Camera", typeof(Camera), typeof(PhysicsRaycaster));
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0, 1, -10);
        // Made active and kept outside the roots, so the SceneLoader wakes at once, before any
        // root.
        new GameObject("SceneLoader", typeof(SceneLoader));

        // Seats under the rule (kept across scenes); customers walk in from the door and carry their order cards.
        var rule = Root("NpcRule").AddComponent<NpcRule>();
        // Three seats; the customer paths, order cards, tables, eat points and coin spots below
        // each come in the same three.
        rule.seatPlace = new GameObject[3];
        for (int i = 0; i < 3; i++)
            rule.seatPlace[i] = Make("Seat" + i, rule.transform, Seat(i));
        var walk = EngineHost.RegisterPrefab("Walk", g =>
        {
            var bezier = g.AddComponent<BezierControl>();
            bezier.target = new Transform[3];
            bezier.target1 = new Transform[3];
            bezier.bezier = new[] { new BezierGroup { bze = new BezierCurve[3] } };
            for (int i = 0; i < 3; i++)
            {
                var curve = bezier.bezier[0].bze[i] = Make("Path" + i, g.transform, Vector3.zero).AddComponent<BezierCurve>();
                // Curve i has two nodes, seat i then the door; for example, path 2 runs from (3,
                // 0, 0) to (8, 0, 0).
                curve.nodes.Add(new BezierCurve.BezierCurveNode { origin = Seat(i) });
                curve.nodes.Add(new BezierCurve.BezierCurveNode { origin = door });
            }
        });
        rule.originPos = rule.endPos = Make("Door", rule.transform, door).transform;
        var eating = ScriptableObject.CreateInstance<FoodTimeMessage>();
        var bowl = EngineHost.RegisterPrefab("Bowl", g => Make("Bite", g.transform, Vector3.zero));
        // Only chaodan and quqi get eating entries, both with the Bowl prefab. One timing set (eat
        // 1, delay 0.2, life 3) covers them.
        eating.message = new[] { new Key_Value { mes = new[] { DishesType.chaodan, DishesType.quqi }.Select(d => new StoreMessage { name = d, veg = new GameMessage { Obj = bowl } }).ToArray() } };
        eating.time = new[] { new DifAnimatorTime { eatTime = 1, delayTime = 0.2f, lifeTime = 3 } };
        // A single customer prefab, Cat, tagged Player.
        rule.charList = new List<GameObject>
        {
            EngineHost.RegisterPrefab("Cat", g =>
            {
                g.tag = "Player";
                g.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
                var control = g.AddComponent<NpcControl>();
                control.foodMeessage = eating;
                control.timeConfigure = new[] { new TimeConfigure { eatTime = 2, happyTime = 1, angryTime = 1 } };
                var menu = control.showMenu = Make("Menu", g.transform, Vector3.zero).AddComponent<ShowMenu>();
                // Card i lies at Seat(i) plus 3 up in Menu's local space, and Menu sits at the
                // customer's origin. So card 1 is at (0, 3, 0) from the customer.
                menu.spriteVeg = new[] { 0, 1, 2 }.Select(i => OrderCard(menu.transform, Seat(i) + Vector3.up * 3)).ToArray();
                var npc = g.AddComponent<Npc>();
                npc.bezier = walk;
                npc.waitTime = wait;
            })
        };

        // Serving areas (sweets, Chinese, foreign) in front of the seats; a plate holds three pieces.
        GameObject Plate(DishesType d) => EngineHost.RegisterPrefab("Plates/" + d, g =>
        {
            g.AddComponent<FoodList>();
            for (int i = 0; i < 3; i++)
            {
                // Piece i sits at x = i - 1, so at -1, 0 and 1, with ID i and the plate's dish
                // type.
                var piece = Make("Piece" + i, g.transform, new Vector3(i - 1, 0, 0), typeof(BoxCollider), typeof(PropAtrribute), typeof(DragFood));
                piece.GetComponent<PropAtrribute>().type = d;
                piece.GetComponent<PropAtrribute>().ID = i;
            }
        });
        var keys = Root("KeyConfigure").AddComponent<KeyConfigureManager>();
        keys._foodConfigure = foods;
        keys._plateConfigure = ScriptableObject.CreateInstance<PlateConfigure>();
        // Plates exist only for chaodan and quqi; yidalimian has none.
        keys._plateConfigure._list = new[] { DishesType.chaodan, DishesType.quqi }.Select(d => new DishDictionary { dish = d, prefabs = Plate(d) }).ToArray();
        var drop = Root("DropArea");
        var areaTypes = new[] { typeof(CVegArea), typeof(CFVegArea), typeof(FVegArea) };
        hall.areas = drop.AddComponent<DropFAareaManage>().areas = new AbstractBase[3];
        for (int i = 0; i < 3; i++)
            hall.areas[i] = (AbstractBase)Make("Area" + i, drop.transform, new Vector3(4 * i - 4, -3, 0)).AddComponent(areaTypes[i]);
        var dropPos = Root("DropPos");
        // Table i sits one unit forward of seat i.
        dropPos.AddComponent<DropPosManager>().list = new[] { 0, 1, 2 }.Select(i => Make("Table" + i, dropPos.transform, Seat(i) + Vector3.forward)).ToArray();

        // Eat points, one a seat, kept with the seats.
        var eat = Make("Eat", rule.transform, Vector3.zero).AddComponent<EatManager>();
        // Eat point i sits at Seat(i) + (0, 0, 1) under the rule, in the same world place as table
        // i, since both parents sit at the origin.
        eat.animatorNode = new[] { new AnimatorNode { npde = new[] { 0, 1, 2 }.Select(i => new EatNode { node = Make("EatPoint" + i, eat.transform, Seat(i) + Vector3.forward, typeof(EatPoint)) }).ToArray() } };

        // Coins appear above the seat and fly to the money counter.
        var coins = Root("Coins").AddComponent<CoinsSpawnManager>();
        // Coin spot i hovers two units above seat i.
        coins.spawnPosition = new[] { 0, 1, 2 }.Select(i => Make("CoinSpot" + i, coins.transform, Seat(i) + Vector3.up * 2).transform).ToArray();
        coins.coins = EngineHost.RegisterPrefab("Coin", g =>
        {
            g.AddComponent<BoxCollider>();
            var coin = g.AddComponent<Coins>();
            coin.delayTime = coinLife;
            coin.coins = Make("Gold", g.transform, Vector3.zero);
            coin.particle = Make("Sparkle", g.transform, Vector3.zero);
            // The sparkle starts hidden, while the gold child stays visible.
            coin.particle.SetActive(false);
        });
        var coinFlight = Root("CoinsManager").AddComponent<CoinsManager>();
        // The coin flight uses the main camera, the same one the canvas renders through.
        coinFlight.UiCamera = camera.GetComponent<Camera>();

        // The UI, drawn through the main camera just in front of it: money counter, book button, recipe book with the
        // dish on its only page.
        var canvas = Root("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
        var screen = canvas.GetComponent<Canvas>();
        screen.renderMode = RenderMode.ScreenSpaceCamera;
        screen.worldCamera = camera.GetComponent<Camera>();
        screen.planeDistance = 1;
        var ui = Root("UI");
        var canvasManager = ui.AddComponent<CanvasManager>();
        // With the default centre anchors, the money counter, book button and return button sit at
        // (-500, 300), (500, 300) and (500, -300) from the canvas centre.
        hall.money = canvasManager.txt_Money = Ui("Money", canvas.transform, new Vector2(-500, 300), typeof(Text)).AddComponent<ShowMoney>();
        hall.money.txt = hall.money.GetComponent<Text>();
        // Coins fly to the money counter's RectTransform.
        coinFlight.aimPos = (RectTransform)hall.money.transform;
        hall.bookButton = canvasManager.btn_CookBook = Ui("BookButton", canvas.transform, new Vector2(500, 300), typeof(Image), typeof(Button)).AddComponent<CookBookBtn>();
        canvasManager.btn_Return = Ui("Return", canvas.transform, new Vector2(500, -300)).AddComponent<ReturnButton>();
        Root("Tips").AddComponent<TipsControl>();
        hall.book = Ui("Book", canvas.transform, Vector2.zero);
        hall.book.SetActive(false);
        var book = hall.book.AddComponent<RecipeBook>();
        book.Config = ScriptableObject.CreateInstance<RecipeConfig>();
        // One page with one item, taken from the dish and price parameters; price defaults to 0.
        book.Config.pages = new[] { new RecipeConfigPage { items = new[] { new RecipeConfigPageItem { dishName = dish, price = price } } } };
        book.pages = new[] { Ui("Page", hall.book.transform, Vector2.zero) };
        hall.recipe = Ui(dish, book.pages[0].transform, Vector2.zero, typeof(Image)).AddComponent<RecipeItem>();
        hall.recipe.DishName = dish;
        hall.recipe.lockMark = Ui("Lock", hall.recipe.transform, Vector2.zero);
        var recipes = ui.AddComponent<RecipeManager>();
        recipes.book = book;
        recipes.bookObject = hall.book;
        recipes.newVeg = "none";
        // Roots are activated in the order they were created, GlobalIns first and UI last, so
        // their Awake calls follow that order.
        foreach (var g in roots) g.SetActive(true);
        hall.seats = Array.ConvertAll(NpcRule.Instance.seatPlace, s => s.transform);
        // Eat points come from the first animator node's entries, one per seat.
        hall.eatPoints = Array.ConvertAll(EatManager.Instance.animatorNode[0].npde, n => n.node.GetComponent<EatPoint>());
    }
}
