/*
 * Tests the in-app purchase flows and the screens around them. These are the IAP bootstrap and
 * store service, the hold-to-confirm unlock-all screen, the version 2 shop with its parental gate,
 * and the thank-you letter that restores purchases, along with the bus cross-promotion show and
 * the tutorial tips and guide mask. Tests build their UI in code with Ui, Gate and the screen
 * builders, fill private fields by reflection through Set, then drive the UI with EngineHost
 * clicks, holds, key presses and frame runs. The constructor clears static shop state before each
 * test. FakeStore.CompleteNextPurchase decides whether the next purchase is approved; without it
 * purchases fail with PurchasingUnavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DraveTia.Event;
using Talmenix.BabyModule;
using Talmenix.Uno;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace Game.Tests
{
    public class ShopTests : GameTest
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this reset runs before every test.
        /// </summary>
        public ShopTests()
        {
            // Static shop state that EngineHost.Reset does not clear.
            SetStatic(typeof(IAPServiceManager), "initializeComplete", false);
            SetStatic(typeof(IAPServiceManager), "current", null);
            SetStatic(typeof(IAPCoinsWin), "configs", null);
            SetStatic(typeof(ThankYouLetter), "lt", null);
            SetStatic(typeof(UnoCfg), "_ins", null);
            // FakeStore, the game notifier's watchers, the NpcRule singleton and the bus show's
            // static callback are reset as well, since tests set each of them.
            FakeStore.Reset();
            GNotify.GAME.Purge();
            NpcRule.Instance = null;
            BusShowCtrl.OnMoveComplete = null;
        }

        // ---- scene building ----

        static void SetStatic(Type t, string field, object v) => t.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, v);
        /// <summary>
        /// Finds a public or non-public instance field by name. A misspelt name makes GetField
        /// return null and SetValue throw, so a builder fails at once.
        /// </summary>
        static void Set(object o, string field, object v) => o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, v);

        /// <summary>
        /// Same layout as the input tests: event system, camera 10 units back, overlay canvas
        /// returned as a transform.
        /// </summary>
        static Transform Scene()
        {
            new GameObject("EventSystem", typeof(EventSystem));
            new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" }.transform.position = new Vector3(0, 0, -10);
            return Canvas("Canvas").transform;
        }

        static GameObject Canvas(string name)
        {
            var c = new GameObject(name, typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
            c.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            return c;
        }

        /// <summary>
        /// Every element is an 80 by 80 RectTransform at the given anchored position. SetParent
        /// with false keeps that local layout instead of the world position.
        /// </summary>
        static GameObject Ui(string name, Transform parent, float x, float y, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent, false);
            ((RectTransform)go.transform).sizeDelta = new Vector2(80, 80);
            ((RectTransform)go.transform).anchoredPosition = new Vector2(x, y);
            foreach (var c in components) go.AddComponent(c);
            return go;
        }

        static T Ui<T>(string name, Transform parent, float x, float y) where T : Component
        {
            // A Button gets an Image before it, giving the GraphicRaycaster a graphic to hit when
            // the button is clicked.
            var go = Ui(name, parent, x, y, typeof(T) == typeof(Button) ? new[] { typeof(Image), typeof(Button) } : new[] { typeof(T) });
            return go.GetComponent<T>();
        }

        // The gate as its prefab holds it: question label, six toggle digits and the digit sprites.
        static ParentVerifier Gate(Transform parent, out Text question, out Toggle[] digits)
        {
            // Question label 150 above the centre. Six toggles sit 150 below it, at x -250 to 250
            // in steps of 100, each with its own number image. The number provider's sprites are
            // num0 to num9 from Resources.
            var root = Ui("verifier", parent, 0, 0);
            question = Ui<Text>("question", root.transform, 0, 150);
            Set(question.gameObject.AddComponent<PVTextQuestionDisplay>(), "label", question);
            var answers = Ui("answers", root.transform, 0, -150, typeof(PVSpriteNumberProvider));
            Set(answers.GetComponent<PVSpriteNumberProvider>(), "sprites", Enumerable.Range(0, 10).Select(i => Resources.Load<Sprite>("num" + i)).ToArray());
            digits = new Toggle[6];
            for (int i = 0; i < 6; i++)
            {
                var b = Ui("answer" + i, answers.transform, -250 + i * 100, 0, typeof(Image), typeof(Toggle));
                Set(b.AddComponent<PVToggleAnswerButton>(), "numberImg", Ui<Image>("num", b.transform, 0, 0));
                digits[i] = b.GetComponent<Toggle>();
            }
            // The verifier is added last and then pointed at the question and answer containers.
            var gate = root.AddComponent<ParentVerifier>();
            Set(gate, "questionContainer", question.transform);
            Set(gate, "answerContainer", answers.transform);
            return gate;
        }

        /// <summary>
        /// The digit a toggle currently shows.
        /// </summary>
        static int Digit(Toggle t) => t.GetComponent<PVToggleAnswerButton>().Value;

        static int[] Answer(Text question)
        {
            // Parses a question such as "7X8=": trimming '=' and splitting on 'X' gives 7 and 8.
            // The product 56 becomes the digits 5, 6, and 3X2= gives just 6.
            var f = question.text.TrimEnd('=').Split('X').Select(int.Parse).ToArray();
            return (f[0] * f[1]).ToString().Select(c => c - '0').ToArray();
        }

        // A parent reads the question and taps the digits in order.
        static void Tap(Toggle[] digits, IEnumerable<int> values)
        {
            var used = new List<Toggle>();
            foreach (var d in values)
            {
                // Each digit takes a toggle not yet used, so an answer like 4, 4 presses two
                // different buttons. First throws if no unused button shows the digit.
                var t = digits.First(x => Digit(x) == d && !used.Contains(x));
                used.Add(t);
                EngineHost.Click(t.gameObject);
            }
        }

        /// <summary>
        /// Presses the first toggle whose digit is not part of the answer.
        /// </summary>
        static void TapWrong(Toggle[] digits, Text question) => EngineHost.Click(digits.First(t => !Answer(question).Contains(Digit(t))).gameObject);

        // The bootstrap as the first scene holds it; this build has no IAP channel (HasIAP is false), so the
        // Unity store service is put in place the way Init does it on an IAP channel.
        static KitchenIAPUnity StoreOn()
        {
            // The bootstrap runs first, then the store service replaces Current through reflection
            // and is initialized.
            new GameObject("IAP").AddComponent<IAPBoostrap>();
            var store = new KitchenIAPUnity();
            typeof(IAPServiceManager).GetProperty("Current").SetValue(null, store);
            store.Initialize();
            return store;
        }

        static void DomesticChannel()
        {
            // Registers a config text for UnoCfg and drops its cached instance, so the next read
            // loads this channel.
            EngineHost.RegisterResource("UnoCfg", new TextAsset("[App]\nChannel=A029\n"));
            SetStatic(typeof(UnoCfg), "_ins", null);
        }

        static List<object> Notices(string message)
        {
            var list = new List<object>();
            // Records each notice's data, or its sender when data is null.
            GNotify.GAME.Watch(message, (Notifier.Args a) => list.Add(a.data ?? a.sender));
            return list;
        }

        /// <summary>
        /// True if any playing AudioSource has a clip whose name ends with the given voice suffix.
        /// </summary>
        static bool Playing(string voice) => UnityEngine.Object.FindObjectsOfType<AudioSource>().Any(s => s.isPlaying && s.clip != null && s.clip.name.EndsWith(voice));

        /// <summary>
        /// Presses at the target's screen point, keeps the pointer down for the given frames,
        /// releases, then steps once so the release is handled. The tests show 60 frames fall short
        /// of a confirm while 95 complete it.
        /// </summary>
        static void Hold(GameObject target, int frames)
        {
            EngineHost.SetMousePosition(EngineHost.ScreenPointOf(target));
            EngineHost.MouseDown();
            EngineHost.RunFrames(frames);
            EngineHost.MouseUp();
            EngineHost.Step();
        }

        // ---- IAP service and bootstrap ----

        [Fact]
        public void BootstrapWithoutIapChannelLeavesNoStoreAndEveryEntranceRemovesItself()
        {
            // Without an IAP channel, the bootstrap reports initialization complete yet leaves
            // Current null.
            var canvas = Scene();
            new GameObject("IAP").AddComponent<IAPBoostrap>();
            Assert.True(IAPServiceManager.InitializeComplete);
            Assert.Null(IAPServiceManager.Current);

            // The first guide step is marked done before the entrances are created.
            PlayerPrefs.SetInt(Guild.FirstVeg.ToString(), 1);
            var entrance = Ui("unlock_entrance", canvas, 0, 0, typeof(Text), typeof(IAPEntrance));
            var letterEntrance = Ui("tyletter_entrance", canvas, 100, 0, typeof(ThankYouLetterEntrance));
            var recovery = new GameObject("recovery").AddComponent<IAPRecovery>();
            // Within 90 frames both entrances destroy themselves and no letter background process
            // exists, while the recovery object stays.
            EngineHost.RunFrames(90);

            Assert.True(entrance == null && letterEntrance == null);
            Assert.Null(UnityEngine.Object.FindObjectOfType<ThankYouLetterBackgroundProcess>());
            Assert.True(recovery != null);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void UnityStoreFailsAnUnpaidPurchaseAndRestore()
        {
            // The store knows a price only for unlock_all; coins0 gets none.
            var store = StoreOn();
            var messages = new List<string>();
            var results = new List<string>();
            var restores = new List<bool>();
            store.OnMessage += messages.Add;
            store.PurchaseSuccess += id => results.Add("ok " + id);
            store.PurchaseFailed += id => results.Add("failed " + id);
            store.RestoreStatus += restores.Add;
            var notices = Notices("iap_success");

            Assert.True(store.Initialized);
            Assert.Equal("$0.99", store.GetPrice("unlock_all"));
            Assert.Null(store.GetPrice("coins0"));

            // With no approval queued, the purchase fails with PurchasingUnavailable and the
            // restore reports false. Recovery adds nothing, so no success notice is sent and
            // nothing counts as owned.
            store.Purchase("unlock_all");
            store.Restore();
            store.CheckRecovery();
            Assert.Equal(new[] { "failed unlock_all" }, results);
            Assert.Equal(new[] { false }, restores);
            Assert.Equal(new[] { "Purchase failed: PurchasingUnavailable", "Restore failed" }, messages);
            Assert.Empty(notices);
            Assert.False(store.HasProduct("unlock_all"));
            Assert.False(IAPServiceManager.V1IAPUnlocked);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void StoreApprovalSurvivesTheRetryTimerAndRecoveryResendsIt()
        {
            // The approval is queued before Purchase so the store completes it.
            var store = StoreOn();
            var notices = Notices("iap_success");
            FakeStore.CompleteNextPurchase("unlock_all");
            store.Purchase("unlock_all");

            // The 15 s init retry timer is stopped by a successful init: no second store that forgets the receipt.
            EngineHost.RunFrames(30 * 20);
            Assert.True(store.HasProduct("unlock_all"));

            // The recovery sends the owned product again, so the notices read unlock_all twice.
            // The recovery object then destroys itself.
            var recovery = new GameObject("recovery").AddComponent<IAPRecovery>();
            EngineHost.RunFrames(3);
            Assert.Equal(new object[] { "unlock_all", "unlock_all" }, notices);
            Assert.True(recovery == null);
            Assert.Empty(EngineHost.Errors);
        }

        // ---- unlock all, version 1 ----

        // The unlock-all screen as its prefab holds it: detail window, hold-to-confirm window (its button's EventTrigger
        // entries: pointer down and up to OnFingerDown and OnFingerUp), info line.
        static IAPController UnlockScreen(Transform canvas)
        {
            // The root stays inactive while fields are wired, so its components' Awake and
            // OnEnable run only after activation, with every reference set.
            var root = Ui("iap_canvas", canvas, 0, 0);
            root.SetActive(false);
            var ctrl = root.AddComponent<IAPController>();
            var detail = ctrl.detailWin = Ui("detail", root.transform, 0, 0).AddComponent<IAPDetailWin>();
            detail.buyButton = Ui<Button>("buy", detail.transform, -100, -150);
            detail.restoreButton = Ui<Button>("restore", detail.transform, 100, -150);
            detail.bigBuyButton = Ui<Button>("big_buy", detail.transform, 0, -250);
            detail.price = Ui<Text>("price", detail.transform, 0, 150);
            var confirm = ctrl.confirmWin = Ui("confirm", root.transform, 0, 0).AddComponent<IAPConfirmWin>();
            confirm.gameObject.SetActive(false);
            confirm.label = Ui<Text>("label", confirm.transform, 0, 150);
            confirm.confirmButton = Ui<Button>("hold", confirm.transform, 0, -150);
            // The hold button's Image is assigned as its image.
            confirm.confirmButton.image = confirm.confirmButton.GetComponent<Image>();
            var hold = confirm.confirmButton.gameObject.AddComponent<EventTrigger>();
            // Pointer down and pointer up on the hold button call OnFingerDown and OnFingerUp
            // through persistent EventTrigger listeners.
            foreach (var (id, call) in new[] { (EventTriggerType.PointerDown, (UnityAction)confirm.OnFingerDown), (EventTriggerType.PointerUp, confirm.OnFingerUp) })
            {
                var entry = new EventTrigger.Entry { eventID = id };
                EngineHost.AddPersistentListener(entry.callback, call);
                hold.triggers.Add(entry);
            }
            var info = Ui<Text>("info", root.transform, 0, 300);
            ctrl.info = info.gameObject.AddComponent<IAPInfo>();
            root.SetActive(true);
            return ctrl;
        }

        [Fact]
        public void UnlockAllScreenBuysOnlyAfterAFullHoldAndAnApprovedPayment()
        {
            var canvas = Scene();
            var store = StoreOn();
            var ctrl = UnlockScreen(canvas);
            var (detail, confirm, info) = (ctrl.detailWin, ctrl.confirmWin, ctrl.info.GetComponent<Text>());
            EngineHost.RunFrames(20);

            // The detail window shows the $0.99 price with only the big buy button; buy and
            // restore stay hidden.
            Assert.True(detail.IsOpen);
            Assert.Equal("$0.99", detail.price.text);
            Assert.False(detail.buyButton.gameObject.activeSelf || detail.restoreButton.gameObject.activeSelf);
            // The big buy button swaps the detail window for the hold-to-confirm window.
            EngineHost.Click(detail.bigBuyButton.gameObject);
            EngineHost.RunFrames(20);
            Assert.True(confirm.IsOpen && confirm.gameObject.activeSelf && !detail.gameObject.activeSelf);

            // A 60-frame hold does nothing. A 95-frame hold sends the purchase; with no approval
            // it fails, and the button is re-enabled with its label reset.
            Hold(confirm.confirmButton.gameObject, 60);
            Assert.True(string.IsNullOrEmpty(info.text));
            Hold(confirm.confirmButton.gameObject, 95);
            Assert.Equal("Purchase failed: PurchasingUnavailable", info.text);
            Assert.True(confirm.confirmButton.enabled);
            Assert.Equal("Hold to confirm", confirm.label.text);
            Assert.False(store.HasProduct("unlock_all"));

            // With an approval queued the same hold succeeds, the product is owned and the confirm
            // window closes. The whole screen destroys itself within 100 frames.
            FakeStore.CompleteNextPurchase("unlock_all");
            Hold(confirm.confirmButton.gameObject, 95);
            Assert.Equal("Purchase successful", info.text);
            Assert.True(store.HasProduct("unlock_all"));
            Assert.False(confirm.IsOpen);
            EngineHost.RunFrames(100);
            Assert.True(ctrl == null);
            Assert.Empty(EngineHost.Errors);
        }

        // ---- shop, version 2 ----

        static void ShopCanvas(GameObject root)
        {
            // Builder for the iap_canvas_v2 prefab: a sorted overlay canvas with the shop
            // controller. Every window starts inactive, and each private field is set by
            // reflection.
            root.AddComponent<RectTransform>();
            root.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            root.GetComponent<Canvas>().sortingOrder = 10;
            root.AddComponent<GraphicRaycaster>();
            var ctrl = root.AddComponent<IAPControllerV2>();
            GameObject Win(string name) { var w = Ui(name, root.transform, 0, 0); w.SetActive(false); return w; }

            var cat = Win("category").AddComponent<IAPCategorySelectWin>();
            var coins = Win("coins").AddComponent<IAPCoinsWin>();
            var recipe = Win("recipe").AddComponent<IAPRecipeWin>();
            var verify = Win("verify").AddComponent<IAPVerifyWin>();
            var info = Win("info").AddComponent<IAPInfoWin>();
            Set(cat, "title", Ui<Text>("title", cat.transform, 0, 250));
            Set(cat, "coinBtn", Ui<Button>("coins_btn", cat.transform, -150, 0));
            Set(cat, "recipeBtn", Ui<Button>("recipe_btn", cat.transform, 150, 0));
            Set(cat, "coinWin", coins);
            Set(cat, "recipeWin", recipe);
            Set(coins, "title", Ui<Text>("title", coins.transform, 0, 250));
            // Three coin groups 300 apart, each with an amount label and a buy button. The price
            // text ignores raycasts so clicks reach the button under it.
            var groups = new Transform[3];
            for (int i = 0; i < 3; i++)
            {
                groups[i] = Ui("group" + i, coins.transform, -300 + i * 300, 0).transform;
                Ui<Text>("num_txt", groups[i], 0, 100);
                Ui<Text>("price", Ui<Button>("buy_btn", groups[i], 0, -100).transform, 0, 0).raycastTarget = false;
            }
            Set(coins, "groups", groups);
            Set(recipe, "title", Ui<Text>("title", recipe.transform, 0, 250));
            Set(recipe, "desc", Ui<Text>("desc", recipe.transform, 0, 150));
            Set(recipe, "price", Ui<Text>("price", recipe.transform, 0, 50));
            // The apl and non_apl frames each get a buy and a restore button, stored in aplFrame
            // and nonAplFrame.
            foreach (var frame in new[] { "apl", "non_apl" })
            {
                var f = Ui(frame, recipe.transform, 0, -150);
                Ui<Text>("label", Ui<Button>("buy_btn", f.transform, -100, 0).transform, 0, 0).raycastTarget = false;
                Ui<Text>("label", Ui<Button>("restore_btn", f.transform, 100, 0).transform, 0, 0).raycastTarget = false;
                Set(recipe, frame == "apl" ? "aplFrame" : "nonAplFrame", f.transform);
            }
            Set(recipe, "infoWin", info);
            Set(verify, "title", Ui<Text>("title", verify.transform, 0, 300));
            Set(verify, "subTitle", Ui<Text>("sub", verify.transform, 0, 250));
            // The verify window gets a full parental gate; its question and digits are found later
            // by name.
            verify.verifier = Gate(verify.transform, out _, out _);
            Set(info, "label", Ui<Text>("label", info.transform, 0, 0));
            ctrl.firstWin = cat;
            ctrl.verifyWin = verify;
            ctrl.infoWin = info;
        }

        [Fact]
        public void ShopV2ChoosesCoinsThroughTheParentalGateAndClosesWhenNoWindowIsLeft()
        {
            var canvas = Scene();
            // The entrance loads the shop from this registered builder.
            EngineHost.RegisterPrefab("iap_canvas_v2", ShopCanvas);
            var entrance = Ui<Button>("shop_entrance", canvas, 500, 300);
            entrance.gameObject.AddComponent<IAPEntranceV2>();
            var notices = Notices("iap_success");
            EngineHost.Step();

            // Two quick clicks still give exactly one shop; Single throws otherwise.
            EngineHost.Click(entrance.gameObject);
            EngineHost.Click(entrance.gameObject);
            var shop = UnityEngine.Object.FindObjectsOfType<IAPControllerV2>().Single();
            var cat = shop.GetComponentInChildren<IAPCategorySelectWin>();
            EngineHost.RunFrames(20);
            Assert.True(cat.IsOpen);
            Assert.Equal("Shop", cat.transform.Find("title").GetComponent<Text>().text);

            EngineHost.Click(cat.transform.Find("coins_btn").gameObject);
            EngineHost.RunFrames(30);
            var coins = shop.GetComponentInChildren<IAPCoinsWin>();
            Assert.True(coins.IsOpen && !cat.gameObject.activeSelf);
            // Amounts read 100, 500, 1200. The buy button's path carries its product id, and with
            // no store its price reads Unavailable.
            Assert.Equal(new[] { "100", "500", "1200" }, coins.GetComponentsInChildren<Text>().Where(t => t.name == "num_txt").Select(t => t.text));
            Assert.Equal("Unavailable", coins.transform.Find("group1/buy_btn:coins1/price").GetComponent<Text>().text);

            // A coin purchase first swaps the coins window for the parents-only gate.
            EngineHost.Click(coins.transform.Find("group1/buy_btn:coins1").gameObject);
            EngineHost.RunFrames(30);
            var verify = shop.verifyWin;
            var question = verify.GetComponentsInChildren<Text>().First(t => t.name == "question");
            var digits = verify.GetComponentsInChildren<Toggle>();
            Assert.True(verify.IsOpen && !coins.gameObject.activeSelf);
            Assert.Equal("Parents only", verify.transform.Find("title").GetComponent<Text>().text);

            // The right answer closes the gate and shows Purchasing..., with no success notice
            // sent.
            Tap(digits, Answer(question));
            EngineHost.RunFrames(30);
            Assert.True(!verify.IsOpen && shop.infoWin.IsOpen);
            Assert.Equal("Purchasing...", shop.infoWin.GetComponentInChildren<Text>().text);
            Assert.Empty(notices);

            // Closing the info window leaves no window open, and the shop destroys itself within
            // 40 frames. The entrance then opens a fresh single shop.
            shop.infoWin.Close();
            EngineHost.RunFrames(40);
            Assert.True(shop == null);
            EngineHost.Click(entrance.gameObject);
            Assert.Single(UnityEngine.Object.FindObjectsOfType<IAPControllerV2>());
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ShopV2RecipeWindowPricesMoreRecipeSelectsRecipeAndRestoreOnlyShowsRestoring()
        {
            Scene();
            EngineHost.RegisterPrefab("iap_canvas_v2", ShopCanvas);
            // Instantiates the registered prefab directly, without an entrance.
            var shop = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("iap_canvas_v2")).GetComponent<IAPControllerV2>();
            EngineHost.RunFrames(20);
            EngineHost.Click(shop.transform.Find("category/recipe_btn").gameObject);
            EngineHost.RunFrames(30);
            var recipe = shop.GetComponentInChildren<IAPRecipeWin>();
            // Only the non_apl frame is shown. The description asks for 4 recipes and the price
            // reads Unavailable.
            Assert.True(recipe.transform.Find("non_apl").gameObject.activeSelf && !recipe.transform.Find("apl").gameObject.activeSelf);
            Assert.Equal("Unlock <color=#ff0000>4</color> new recipes", recipe.transform.Find("desc").GetComponent<Text>().text);
            Assert.Equal("Unavailable", recipe.transform.Find("price").GetComponent<Text>().text);

            // Restore goes straight to the info window reading Restoring..., with no parental
            // gate.
            EngineHost.Click(recipe.transform.Find("non_apl/restore_btn").gameObject);
            EngineHost.RunFrames(30);
            Assert.True(!recipe.IsOpen && shop.infoWin.IsOpen && !shop.verifyWin.IsOpen);
            Assert.Equal("Restoring...", shop.infoWin.GetComponentInChildren<Text>().text);
            Assert.Empty(EngineHost.Errors);
        }

        // ---- parental gate ----

        [Fact]
        public void ParentalGatePassesOnlyTheRightDigitsAndAsksAgainAfterAWrongOne()
        {
            var gate = Gate(Scene(), out var question, out var digits);
            int passed = 0, failed = 0;
            gate.Success += (s, e) => passed++;
            gate.Failed += (s, e) => failed++;
            EngineHost.Step();

            string first = question.text;
            int wrong = 0;
            // Wrong digits are tapped until the question changes, at most 20 times. Each tap
            // counts as one failure and none as a pass.
            do { TapWrong(digits, question); wrong++; } while (question.text == first && wrong < 20);
            Assert.NotEqual(first, question.text);
            Assert.Equal((0, wrong), (passed, failed));
            // After a wrong answer every toggle is off and can be pressed again.
            Assert.All(digits, t => Assert.True(!t.isOn && t.interactable));

            Tap(digits, Answer(question));
            Assert.Equal((1, wrong), (passed, failed));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void GateQuestionsAreSingleDigitProductsWithEachAnswerDigitOnOneButton()
        {
            var gate = Gate(Scene(), out var question, out var digits);
            EngineHost.Step();
            // Each of 300 fresh questions must use factors 0 to 9.
            for (int i = 0; i < 300; i++)
            {
                gate.StartVerify();
                var f = question.text.TrimEnd('=').Split('X').Select(int.Parse).ToArray();
                Assert.True(f.All(x => x >= 0 && x <= 9), question.text);
                var answer = Answer(question);
                var shown = digits.Select(Digit).ToList();
                // The number of buttons showing an answer digit equals the answer's length, so
                // each answer digit sits on its own button.
                Assert.Equal(answer.Length, shown.Count(answer.Contains));
                // Repeats among the six buttons match repeats in the answer. For answer 4, 4 with
                // one repeated button: 6 = 5 + 2 - 1.
                Assert.Equal(shown.Count, shown.Distinct().Count() + answer.Length - answer.Distinct().Count());
            }
            Assert.Empty(EngineHost.Errors);
        }

        // ---- thank-you letter and restore ----

        static ThankYouLetter Letter(Transform canvas, GameObject entrance, out Text content, out Button ok, out Text info)
        {
            // Built under an inactive root like the unlock screen. The overlay, window, texts and
            // OK button go into private fields, and the OK click calls OkButtonClick.
            var root = Ui("thank_you_letter", canvas, 0, 0);
            root.SetActive(false);
            var letter = root.AddComponent<ThankYouLetter>();
            Set(letter, "overlay", Ui("overlay", root.transform, 0, 0));
            var win = Ui("win", root.transform, 0, 0);
            Set(letter, "win", win);
            Set(letter, "title", Ui<Text>("title", win.transform, 0, 250));
            Set(letter, "content", content = Ui<Text>("content", win.transform, 0, 100));
            Set(letter, "okButton", ok = Ui<Button>("ok", win.transform, 0, -250));
            Ui<Text>("label", ok.transform, 0, 0).raycastTarget = false;
            ok.onClick.AddListener(letter.OkButtonClick);
            // The verify window holds a full parental gate plus an untouchable overlay, and the
            // info window a text plus an overlay; both start inactive.
            var verify = Ui("verify", root.transform, 0, 0).AddComponent<ThankYouLetterVerifyWin>();
            verify.gameObject.SetActive(false);
            Set(verify, "title", Ui<Text>("title", verify.transform, 0, 300));
            Set(verify, "subTitle", Ui<Text>("sub", verify.transform, 0, 250));
            Set(verify, "untouchableOverlay", Ui("block", verify.transform, 0, 0));
            verify.verifier = Gate(verify.transform, out _, out _);
            Set(letter, "verifyWin", verify);
            var infoWin = Ui("info", root.transform, 0, 0).AddComponent<ThankYouLetterInfoWin>();
            infoWin.gameObject.SetActive(false);
            Set(infoWin, "infoText", info = Ui<Text>("text", infoWin.transform, 0, 0));
            Set(infoWin, "untouchableOverlay", Ui("block", infoWin.transform, 0, 0));
            Set(letter, "infoWin", infoWin);
            root.SetActive(true);
            // The entrance is the object the letter hides on opening and brings back on closing.
            letter.entrance = entrance;
            return letter;
        }

        static NpcRule Npcs()
        {
            var go = new GameObject("NpcRule");
            go.SetActive(false);
            // The object is inactive, so NpcRule's Awake does not run; the test only reads its
            // pause flag through the set Instance.
            return NpcRule.Instance = go.AddComponent<NpcRule>();
        }

        [Fact]
        public void LetterAsksParentsThenRestoresAndFailsUnpaidThenFliesBackToItsEntrance()
        {
            // Chinese system language and the domestic channel config select the gated letter
            // flow.
            EngineHost.SetSystemLanguage(SystemLanguage.Chinese);
            DomesticChannel();
            var canvas = Scene();
            StoreOn();
            var npcs = Npcs();
            var entrance = Ui("tyletter_entrance", canvas, 500, 300, typeof(Animator));
            var letter = Letter(canvas, entrance, out var content, out var ok, out var info);
            letter.Open(true);
            var label = ok.GetComponentInChildren<Text>();
            // Opening hides the entrance, pauses the NPCs, shows the Chinese texts and plays voice
            // 1019.
            Assert.True(letter.IsOpen && !entrance.activeSelf && npcs.ispause);
            Assert.Equal("验证", label.text);
            Assert.StartsWith("感谢您的支持", content.text);
            Assert.True(Playing("1019"));
            EngineHost.RunFrames(20);

            // The OK button opens the parental gate. The right answer closes it and switches the
            // label and content to the restore step.
            EngineHost.Click(ok.gameObject);
            EngineHost.RunFrames(20);
            var verify = letter.GetComponentInChildren<ThankYouLetterVerifyWin>();
            Assert.True(verify.IsOpen);
            var question = verify.GetComponentsInChildren<Text>().First(t => t.name == "question");
            Tap(verify.GetComponentsInChildren<Toggle>(), Answer(question));
            EngineHost.RunFrames(20);
            Assert.False(verify.IsOpen);
            Assert.Equal("恢复购买", label.text);
            Assert.Equal("点击恢复购买，找回您的菜谱。", content.text);

            // Restore with nothing bought fails, and IAP_UNLOCK_ALL stays 0.
            EngineHost.Click(ok.gameObject);
            Assert.Equal("恢复失败", info.text);
            Assert.Equal(0, PlayerPrefs.GetInt("IAP_UNLOCK_ALL"));

            // Within 60 frames of closing, the letter is destroyed and the entrance is back,
            // active and animated at scale 1. The NPCs are unpaused.
            letter.Close();
            EngineHost.RunFrames(60);
            Assert.True(letter == null);
            Assert.True(entrance.activeSelf && entrance.GetComponent<Animator>().enabled);
            Assert.Equal(1f, entrance.transform.localScale.x, 3);
            Assert.False(npcs.ispause);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void LetterSkipsTheGateAbroadAndTellsOfAFailedRestoreWithoutAStore()
        {
            // No language or channel is set here, so the label reads OK, no gate opens, and the
            // restore fails with the English message.
            var canvas = Scene();
            Npcs();
            var entrance = Ui("tyletter_entrance", canvas, 500, 300, typeof(Animator));
            var letter = Letter(canvas, entrance, out _, out var ok, out var info);
            letter.Open();
            Assert.Equal("OK", ok.GetComponentInChildren<Text>().text);
            EngineHost.RunFrames(20);
            EngineHost.Click(ok.gameObject);
            Assert.False(letter.GetComponentInChildren<ThankYouLetterVerifyWin>(true).IsOpen);
            Assert.Equal("Restore failed", info.text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void LetterInArabicShowsTheFailedRestoreShapedAfterTheRestoringNotice()
        {
            EngineHost.SetSystemLanguage(SystemLanguage.Arabic);
            var canvas = Scene();
            StoreOn();
            Npcs();
            var entrance = Ui("tyletter_entrance", canvas, 500, 300, typeof(Animator));
            var letter = Letter(canvas, entrance, out _, out var ok, out var info);
            letter.Open();
            EngineHost.RunFrames(20);
            EngineHost.Click(ok.gameObject);
            // The expected message is run through the same ArabicFixer shaping.
            Assert.Equal(ArabicSupport.ArabicFixer.Fix("فشلت الاستعادة"), info.text);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void PricedDishOpensOnlyAfterAnApprovedUnlockAllThroughTheLetterAndTheBookAndStaysOpen()
        {
            var hall = RestaurantTests.Open();
            // The unlock screen and the letter go on the recipe book's canvas.
            var canvas = hall.book.transform.parent;
            StoreOn();
            new GameObject("ThankYouLetterBackgroundProcess").AddComponent<ThankYouLetterBackgroundProcess>();
            // Builder for the book_of_unlock prefab with an overlay and a book image.
            EngineHost.RegisterPrefab("book_of_unlock", g =>
            {
                g.AddComponent<RectTransform>();
                g.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
                var bouar = g.AddComponent<BookOfUnlockAllRecipe>();
                Set(bouar, "overlay", Ui("overlay", g.transform, 0, 0, typeof(Image)));
                Set(bouar, "book", Ui("book", g.transform, 0, 0, typeof(Image)));
            });
            // Opens the book, reads the recipe's lock mark and closes it again.
            bool Locked()
            {
                EngineHost.Click(hall.bookButton.gameObject);
                bool locked = hall.recipe.lockMark.activeSelf;
                hall.book.GetComponent<RecipeBook>().Close();
                return locked;
            }
            Assert.True(Locked());

            // The first hold has no approval and fails, so the recipe stays locked. The approved
            // second hold buys unlock_all.
            var hold = UnlockScreen(canvas).confirmWin.confirmButton.gameObject;
            EngineHost.RunFrames(20);
            EngineHost.Click(canvas.Find("iap_canvas/detail/big_buy").gameObject);
            EngineHost.RunFrames(20);
            Hold(hold, 95);
            Assert.True(Locked());
            FakeStore.CompleteNextPurchase("unlock_all");
            Hold(hold, 95);

            var letter = Letter(canvas, Ui("tyletter_entrance", canvas, -500, -300, typeof(Animator)), out _, out var ok, out _);
            letter.Open();
            EngineHost.RunFrames(20);
            // After unlock_all is bought, OK plays voice 1020 and sets tyletter_hide. The book
            // then opens by itself, unlocked.
            EngineHost.Click(ok.gameObject);
            Assert.True(Playing("1020"));
            Assert.Equal(1, PlayerPrefs.GetInt("tyletter_hide"));
            Assert.True(EngineHost.RunUntil(() => hall.book.activeSelf, 300));
            Assert.False(hall.recipe.lockMark.activeSelf);
            // Clicking the recipe now cooks it with the money left at 20.
            EngineHost.Click(hall.recipe.gameObject);
            EngineHost.RunFrames(3);
            Assert.Equal("chaodan", PlayerPrefs.GetString("VegName"));
            Assert.Equal(20, PlayerPrefs.GetInt("money"));
            Assert.Empty(EngineHost.Errors);

            // The next start of the game: no store this time, the unlock read from the saved prefs.
            EngineHost.Reset();
            // The store set earlier stays in this static field, so it is cleared to start without
            // a store; the unlock must then come from saved prefs.
            SetStatic(typeof(IAPServiceManager), "current", null);
            hall = RestaurantTests.Open();
            Assert.False(Locked());
        }

        // ---- cross-promotion show ----

        [Fact]
        public void BusShowDrivesInPausesOtherSoundAndBringsTheRecommendationsBack()
        {
            var canvas = Scene();
            var car = Ui("bus_car", canvas, -400, -250, typeof(Animator), typeof(BusCarAnimation)).GetComponent<Animator>();
            var recommend = Ui("推荐", canvas, 0, 0).AddComponent<RecommendController>();
            var view = Ui("view", recommend.transform, 0, 0);
            Set(recommend, "view", view);
            var show = Ui("bus_show", canvas, 0, 0, typeof(Image)).AddComponent<BusShowCtrl>();
            // Three path points at x = -6, 0, 6 in world space.
            show.Points = new[] { -6f, 0f, 6f }.Select(x => Ui("point", canvas, 0, 0).transform).ToArray();
            for (int i = 0; i < 3; i++) show.Points[i].position = new Vector3(-6 + 6 * i, 0, 0);
            show.ComingObj = Ui("coming", show.transform, 0, 0);
            show.MovingObj = Ui("moving", show.transform, 0, 0, typeof(Animator));
            show.QiqiAudio = Ui("qiqi", show.transform, 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
            show.MiaomiaoAudio = Ui("miaomiao", show.transform, 0, 0, typeof(AudioSource)).GetComponent<AudioSource>();
            show.QiqiAudio.clip = Resources.Load<AudioClip>("Audios/qiqi");
            show.MiaomiaoAudio.clip = Resources.Load<AudioClip>("Audios/miaomiao");
            show.StandPostion = Ui("stand", show.transform, 0, 0).transform;
            show.DelayTime = 1f;
            show.QiqiSpeaking = 1.5f;
            show.MiaoSpeaking = 2.5f;
            show.MoveTime = 2f;
            int completed = 0;
            // The static completion callback counts arrivals.
            BusShowCtrl.OnMoveComplete = () => completed++;
            EngineHost.Step();

            // Starting the show sets the car animator to max and hides the recommendations view.
            // It plays the welcome clip and starts the first voice at volume 0.
            show.PlayComingAnim();
            Assert.True(car.GetCurrentAnimatorStateInfo(0).IsName("max"));
            Assert.False(view.activeSelf);
            Assert.Equal("bus_welcome", show.GetComponent<AudioSource>().clip.name);
            Assert.Equal(0f, show.QiqiAudio.volume);
            // The coming object shows first; after another 45 frames the moving object replaces
            // it, with the first voice playing at full volume.
            EngineHost.RunFrames(20);
            Assert.True(show.ComingObj.activeSelf && !show.MovingObj.activeSelf);
            EngineHost.RunFrames(45);
            Assert.True(show.MovingObj.activeSelf && !show.ComingObj.activeSelf);
            Assert.True(show.QiqiAudio.isPlaying && show.QiqiAudio.volume == 1f);

            // On arrival at the last point the callback fires once and the moving object hides.
            // The car turns to speaking and the view returns.
            Assert.True(EngineHost.RunUntil(() => completed == 1, 200));
            Assert.True((show.Points[2].position - show.MovingObj.transform.position).magnitude < 0.01f);
            Assert.False(show.MovingObj.activeSelf);
            Assert.True(car.GetCurrentAnimatorStateInfo(0).IsName("speaking"));
            Assert.True(view.activeSelf);
            // The show's Image is gone a frame later, and the show itself within 305 more frames.
            EngineHost.Step();
            Assert.True(show.GetComponent<Image>() == null);
            EngineHost.RunFrames(30 * 10 + 5);
            Assert.True(show == null);
            Assert.Empty(EngineHost.Errors);
        }

        // ---- tutorial tips and guide mask ----

        static GameObject GuideMask(Transform canvas)
        {
            // The guide root holds an inactive Mask image with a ring child. Both guide components
            // go on the root, and the Mask is returned.
            var root = Ui("guide_mask", canvas, 0, 0);
            var mask = Ui("Mask", root.transform, 0, 0, typeof(Image));
            Ui("ring", mask.transform, 0, 0, typeof(Image));
            mask.SetActive(false);
            root.AddComponent<ControlMaskDiving>();
            root.AddComponent<UMaskControl>();
            return mask;
        }

        [Fact]
        public void KeyTShowsTheBookGuideHandAndMaskAndLeavingTheGuideHidesThem()
        {
            var canvas = Scene();
            var mask = GuideMask(canvas);
            var hand = Ui("hand", canvas, 0, 0);
            var tips = new GameObject("Tips").AddComponent<Tips>();
            tips.UhandGuild = hand.transform;
            var book = (RectTransform)Ui("book_button", canvas, -80, 60).transform;
            // The book button is anchored to the bottom-right corner.
            book.anchorMin = book.anchorMax = new Vector2(1, 0);
            var control = new GameObject("TipsControl").AddComponent<TipsControl>();
            control.BookMask = book;
            control.DishesBookTip = new GameObject("book_tip").transform;
            control.DishesBookTip.position = new Vector3(2, -1, 0);
            EngineHost.Step();

            // T is held for one frame only.
            EngineHost.SetKey(KeyCode.T, true);
            EngineHost.Step();
            EngineHost.SetKey(KeyCode.T, false);
            var maskRect = (RectTransform)mask.transform.parent;
            // The mask shows at the book button's anchors and position, while the hand stays
            // hidden for now.
            Assert.True(mask.activeSelf && !hand.activeSelf);
            Assert.Equal(book.anchorMin, maskRect.anchorMin);
            Assert.Equal(book.anchoredPosition, maskRect.anchoredPosition);
            // After 15 frames the hand appears and then moves to smaller z.
            EngineHost.RunFrames(15);
            Assert.True(hand.activeSelf);
            var at = hand.transform.position;
            EngineHost.RunFrames(10);
            Assert.True(hand.transform.position.z < at.z);

            // Leaving the book guide hides hand and mask, stops the hand and leaves the mask image
            // at alpha 0.6.
            control.ExitUiBookGuild();
            at = hand.transform.position;
            EngineHost.RunFrames(10);
            Assert.True(!hand.activeSelf && !mask.activeSelf);
            Assert.Equal(at, hand.transform.position);
            Assert.Equal(0.6f, mask.GetComponent<Image>().color.a, 3);

            // Pointing at the origin with scale 0.5 shows the mask centred at that scale.
            control.GuildVegIcon(Vector3.zero, 0.5f);
            Assert.True(mask.activeSelf);
            Assert.True(maskRect.anchoredPosition.magnitude < 0.01f);
            Assert.Equal(0.5f, mask.transform.localScale.x);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void GuideFlagsAreOneShotAndAPartlyFinishedGuideStartsOver()
        {
            var tips = new GameObject("TipsControl").AddComponent<TipsControl>();
            // The guide runs until SetIsGuild; EndGuild then saves FirstVeg as -1.
            Assert.True(tips.IsGuild());
            tips.SetIsGuild();
            Assert.False(tips.IsGuild());
            tips.EndGuild();
            Assert.Equal(-1, PlayerPrefs.GetInt("FirstVeg"));
            Assert.False(tips.IsGuild());

            // Each of these three flags answers true once and false afterwards.
            Assert.Equal(new[] { true, false }, new[] { tips.RecipeGuild(), tips.RecipeGuild() });
            Assert.Equal(new[] { true, false }, new[] { tips.IsEndFinalGuild(), tips.IsEndFinalGuild() });
            Assert.Equal(new[] { true, false }, new[] { tips.IsCookiesGuild(), tips.IsCookiesGuild() });

            // With only some flags set, none of the end checks pass. Afterwards FirstVeg and
            // Recipe are deleted and IsGuild is true again.
            Assert.False(tips.IsEndGuild() || tips.IsEndAllGuideReadOnly());
            Assert.False(tips.IsEndAllGuild());
            Assert.True(!PlayerPrefs.HasKey("FirstVeg") && !PlayerPrefs.HasKey("Recipe") && tips.IsGuild());

            // With all three steps marked, every end check passes.
            tips.SetIsGuild();
            tips.RecipeGuild();
            tips.SetEndGudie();
            Assert.True(tips.IsEndGuild() && tips.IsEndAllGuideReadOnly() && tips.IsEndAllGuild());

            // Once the guide has ended, GuildVegIcon leaves the mask hidden.
            var mask = GuideMask(Scene());
            tips.GuildVegIcon(Vector3.zero, 1f);
            Assert.False(mask.activeSelf);
        }
    }
}
