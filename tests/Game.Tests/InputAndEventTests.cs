/*
 * Checks two input paths on EngineHost. A pointer circling a box collider drives the stir
 * receiver's accumulated angle and stirring flag. The notifier delivers sent messages to plain,
 * argument-taking and one-shot watchers until they are unwatched.
 */
using System;
using DraveTia.Event;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game.Tests
{
    public class InputAndEventTests : GameTest
    {
        /// <summary>
        /// Builds an event system, a main camera 10 units back on z and an overlay canvas, and
        /// returns the canvas.
        /// </summary>
        static GameObject Scene()
        {
            new GameObject("EventSystem", typeof(EventSystem));
            var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            camera.transform.position = new Vector3(0, 0, -10);
            var canvas = new GameObject("Canvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
            canvas.GetComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
            return canvas;
        }

        [Fact]
        public void CirclingTheStirrerCountsOneTurnAndStopsWhenThePointerRests()
        {
            // With the canvas inactive, only the PhysicsRaycaster added next can report hits, so
            // the pointer reaches the box collider.
            Scene().SetActive(false);
            Camera.main.gameObject.AddComponent<PhysicsRaycaster>();
            var pot = new GameObject("Spin", typeof(BoxCollider));
            var stir = pot.AddComponent<StirStageStirInputReceiver>();
            Vector2 centre = EngineHost.ScreenPointOf(pot);

            EngineHost.SetMousePosition(centre + new Vector2(5, 0));
            EngineHost.MouseDown();
            EngineHost.Step();
            // Thirty-six moves of 10 degrees on a 5-pixel radius: i = 36 gives 360 degrees, back
            // at the start, so the receiver should hold one full turn within half a degree.
            for (int i = 1; i <= 36; i++)
            {
                float a = i * 10f * Mathf.Deg2Rad;
                EngineHost.SetMousePosition(centre + new Vector2(Mathf.Cos(a), Mathf.Sin(a)) * 5f);
                EngineHost.Step();
            }
            Assert.True(stir.isStirring);
            Assert.InRange(stir.accumulatedAngle, 359.5f, 360.5f);

            // One more frame with the pointer resting is enough to end stirring.
            EngineHost.Step();
            Assert.False(stir.isStirring);
        }

        [Fact]
        public void NotifierDeliversToWatchersUntilUnwatched()
        {
            var notifier = new Notifier();
            int plain = 0, withArgs = 0, once = 0;
            object data = null;
            Action watcher = () => plain++;
            notifier.Watch("cook", watcher);
            notifier.Watch("cook", e => { withArgs++; data = e.data; });
            // Passing true makes this watcher one-shot: its counter stays at 1 through the second
            // send.
            notifier.Watch("cook", () => once++, true);

            notifier.Send("cook", "sender", 5);
            Assert.Equal((1, 1, 1), (plain, withArgs, once));
            Assert.Equal(5, data);

            // Unwatch needs the same delegate instance, so only the plain watcher goes and the
            // second send raises just the argument-taking one, giving (1, 2, 1).
            notifier.Unwatch("cook", watcher);
            notifier.Send("cook");
            Assert.Equal((1, 2, 1), (plain, withArgs, once));
        }
    }
}
