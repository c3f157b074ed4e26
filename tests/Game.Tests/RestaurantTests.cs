using System;
using System.Collections.Generic;
using System.Linq;
using DraveTia;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Game.Tests
{
    public class RestaurantTests : GameTest
    {
        const string Restaurant = "餐厅", Kitchen = "厨房";
        static readonly Vector3 door = new Vector3(8, 0, 0);

        // The objects of the restaurant a test looks at or acts on.
        sealed class Hall
        {
            public ShowMoney money;
            public CookBookBtn bookButton;
            public GameObject book;
            public RecipeItem chaodan;
            public AbstractBase[] areas;
            public Transform[] seats;
            public EatPoint[] eatPoints;
        }

        static Vector3 Seat(int i) => new Vector3(3 * i - 3, 0, 0);

        static GameObject Make(string name, Transform parent, Vector3 position, params Type[] components)
        {
            var g = new GameObject(name, components);
            g.transform.SetParent(parent, false);
            g.transform.localPosition = position;
            return g;
        }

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
            foods.foodList = new[]
            {
                new FoodType { foodType = new[] { new FoodMessage { name = "quqi", soldPrice = 5, soldTimes = 2 } } },
                new FoodType { foodType = new[] { new FoodMessage { name = "chaodan", soldPrice = 7, soldTimes = 2 } } },
                new FoodType { foodType = new[] { new FoodMessage { name = "yidalimian", soldPrice = 9, soldTimes = 2 } } },
            };
            return foods;
        }

        // The restaurant with the guide done: three seats and eat points kept across scenes, customers with
        // their order cards, serving areas, recipe book (chaodan costs 10), money counter and coins.
        // A coin lies for coinLife seconds; a customer waits wait seconds for the dish.
        static Hall Open(int money = 20, float wait = 40, float coinLife = 10)
        {
            foreach (var key in new[] { Guild.Finsh, Guild.FirstVeg, Guild.Recipe }) PlayerPrefs.SetInt(key.ToString(), 1);
            PlayerPrefs.SetInt("money", money);
            var hall = new Hall();
            EngineHost.RegisterScene(Restaurant, () => Build(hall, wait, coinLife));
            EngineHost.RegisterScene(Kitchen, () => { });
            SceneManager.LoadScene(Restaurant);
            EngineHost.RunFrames(3);
            return hall;
        }

        static void Build(Hall hall, float wait, float coinLife)
        {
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
            new GameObject("SceneLoader", typeof(SceneLoader));

            // Seats under the rule (kept across scenes); customers walk in from the door and carry their order cards.
            var rule = Root("NpcRule").AddComponent<NpcRule>();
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
                    curve.nodes.Add(new BezierCurve.BezierCurveNode { origin = Seat(i) });
                    curve.nodes.Add(new BezierCurve.BezierCurveNode { origin = door });
                }
            });
            rule.originPos = rule.endPos = Make("Door", rule.transform, door).transform;
            var eating = ScriptableObject.CreateInstance<FoodTimeMessage>();
            var bowl = EngineHost.RegisterPrefab("Bowl", g => Make("Bite", g.transform, Vector3.zero));
            eating.message = new[] { new Key_Value { mes = new[] { DishesType.chaodan, DishesType.quqi }.Select(d => new StoreMessage { name = d, veg = new GameMessage { Obj = bowl } }).ToArray() } };
            eating.time = new[] { new DifAnimatorTime { eatTime = 1, delayTime = 0.2f, lifeTime = 3 } };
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
                    menu.spriteVeg = new[] { 0, 1, 2 }.Select(i => OrderCard(menu.transform, Seat(i) + Vector3.up * 3)).ToArray();
                    var npc = g.AddComponent<Npc>();
                    npc.bezier = walk;
                    npc.waitTime = wait;
                })
            };

            // Serving areas (sweets, Chinese, foreign) in front of the seats; a plate holds three pieces.
            GameObject Plate(DishesType dish) => EngineHost.RegisterPrefab("Plates/" + dish, g =>
            {
                g.AddComponent<FoodList>();
                for (int i = 0; i < 3; i++)
                {
                    var piece = Make("Piece" + i, g.transform, new Vector3(i - 1, 0, 0), typeof(BoxCollider), typeof(PropAtrribute), typeof(DragFood));
                    piece.GetComponent<PropAtrribute>().type = dish;
                    piece.GetComponent<PropAtrribute>().ID = i;
                }
            });
            var keys = Root("KeyConfigure").AddComponent<KeyConfigureManager>();
            keys._foodConfigure = foods;
            keys._plateConfigure = ScriptableObject.CreateInstance<PlateConfigure>();
            keys._plateConfigure._list = new[] { DishesType.chaodan, DishesType.quqi }.Select(d => new DishDictionary { dish = d, prefabs = Plate(d) }).ToArray();
            var drop = Root("DropArea");
            var areaTypes = new[] { typeof(CVegArea), typeof(CFVegArea), typeof(FVegArea) };
            hall.areas = drop.AddComponent<DropFAareaManage>().areas = new AbstractBase[3];
            for (int i = 0; i < 3; i++)
                hall.areas[i] = (AbstractBase)Make("Area" + i, drop.transform, new Vector3(4 * i - 4, -3, 0)).AddComponent(areaTypes[i]);
            var dropPos = Root("DropPos");
            dropPos.AddComponent<DropPosManager>().list = new[] { 0, 1, 2 }.Select(i => Make("Table" + i, dropPos.transform, Seat(i) + Vector3.forward)).ToArray();

            // Eat points, one a seat, kept with the seats.
            var eat = Make("Eat", rule.transform, Vector3.zero).AddComponent<EatManager>();
            eat.animatorNode = new[] { new AnimatorNode { npde = new[] { 0, 1, 2 }.Select(i => new EatNode { node = Make("EatPoint" + i, eat.transform, Seat(i) + Vector3.forward, typeof(EatPoint)) }).ToArray() } };

            // Coins appear above the seat and fly to the money counter.
            var coins = Root("Coins").AddComponent<CoinsSpawnManager>();
            coins.spawnPosition = new[] { 0, 1, 2 }.Select(i => Make("CoinSpot" + i, coins.transform, Seat(i) + Vector3.up * 2).transform).ToArray();
            coins.coins = EngineHost.RegisterPrefab("Coin", g =>
            {
                g.AddComponent<BoxCollider>();
                var coin = g.AddComponent<Coins>();
                coin.delayTime = coinLife;
                coin.coins = Make("Gold", g.transform, Vector3.zero);
                coin.particle = Make("Sparkle", g.transform, Vector3.zero);
                coin.particle.SetActive(false);
            });
            var coinFlight = Root("CoinsManager").AddComponent<CoinsManager>();
            coinFlight.UiCamera = camera.GetComponent<Camera>();

            // The UI: money counter, book button, recipe book with chaodan on its only page.
            var canvas = Root("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
            canvas.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            var ui = Root("UI");
            var canvasManager = ui.AddComponent<CanvasManager>();
            hall.money = canvasManager.txt_Money = Ui("Money", canvas.transform, new Vector2(-500, 300), typeof(Text)).AddComponent<ShowMoney>();
            hall.money.txt = hall.money.GetComponent<Text>();
            coinFlight.aimPos = (RectTransform)hall.money.transform;
            hall.bookButton = canvasManager.btn_CookBook = Ui("BookButton", canvas.transform, new Vector2(500, 300), typeof(Image), typeof(Button)).AddComponent<CookBookBtn>();
            canvasManager.btn_Return = Ui("Return", canvas.transform, new Vector2(500, -300)).AddComponent<ReturnButton>();
            Root("Tips").AddComponent<TipsControl>();
            hall.book = Ui("Book", canvas.transform, Vector2.zero);
            hall.book.SetActive(false);
            var book = hall.book.AddComponent<RecipeBook>();
            book.Config = ScriptableObject.CreateInstance<RecipeConfig>();
            book.Config.pages = new[] { new RecipeConfigPage { items = new[] { new RecipeConfigPageItem { dishName = "chaodan", price = 10 } } } };
            book.pages = new[] { Ui("Page", hall.book.transform, Vector2.zero) };
            hall.chaodan = Ui("chaodan", book.pages[0].transform, Vector2.zero, typeof(Image)).AddComponent<RecipeItem>();
            hall.chaodan.DishName = "chaodan";
            hall.chaodan.lockMark = Ui("Lock", hall.chaodan.transform, Vector2.zero);
            var recipes = ui.AddComponent<RecipeManager>();
            recipes.book = book;
            recipes.bookObject = hall.book;
            recipes.newVeg = "none";
            foreach (var g in roots) g.SetActive(true);
            hall.seats = Array.ConvertAll(NpcRule.Instance.seatPlace, s => s.transform);
            hall.eatPoints = Array.ConvertAll(EatManager.Instance.animatorNode[0].npde, n => n.node.GetComponent<EatPoint>());
        }

        // A kitchen step that the test plays through: it records its start and finishes when told.
        sealed class Step : MonoBehaviour, CookingStageInterface
        {
            public bool isFinalStage { get; set; }
            public int index = -1;
            public UnityEngine.Events.UnityAction finish;
            public void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction done) { index = stepIndex; finish = done; }
            public void CleanUp() { finish = null; }
        }

        sealed class KitchenView { public Transform panel, wipe; public IconAttribute[] icons; public Dictionary<string, Step> steps; }

        // The kitchen: step panel with three icons, the mascot wipe, and one step object a step id of chaodan.
        static KitchenView KitchenScene()
        {
            var view = new KitchenView();
            EngineHost.RegisterPrefab("Kitchen/MiaoMiaoKitchen", g => g.AddComponent<MiaoMiaoKitchen>());
            EngineHost.RegisterPrefab("DiningHall/VegCanvas/chaodan", null);
            EngineHost.RegisterPrefab("DiningHall/Effects/Caipueffect", null);
            EngineHost.RegisterScene(Kitchen, () =>
            {
                new GameObject("Kitchen", typeof(SceneLoader), typeof(GKitchen));
                view.wipe = new GameObject("QiQi", typeof(ControlUV)).transform;
                var manager = new GameObject("Process");
                manager.SetActive(false);
                view.panel = Make("Panel", manager.transform, Vector3.zero).transform;
                var process = manager.AddComponent<ProcessManager>();
                process.container = Make("Icons", view.panel, Vector3.zero).transform;
                process.iconList = view.icons = new IconAttribute[3];
                for (int i = 0; i < 3; i++)
                {
                    var icon = view.icons[i] = Make("Icon" + i, process.container, Vector3.zero, typeof(Image)).AddComponent<IconAttribute>();
                    icon.circle = Make("Ring", icon.transform, Vector3.zero).AddComponent<Image>();
                    icon.checkIcon = Make("Check", icon.transform, Vector3.zero).AddComponent<Image>();
                    icon.circle.enabled = icon.checkIcon.enabled = false;
                }
                manager.SetActive(true);
                var collection = new GameObject("Steps").AddComponent<KitchenStepCollection>();
                view.steps = new[] { "CuttingBoardMainController", "EggStirMainController", "StirFryController" }
                    .ToDictionary(id => id, id => Make(id, collection.transform, Vector3.zero).AddComponent<Step>());
                collection.steps = view.steps.Select(p => new KitchenStepInfo { id = p.Key, go = p.Value.gameObject }).ToArray();
                new GameObject("Progress", typeof(GProgressManager));
            });
            return view;
        }

        // A plate saved in a serving area: the dish and its pieces (-1 = eaten).
        static void SavedPlate(string dish, params int[] pieces)
        {
            PlayerPrefs.SetInt(dish, 0);
            for (int i = 0; i < pieces.Length; i++) PlayerPrefs.SetInt(dish + i, pieces[i]);
            PlayerPrefs.SetInt("product-" + dish, 2);
        }

        static Npc Seated(Hall hall, int seat) => hall.seats[seat].GetComponentInChildren<Npc>();

        // A customer's order card for seat i, hidden until the customer orders.
        static SpriteAttribute OrderCard(Transform menu, Vector3 at)
        {
            var card = Make("Card", menu, at, typeof(BoxCollider)).AddComponent<SpriteAttribute>();
            card._canvas = card.transform;
            card.origInPos = Make("In", menu, at + Vector3.up).transform;
            card.endPos = Make("Shown", menu, at).transform;
            card._progress = Make("Bar", card.transform, Vector3.zero).AddComponent<Image>();
            card._images = new[] { Make("Dish0", card.transform, Vector3.zero).AddComponent<Image>(), Make("Dish1", card.transform, Vector3.zero).AddComponent<Image>() };
            card.gameObject.SetActive(false);
            return card;
        }

        static SpriteAttribute Card(Hall hall, int seat) => Seated(hall, seat)?.GetComponent<NpcControl>().showMenu.spriteVeg[seat];

        static string Ordered(Hall hall, int seat)
        {
            var picture = Card(hall, seat)?._images[0];
            return picture != null && picture.gameObject.activeSelf && picture.sprite != null ? picture.sprite.name.Substring(picture.sprite.name.LastIndexOf('/') + 1) : null;
        }

        static Coins Coin(int seat) => CoinsSpawnManager.Instance.spawnPosition[seat].GetComponentInChildren<Coins>();

        static GameObject Piece(Hall hall, string dish) =>
            Array.Find(hall.areas, a => a.GetComponentInChildren<PropAtrribute>()?.type.ToString() == dish).GetComponentInChildren<PropAtrribute>().gameObject;

        [Fact]
        public void RecipeBookUnlocksADishForItsPriceThenSendsItToTheKitchen()
        {
            var hall = Open(money: 20);
            Assert.Equal("20", hall.money.txt.text);

            EngineHost.Click(hall.bookButton.gameObject);
            Assert.True(hall.book.activeSelf);
            Assert.True(hall.chaodan.lockMark.activeSelf);

            EngineHost.Click(hall.chaodan.gameObject);
            EngineHost.RunFrames(30);
            Assert.False(hall.chaodan.lockMark.activeSelf);
            Assert.Equal("10", hall.money.txt.text);
            Assert.Equal(10, PlayerPrefs.GetInt("money"));
            Assert.Equal(2, PlayerPrefs.GetInt("product-chaodan"));
            Assert.Equal(Restaurant, SceneManager.GetActiveScene().name);

            EngineHost.Click(hall.chaodan.gameObject);
            EngineHost.RunFrames(3);
            Assert.Equal(Kitchen, SceneManager.GetActiveScene().name);
            Assert.Equal("chaodan", PlayerPrefs.GetString("VegName"));
            Assert.Equal(10, PlayerPrefs.GetInt("money"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void KitchenShowsEachStepOfTheDishAndSendsTheCookedPlateBackToItsServingArea()
        {
            PlayerPrefs.SetInt("product-chaodan", 2);
            var hall = Open();
            var kitchen = KitchenScene();
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.chaodan.gameObject);
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Kitchen, 10));

            string[] order = { "CuttingBoardMainController", "EggStirMainController", "StirFryController" };
            for (int i = 0; i < 3; i++)
            {
                var step = kitchen.steps[order[i]];
                Assert.True(EngineHost.RunUntil(() => kitchen.panel.localScale.x > 0.99f, 300));
                Assert.True(EngineHost.RunUntil(() => kitchen.icons[i].circle.enabled, 60));
                Assert.All(kitchen.icons.Take(i), icon => Assert.True(icon.checkIcon.enabled));
                Assert.Null(step.finish);
                Assert.True(EngineHost.RunUntil(() => step.finish != null, 300));
                Assert.Equal(Vector3.one, kitchen.wipe.localScale);
                Assert.Equal(i, step.index);
                Assert.Equal(i == 2, step.isFinalStage);
                step.finish();
            }
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Restaurant, 200));
            EngineHost.RunFrames(3);

            var plate = hall.areas[1].GetComponentInChildren<FoodList>();
            Assert.Equal(3, plate.GetComponentsInChildren<DragFood>().Length);
            Assert.Empty(hall.areas[0].GetComponentsInChildren<FoodList>());
            Assert.Equal(new[] { 0, 1, 2 }, new[] { 0, 1, 2 }.Select(i => PlayerPrefs.GetInt("chaodan" + i, -9)));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void CustomerWalksToASeatOrdersRefusesTheWrongDishAndEatsAndPaysForTheRightOne()
        {
            SavedPlate("chaodan", 0, 1, 2);
            SavedPlate("quqi", 0);
            var hall = Open();
            Assert.True(EngineHost.RunUntil(() => Seated(hall, 0) != null, 30));
            var customer = Seated(hall, 0);
            Assert.Null(Ordered(hall, 0));
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 0) != null, 150));
            Assert.True((customer.transform.position - Seat(0)).magnitude < 0.01f);
            string wanted = Ordered(hall, 0), other = wanted == "chaodan" ? "quqi" : "chaodan";

            var wrong = Piece(hall, other);
            Vector3 home = wrong.transform.position;
            EngineHost.Drag(wrong, customer.gameObject);
            EngineHost.RunFrames(20);
            Assert.Equal(home, wrong.transform.position);
            Assert.Equal(wanted, Ordered(hall, 0));
            Assert.Equal(2, PlayerPrefs.GetInt("product-" + other));

            var right = Piece(hall, wanted);
            int id = right.GetComponent<PropAtrribute>().ID;
            EngineHost.Drag(right, customer.gameObject);
            EngineHost.RunFrames(10);
            Assert.True(right == null);
            Assert.False(Card(hall, 0).gameObject.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("product-" + wanted));
            Assert.Equal(-1, PlayerPrefs.GetInt(wanted + id, -1));
            Assert.Equal(1, hall.eatPoints[0].transform.childCount);

            Assert.True(EngineHost.RunUntil(() => Coin(0) != null, 120));
            Assert.Equal(wanted == "chaodan" ? 7 : 5, Coin(0).Price);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TappedCoinFliesToTheCounterWhichRollsUpToTheNewSavedTotal()
        {
            var hall = Open(money: 20);
            int paid = 0;
            CoinsSpawnManager.Instance.SpawnCoinCallBack(1, () => paid++, new[] { "7" });
            var coin = Coin(1);
            EngineHost.RunFrames(10);

            EngineHost.Click(coin.gameObject);
            Assert.True(coin.coins == null);
            EngineHost.Click(coin.gameObject);
            EngineHost.RunFrames(63);
            Assert.Equal(1, paid);
            Assert.Equal(27, PlayerPrefs.GetInt("money"));
            Assert.NotEqual("27", hall.money.txt.text);
            EngineHost.RunFrames(20);
            Assert.Equal("27", hall.money.txt.text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void UnservedCustomerLeavesAngryAndTheSeatFreesUp()
        {
            SavedPlate("chaodan", 0, 1, 2);
            var hall = Open(wait: 2);
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) == "chaodan", 200));
            var customer = Seated(hall, 1).gameObject;
            var card = Card(hall, 1).gameObject;

            Assert.True(EngineHost.RunUntil(() => !card.activeSelf, 100));
            Assert.True(EngineHost.RunUntil(() => customer == null, 200));
            Assert.Equal(2, PlayerPrefs.GetInt("product-chaodan"));
            Assert.Null(Coin(1));

            Assert.True(EngineHost.RunUntil(() => Seated(hall, 1) != null && Seated(hall, 1).MatchFood("chaodan"), 200));
            Assert.Equal("chaodan", Ordered(hall, 1));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void DishTheMoneyCannotBuyStaysLockedAndNothingIsCooked()
        {
            var hall = Open(money: 5);
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.chaodan.gameObject);
            EngineHost.RunFrames(30);

            Assert.True(hall.chaodan.lockMark.activeSelf);
            Assert.Equal("5", hall.money.txt.text);
            Assert.Equal(5, PlayerPrefs.GetInt("money"));
            Assert.Equal(0, PlayerPrefs.GetInt("product-chaodan"));
            Assert.False(PlayerPrefs.HasKey("VegName"));
            Assert.Equal(Restaurant, SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void LeavingTheKitchenBeforeTheDishIsDoneBringsNothingBack()
        {
            PlayerPrefs.SetInt("product-chaodan", 2);
            var hall = Open();
            var kitchen = KitchenScene();
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.chaodan.gameObject);
            Assert.True(EngineHost.RunUntil(() => kitchen.steps["CuttingBoardMainController"].finish != null, 300));

            GKitchen.Instance.GoToDiningRoom();
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Restaurant, 30));
            EngineHost.RunFrames(3);
            Assert.All(hall.areas, area => Assert.Equal(0, area.transform.childCount));
            Assert.False(PlayerPrefs.HasKey("VegName"));
            Assert.False(PlayerPrefs.HasKey("chaodan"));
            Assert.Equal(2, PlayerPrefs.GetInt("product-chaodan"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void CustomerWhoOrderedADishNotYetCookedIsServedItAfterTheKitchen()
        {
            PlayerPrefs.SetInt("product-chaodan", 2);
            var hall = Open();
            var kitchen = KitchenScene();
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) == "chaodan", 150));
            var customer = Seated(hall, 1);
            EngineHost.RunFrames(30);

            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.chaodan.gameObject);
            foreach (var step in new[] { "CuttingBoardMainController", "EggStirMainController", "StirFryController" })
            {
                Assert.True(EngineHost.RunUntil(() => kitchen.steps.ContainsKey(step) && kitchen.steps[step].finish != null, 300));
                kitchen.steps[step].finish();
            }
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Restaurant, 200));
            EngineHost.RunFrames(3);
            Assert.Equal("chaodan", Ordered(hall, 1));

            EngineHost.Drag(Piece(hall, "chaodan"), customer.gameObject);
            Assert.True(EngineHost.RunUntil(() => Coin(1) != null, 150));
            EngineHost.RunFrames(10);
            EngineHost.Click(Coin(1).gameObject);
            Assert.True(EngineHost.RunUntil(() => customer == null, 300));
            Assert.Equal(27, PlayerPrefs.GetInt("money"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ServingAreaRestoresASavedPlateWithoutItsEatenPieces()
        {
            SavedPlate("chaodan", 0, -1, 2);
            var hall = Open();
            var pieces = hall.areas[1].GetComponentsInChildren<PropAtrribute>();
            Assert.Equal(new[] { 0, 2 }, pieces.Select(p => p.ID));
            Assert.True(GlobalIns.matchList.Match("chaodan"));
        }

        [Fact]
        public void CoinLeftUntappedPaysOnceWhenItsTimeRunsOut()
        {
            var hall = Open(money: 20, coinLife: 1);
            int paid = 0;
            CoinsSpawnManager.Instance.SpawnCoinCallBack(0, () => paid++, new[] { "7" });
            EngineHost.RunFrames(150);
            Assert.Equal(1, paid);
            Assert.Equal("27", hall.money.txt.text);
            Assert.Equal(27, PlayerPrefs.GetInt("money"));
        }

        [Fact]
        public void CustomersWaitWhileTheRecipeBookIsOpenAndItOpensAgainOnceClosed()
        {
            SavedPlate("chaodan", 0, 1, 2);
            var hall = Open(wait: 2);
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) == "chaodan", 150));
            var customer = Seated(hall, 1).gameObject;

            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.RunFrames(150);
            Assert.Equal("chaodan", Ordered(hall, 1));

            hall.book.GetComponent<RecipeBook>().Close();
            Assert.False(hall.book.activeSelf);
            Assert.True(EngineHost.RunUntil(() => customer == null, 200));
            EngineHost.Click(hall.bookButton.gameObject);
            Assert.True(hall.book.activeSelf);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void CustomersTakeAsManySeatsAsThereAreDishKindsOnTheCounter()
        {
            SavedPlate("chaodan", 0, 1, 2);
            SavedPlate("quqi", 0);
            var hall = Open();
            EngineHost.RunFrames(30);
            Assert.Equal(new[] { true, false, false }, hall.seats.Select(s => s.childCount > 0));
            EngineHost.RunFrames(450);
            Assert.Equal(new[] { true, true, false }, hall.seats.Select(s => s.childCount > 0));
        }
    }
}
