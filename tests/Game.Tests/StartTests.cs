/*
 * Plays one whole order through simulated input: the restaurant scene loads, a customer's request
 * for quqi is booked, the kitchen mixer and wok steps are done with drags and a circling pointer,
 * and the finished dish is carried back and served for a coin. Each step waits with
 * EngineHost.RunUntil under a frame limit and asserts that the wait succeeded, so a stalled step
 * fails the test at that point. Circle is the only helper with logic of its own, and Shown only
 * checks that an object with the given name exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game.Tests
{
    public class StartTests : GameTest
    {
        static bool Shown(string name) => GameObject.Find(name) != null;

        // Presses on a screen point and circles the pointer round it, 15 degrees a frame.
        static void Circle(Vector2 centre, int frames)
        {
            // The pointer starts 20 units right of centre, which is the angle-zero point of the
            // circle drawn below, so it does not jump when the loop begins.
            EngineHost.SetMousePosition(centre + new Vector2(20, 0));
            EngineHost.MouseDown();
            // The bound is inclusive, so frames + 1 steps run; with 200 the angle i * 0.25 goes
            // from 0 to 50 radians, about eight turns.
            for (int i = 0; i <= frames; i++)
            {
                EngineHost.Step();
                // The unit vector is scaled by 20 after it is built, so the pointer stays on a
                // circle of radius 20 around centre.
                EngineHost.SetMousePosition(centre + new Vector2(Mathf.Cos(i * 0.25f), Mathf.Sin(i * 0.25f)) * 20);
            }
            EngineHost.MouseUp();
            EngineHost.Step();
        }

        [Fact]
        public void CustomerOrdersQuqiWhichIsMixedAndStirredInTheKitchenThenServedToHim()
        {
            Scenes.Open();
            SceneManager.LoadScene(Scenes.Restaurant);
            Npc customer = null;
            // customer is assigned inside the lambda, so the serve step below drags the dish onto
            // the same Npc that asked for quqi.
            Assert.True(EngineHost.RunUntil(() => (customer = Object.FindObjectOfType<Npc>()) != null && customer.MatchFood("quqi"), 300));
            EngineHost.Click(GameObject.Find("BookButton"));
            EngineHost.Click(GameObject.Find("quqi"));
            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Scenes.Kitchen, 10));

            // Mixer: filling into the bowl, flour poured by a left swipe, power button held for 3 s.
            Assert.True(EngineHost.RunUntil(() => Shown("Filling"), 600));
            EngineHost.RunFrames(30);
            EngineHost.Drag(GameObject.Find("Filling"), GameObject.Find("Bowl"));
            EngineHost.RunFrames(20);
            var flour = GameObject.Find("Flour");
            EngineHost.Drag(flour, EngineHost.ScreenPointOf(flour) + new Vector2(-150, 0));
            Assert.True(EngineHost.RunUntil(() => Shown("PowerButton"), 300));
            // Dragging the power button onto itself keeps it pressed in one place, which gives the
            // hold the mixer needs.
            EngineHost.Drag(GameObject.Find("PowerButton"), GameObject.Find("PowerButton"), 100);

            // XML stir: the plate dropped into the wok, then stirred round until done.
            Assert.True(EngineHost.RunUntil(() => Shown("QuQiPlate(Clone)"), 600));
            EngineHost.RunFrames(30);
            EngineHost.Drag(GameObject.Find("QuQiPlate(Clone)"), GameObject.Find("DropCollider"));
            Assert.True(EngineHost.RunUntil(() => Shown("StirInputReceiver"), 120));
            Circle(EngineHost.ScreenPointOf(GameObject.Find("StirInputReceiver")), 200);
            // Straight after stirring the kitchen must still be the active scene; the switch back
            // to the restaurant is awaited separately below.
            Assert.Equal(Scenes.Kitchen, SceneManager.GetActiveScene().name);

            Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == Scenes.Restaurant, 600));
            EngineHost.RunFrames(3);
            var sweets = GameObject.Find("Area0");
            // Exactly one draggable dish must sit under Area0, and its prop type must be quqi.
            Assert.Single(sweets.GetComponentsInChildren<DragFood>());
            Assert.Equal(DishesType.quqi, sweets.GetComponentInChildren<PropAtrribute>().type);

            Assert.True(customer.MatchFood("quqi"));
            var piece = sweets.GetComponentInChildren<DragFood>().gameObject;
            EngineHost.Drag(piece, customer.gameObject);
            EngineHost.RunFrames(10);
            // Unity's overloaded == makes a destroyed object equal null, so this passes once the
            // served dish has been destroyed.
            Assert.True(piece == null);
            Assert.True(EngineHost.RunUntil(() => Shown("Coin(Clone)"), 150));
            EngineHost.RunFrames(10);
            EngineHost.Click(GameObject.Find("Coin(Clone)"));
            Assert.True(EngineHost.RunUntil(() => GameObject.Find("Money").GetComponent<UnityEngine.UI.Text>().text == "5", 100));
            // Any error logged by the engine during the whole run fails the test.
            Assert.Empty(EngineHost.Errors);
        }
    }
}
