/*
 * Drives the restaurant and kitchen scenes end to end through EngineHost. It covers unlocking a
 * dish in the recipe book, cooking it step by step, and customers who sit, order, refuse the wrong
 * dish, eat and pay in coins that roll up the counter. It also covers plates restored from saved
 * prefs. State passes between the scenes, and between test setup and game code, through
 * PlayerPrefs keys: money, product-<dish>, VegName, and <dish><index> for each piece. Open
 * registers both scenes and loads the restaurant. Tests that cook call KitchenScene after Open,
 * registering the kitchen again with a built scene.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Hall = RestaurantScene.Hall;

namespace Game.Tests
{
    public class RestaurantTests : GameTest
    {
        const string Restaurant = "餐厅", Kitchen = "厨房";

        // The start's restaurant with the guide done, its recipe book offering chaodan for 10.
        internal static Hall Open(int money = 20, float wait = 40, float coinLife = 10)
        {
            // Each of the three guide keys is set to 1 before the scene loads. The saved money is
            // what the hall's counter shows at start, "20" by default.
            foreach (var key in new[] { Guild.Finsh, Guild.FirstVeg, Guild.Recipe }) PlayerPrefs.SetInt(key.ToString(), 1);
            PlayerPrefs.SetInt("money", money);
            var hall = new Hall();
            // The builder runs when the scene loads. It offers chaodan at price 10 and takes the
            // customer wait time and the coin life from the caller.
            EngineHost.RegisterScene(Restaurant, () => RestaurantScene.Build(hall, "chaodan", 10, wait, coinLife));
            EngineHost.RegisterScene(Kitchen, () => { });
            SceneManager.LoadScene(Restaurant);
            // Three frames let the scene's components start before the test reads the hall.
            EngineHost.RunFrames(3);
            return hall;
        }

        // A kitchen step that the test plays through: it records its start and finishes when told.
        sealed class Step : MonoBehaviour, CookingStageInterface
        {
            public bool isFinalStage { get; set; }
            /// <summary>
            /// -1 until StartStage runs; afterwards it holds the step index the kitchen passed.
            /// </summary>
            public int index = -1;
            public UnityEngine.Events.UnityAction finish;
            /// <summary>
            /// The kitchen's done callback is kept in finish, so a test sees a null finish until
            /// the stage starts and calls finish itself to end the stage.
            /// </summary>
            public void StartStage(DishesType type, int stepIndex, UnityEngine.Events.UnityAction done) { index = stepIndex; finish = done; }
            public void CleanUp() { finish = null; }
        }

        /// <summary>
        /// Its fields are filled only inside the kitchen scene builder, so they stay null until the
        /// kitchen scene loads.
        /// </summary>
        sealed class KitchenView { public Transform panel, wipe; public IconAttribute[] icons; public Dictionary<string, Step> steps; }

        // The start's kitchen with one stand-in step object a step id of chaodan.
        static KitchenView KitchenScene()
        {
            var view = new KitchenView();
            EngineHost.RegisterScene(Kitchen, () =>
            {
                // The step ids in the dictionary are chaodan's three steps. The kitchen's step
                // table is replaced so each id maps to a Step object under the test's control.
                var kitchen = global::KitchenScene.Build(3);
                (view.panel, view.wipe, view.icons) = (kitchen.panel, kitchen.wipe, kitchen.icons);
                view.steps = new[] { "CuttingBoardMainController", "EggStirMainController", "StirFryController" }
                    .ToDictionary(id => id, id => new GameObject(id).AddComponent<Step>());
                kitchen.steps.steps = view.steps.Select(p => new KitchenStepInfo { id = p.Key, go = p.Value.gameObject }).ToArray();
            });
            return view;
        }

        // A plate saved in a serving area: the dish and its pieces (-1 = eaten).
        static void SavedPlate(string dish, params int[] pieces)
        {
            // SavedPlate("chaodan", 0, -1, 2) writes chaodan = 0, chaodan0 = 0, chaodan1 = -1,
            // chaodan2 = 2. It also stores product-chaodan = 2, the same value a paid unlock
            // stores.
            PlayerPrefs.SetInt(dish, 0);
            for (int i = 0; i < pieces.Length; i++) PlayerPrefs.SetInt(dish + i, pieces[i]);
            PlayerPrefs.SetInt("product-" + dish, 2);
        }

        /// <summary>
        /// Null while no Npc sits under that seat.
        /// </summary>
        static Npc Seated(Hall hall, int seat) => hall.seats[seat].GetComponentInChildren<Npc>();

        /// <summary>
        /// The menu card is indexed by the seat number. The null-conditional gives null when the
        /// seat is empty.
        /// </summary>
        static SpriteAttribute Card(Hall hall, int seat) => Seated(hall, seat)?.GetComponent<NpcControl>().showMenu.spriteVeg[seat];

        static string Ordered(Hall hall, int seat)
        {
            var picture = Card(hall, seat)?._images[0];
            // Returns the sprite name after its last '/', for example "a/chaodan" gives "chaodan".
            // With no '/', LastIndexOf gives -1 and the whole name is kept. Null while the card
            // picture is hidden or has no sprite.
            return picture != null && picture.gameObject.activeSelf && picture.sprite != null ? picture.sprite.name.Substring(picture.sprite.name.LastIndexOf('/') + 1) : null;
        }

        /// <summary>
        /// Null before a coin spawns at that seat's spawn point and after it is collected.
        /// </summary>
        static Coins Coin(int seat) => CoinsSpawnManager.Instance.spawnPosition[seat].GetComponentInChildren<Coins>();

        /// <summary>
        /// Array.Find takes the first serving area whose first PropAtrribute has the dish's type;
        /// tests call this only for dishes on the counter.
        /// </summary>
        static GameObject Piece(Hall hall, string dish) =>
            Array.Find(hall.areas, a => a.GetComponentInChildren<PropAtrribute>()?.type.ToString() == dish).GetComponentInChildren<PropAtrribute>().gameObject;

        [Fact]
        public void RecipeBookUnlocksADishForItsPriceThenSendsItToTheKitchen()
        {
            var hall = Open(money: 20);
            Assert.Equal("20", hall.money.txt.text);

            // Opening the book shows the recipe with its lock mark because product-chaodan is
            // unset.
            EngineHost.Click(hall.bookButton.gameObject);
            Assert.True(hall.book.activeSelf);
            Assert.True(hall.recipe.lockMark.activeSelf);

            // Clicking a locked recipe with 20 money pays 10, saves 10 and unlocks it, but stays
            // in the restaurant.
            EngineHost.Click(hall.recipe.gameObject);
            EngineHost.RunFrames(30);
            Assert.False(hall.recipe.lockMark.activeSelf);
            Assert.Equal("10", hall.money.txt.text);
            Assert.Equal(10, PlayerPrefs.GetInt("money"));
            Assert.Equal(2, PlayerPrefs.GetInt("product-chaodan"));
            Assert.Equal(Restaurant, SceneManager.GetActiveScene().name);

            // Once unlocked, the same click sends the dish to the kitchen by saving VegName, and
            // charges nothing more.
            EngineHost.Click(hall.recipe.gameObject);
            EngineHost.RunFrames(3);
            Assert.Equal(Kitchen, SceneManager.GetActiveScene().name);
            Assert.Equal("chaodan", PlayerPrefs.GetString("VegName"));
            Assert.Equal(10, PlayerPrefs.GetInt("money"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void KitchenShowsEachStepOfTheDishAndSendsTheCookedPlateBackToItsServingArea()
        {
            // The dish is already unlocked, so the recipe click goes straight to the kitchen.
            PlayerPrefs.SetInt("product-chaodan", 2);
            var hall = Open();
            var kitchen = KitchenScene();
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.recipe.gameObject);
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Kitchen, 10));

            string[] order = { "CuttingBoardMainController", "EggStirMainController", "StirFryController" };
            // For each step, the panel must grow to full scale and the step's icon ring must show.
            // Earlier icons must be checked, and the step must not start before the panel is up.
            // After that the wipe is at full scale, the index matches and the test finishes the
            // step.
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
                step.finish();
            }
            // Finishing the last step returns to the restaurant.
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Restaurant, 200));
            EngineHost.RunFrames(3);

            // The cooked plate lands in the second serving area, none in the first. Its three
            // pieces are saved as 0, 1, 2; the default -9 would show a missing key.
            var plate = hall.areas[1].GetComponentInChildren<FoodList>();
            Assert.Equal(3, plate.GetComponentsInChildren<DragFood>().Length);
            Assert.Empty(hall.areas[0].GetComponentsInChildren<FoodList>());
            Assert.Equal(new[] { 0, 1, 2 }, new[] { 0, 1, 2 }.Select(i => PlayerPrefs.GetInt("chaodan" + i, -9)));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void CustomerWalksToASeatOrdersRefusesTheWrongDishAndEatsAndPaysForTheRightOne()
        {
            // Two dish kinds on the counter: chaodan with three pieces, quqi with one.
            SavedPlate("chaodan", 0, 1, 2);
            SavedPlate("quqi", 0);
            var hall = Open();
            Assert.True(EngineHost.RunUntil(() => Seated(hall, 0) != null, 30));
            var customer = Seated(hall, 0);
            Assert.Null(Ordered(hall, 0));
            // The card fills only once the customer has walked up to exactly Seat(0).
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 0) != null, 150));
            Assert.True((customer.transform.position - RestaurantScene.Seat(0)).magnitude < 0.01f);
            // other is whichever of the two dishes was not ordered.
            string wanted = Ordered(hall, 0), other = wanted == "chaodan" ? "quqi" : "chaodan";

            // A wrong dish dragged to the customer snaps back to where it was. The order stays the
            // same and the other dish's product value stays 2.
            var wrong = Piece(hall, other);
            Vector3 home = wrong.transform.position;
            EngineHost.Drag(wrong, customer.gameObject);
            EngineHost.RunFrames(20);
            Assert.Equal(home, wrong.transform.position);
            Assert.Equal(wanted, Ordered(hall, 0));
            Assert.Equal(2, PlayerPrefs.GetInt("product-" + other));

            // A second customer is let in while both dishes are on offer (with one dish left, one seat at a time).
            Assert.True(EngineHost.RunUntil(() => Seated(hall, 1) != null, 400));
            // The piece's ID names its saved key, wanted + ID.
            var right = Piece(hall, wanted);
            int id = right.GetComponent<PropAtrribute>().ID;
            EngineHost.Drag(right, customer.gameObject);
            EngineHost.RunFrames(10);
            // Unity's == reports true for a destroyed object: the right dish is eaten. The card
            // hides and the product value drops from 2 to 1.
            Assert.True(right == null);
            Assert.False(Card(hall, 0).gameObject.activeSelf);
            Assert.Equal(1, PlayerPrefs.GetInt("product-" + wanted));
            // Either a removed key or a stored -1 reads as -1 here, so the eaten piece is gone
            // from the saved plate.
            Assert.Equal(-1, PlayerPrefs.GetInt(wanted + id, -1));
            Assert.Equal(1, hall.eatPoints[0].transform.childCount);

            Assert.True(EngineHost.RunUntil(() => Coin(0) != null, 120));
            // The coin's price depends on the dish eaten: 7 for chaodan, 5 for quqi.
            Assert.Equal(wanted == "chaodan" ? 7 : 5, Coin(0).Price);
            // The book button does nothing while this coin waits to be collected.
            EngineHost.Click(hall.bookButton.gameObject);
            Assert.False(hall.book.activeSelf);

            // The second customer is served too. After the first coin is tapped and has flown, the
            // book still stays shut while the second coin waits. It opens only after both are
            // collected.
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) != null, 600));
            EngineHost.Drag(Piece(hall, Ordered(hall, 1)), Seated(hall, 1).gameObject);
            Assert.True(EngineHost.RunUntil(() => Coin(1) != null, 120));
            EngineHost.Click(Coin(0).gameObject);
            EngineHost.RunFrames(63);
            EngineHost.Click(hall.bookButton.gameObject);
            Assert.False(hall.book.activeSelf);
            EngineHost.Click(Coin(1).gameObject);
            EngineHost.RunFrames(63);
            EngineHost.Click(hall.bookButton.gameObject);
            Assert.True(hall.book.activeSelf);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TappedCoinFliesToTheCounterWhichRollsUpToTheNewSavedTotal()
        {
            var hall = Open(money: 20);
            int paid = 0;
            // Spawns a coin at seat 1 worth "7" whose callback counts payments.
            CoinsSpawnManager.Instance.SpawnCoinCallBack(1, () => paid++, new[] { "7" });
            var coin = Coin(1);
            EngineHost.RunFrames(10);

            // A single tap already leaves the coin's coins reference null. A second tap and 63
            // frames complete the payment exactly once.
            EngineHost.Click(coin.gameObject);
            Assert.True(coin.coins == null);
            EngineHost.Click(coin.gameObject);
            EngineHost.RunFrames(63);
            Assert.Equal(1, paid);
            // The saved total is 20 + 7 = 27 at once, while the counter text still rolls up and
            // shows "27" only after 20 more frames.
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
            // A 2-unit wait makes the seated customer give up soon after ordering.
            var hall = Open(wait: 2);
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) == "chaodan", 200));
            var customer = Seated(hall, 1).gameObject;
            var card = Card(hall, 1).gameObject;

            // The card hides first, then the customer object is destroyed. No dish is taken
            // (product stays 2) and no coin appears.
            Assert.True(EngineHost.RunUntil(() => !card.activeSelf, 100));
            Assert.True(EngineHost.RunUntil(() => customer == null, 200));
            Assert.Equal(2, PlayerPrefs.GetInt("product-chaodan"));
            Assert.Null(Coin(1));

            // The freed seat takes a new customer who orders chaodan again.
            Assert.True(EngineHost.RunUntil(() => Seated(hall, 1) != null && Seated(hall, 1).MatchFood("chaodan"), 200));
            Assert.Equal("chaodan", Ordered(hall, 1));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void DishTheMoneyCannotBuyStaysLockedAndNothingIsCooked()
        {
            // With 5 money against a price of 10, the click neither unlocks, charges, sets VegName
            // nor leaves the restaurant.
            var hall = Open(money: 5);
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.recipe.gameObject);
            EngineHost.RunFrames(30);

            Assert.True(hall.recipe.lockMark.activeSelf);
            Assert.Equal("5", hall.money.txt.text);
            Assert.Equal(5, PlayerPrefs.GetInt("money"));
            Assert.Equal(0, PlayerPrefs.GetInt("product-chaodan"));
            Assert.False(PlayerPrefs.HasKey("VegName"));
            Assert.Equal(Restaurant, SceneManager.GetActiveScene().name);

            // The customer who comes in, with nothing on the counter nor in reach of the money, still orders and waits.
            hall.book.GetComponent<RecipeBook>().Close();
            // Closing the book lets a customer sit at seat 1. The card is still up after 150
            // frames although nothing can be served.
            Assert.True(EngineHost.RunUntil(() => Seated(hall, 1) != null, 60));
            EngineHost.RunFrames(150);
            Assert.Empty(EngineHost.Errors);
            Assert.True(Card(hall, 1).gameObject.activeSelf);
        }

        [Fact]
        public void LeavingTheKitchenBeforeTheDishIsDoneBringsNothingBack()
        {
            PlayerPrefs.SetInt("product-chaodan", 2);
            var hall = Open();
            var kitchen = KitchenScene();
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.Click(hall.recipe.gameObject);
            // Waits until the first kitchen step has started before leaving.
            Assert.True(EngineHost.RunUntil(() => kitchen.steps["CuttingBoardMainController"].finish != null, 300));

            // Going back to the dining room mid-dish leaves every serving area empty. It clears
            // VegName and the plate key and keeps the unlock value of 2.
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
        public void ServingAreaRestoresASavedPlateWithoutItsEatenPieces()
        {
            // Piece 1 is saved as -1, so only IDs 0 and 2 are rebuilt and the dish is registered
            // in matchList.
            SavedPlate("chaodan", 0, -1, 2);
            var hall = Open();
            var pieces = hall.areas[1].GetComponentsInChildren<PropAtrribute>();
            Assert.Equal(new[] { 0, 2 }, pieces.Select(p => p.ID));
            Assert.True(GlobalIns.matchList.Match("chaodan"));
        }

        [Fact]
        public void CoinLeftUntappedPaysOnceWhenItsTimeRunsOut()
        {
            // A coin life of 1 lets the untapped coin pay by itself within 150 frames, once,
            // raising 20 to 27 both on screen and in prefs.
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
            // With a 2-unit wait, a customer would normally leave; here the open book holds them.
            var hall = Open(wait: 2);
            Assert.True(EngineHost.RunUntil(() => Ordered(hall, 1) == "chaodan", 150));
            var customer = Seated(hall, 1).gameObject;

            // 150 frames with the book open leave the order in place.
            EngineHost.Click(hall.bookButton.gameObject);
            EngineHost.RunFrames(150);
            Assert.Equal("chaodan", Ordered(hall, 1));

            // After the book closes, the wait resumes and the customer leaves. The book then opens
            // again on a click.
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
            // Two dish kinds on the counter. After 30 frames only the first seat is taken; 450
            // frames later the first two are taken and the third stays empty.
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
