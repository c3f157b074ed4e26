/*
 * Drives the kitchen cooking stages end to end through EngineHost, which registers prefab builders
 * by path, steps frames, and plays clicks, drags and mouse presses. Each test builds its stage
 * from scratch with the static helpers below. Non-public serialized fields are set by reflection
 * through Wire. Prefab builders are registered under the paths the stage loads, and then
 * StartStage is called with a dish type, a number and a completion callback. The test plays input
 * and counts how often the callback fires, and the full-run tests finish by checking that
 * EngineHost.Errors stayed empty.
 */
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game.Tests
{
    /// <summary>
    /// The helpers talk to the tests only through the scene, since tests later find their objects
    /// by name with GameObject.Find or Transform.Find. Renaming an object in a helper therefore
    /// breaks the matching lookups in the tests.
    /// </summary>
    public class StagesBTests : GameTest
    {
        // A serialized field as the scene would have it set.
        static void Wire(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);

        /// <summary>
        /// Builds the EventSystem that pointer events go through, plus the rendering camera that
        /// the screen-space input of most tests is measured against.
        /// </summary>
        static Camera MainCamera()
        {
            new GameObject("EventSystem", typeof(EventSystem));
            // The MainCamera tag is what Camera.main looks up; CookieBench and the sugaring test
            // read Camera.main directly.
            var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            // With no rotation the camera looks along +z, so objects built at z = 0 sit 10 units
            // in front of it.
            camera.transform.position = new Vector3(0, 0, -10);
            return camera.GetComponent<Camera>();
        }

        // The kitchen with its named camera poses, all looking at the origin from -10 on z.
        static void Kitchen(params string[] cameraNames)
        {
            // The GKitchen component lands on this object once the pose set exists.
            var kitchen = new GameObject("Kitchen");
            // The poses become children of this finder, which is then handed to GKitchen.
            var cameraSet = new GameObject("Cameras").AddComponent<TransformChildFinder>();
            foreach (var name in cameraNames)
            {
                // Each pose is a GameObject named as the stage asks, carrying a Camera that is
                // disabled below so it renders nothing.
                var pose = new GameObject(name, typeof(Camera));
                // Parenting keeps local values, and the world position is then set directly, so
                // each pose ends at (0, 0, -10) regardless of its parent.
                pose.transform.SetParent(cameraSet.transform, false);
                pose.transform.position = new Vector3(0, 0, -10);
                // Disabled so that only the main camera renders.
                pose.GetComponent<Camera>().enabled = false;
            }
            // cameraSet is written after AddComponent has run, so the stage can only see the poses
            // from this point on. Tests pass exactly the pose names their stage uses, one or two
            // of them.
            Wire(kitchen.AddComponent<GKitchen>(), "cameraSet", cameraSet);
        }

        /// <summary>
        /// The box collider is what pointer raycasts hit for drags and clicks. The edge length
        /// defaults to 0.5, and some targets pass 1 or more to make them easier to hit.
        /// </summary>
        static GameObject Cube(string name, Transform parent, Vector3 position, float size = 0.5f)
        {
            var cube = new GameObject(name);
            // A null parent, as BuildOven passes, leaves the cube at the scene root, where
            // localPosition is the world position.
            cube.transform.SetParent(parent, false);
            cube.transform.localPosition = position;
            cube.AddComponent<BoxCollider>().size = Vector3.one * size;
            cube.AddComponent<MeshRenderer>();
            return cube;
        }

        /// <summary>
        /// The door is a 1-unit box at (0, 2, 0) that turns about the hinge at (0, 1.5, 0), and the
        /// tray starts at y = -1. The bake tests read the tray's z: 0.4 while the oven waits for
        /// the door tap, and 0 once the door is tapped.
        /// </summary>
        static Oven BuildOven()
        {
            var door = Cube("OvenDoor", null, new Vector3(0, 2, 0), 1f);
            var hinge = new GameObject("Hinge");
            hinge.transform.position = new Vector3(0, 1.5f, 0);
            var oven = new GameObject("Oven").AddComponent<Oven>();
            oven.door = door.AddComponent<BakeBoxDoor>();
            oven.door.point = hinge.transform;
            oven.tray = new GameObject("Tray").AddComponent<BakeBoxPan>();
            oven.tray.transform.position = new Vector3(0, -1, 0);
            // Starts hidden; the tests expect the oven to show it while it waits for a tap on the
            // door and hide it after.
            oven.closeTour = new GameObject("CloseDoorHint");
            oven.closeTour.SetActive(false);
            // A one-second bake keeps the runs short; the tests allow up to 600 frames for
            // completion.
            oven.bakeTime = 1f;
            return oven;
        }

        // The sandwich ingredient: its dough is pressed by three swipes (right, down, left) on the ingredient.
        static void SandwichWithDough()
        {
            // The builder runs when the bake stage instantiates the sandwich ingredient, so it is
            // registered before StartStage.
            EngineHost.RegisterPrefab("Kitchen/BakeStage/Ingredient/SanMingZhi", g =>
            {
                g.AddComponent<BoxCollider>().size = Vector3.one;
                var doughObject = new GameObject("Dough", typeof(Animator));
                doughObject.transform.SetParent(g.transform, false);
                // The dough starts inactive; the pressing test finds it through FindObjectOfType
                // 31 frames after StartStage.
                doughObject.SetActive(false);
                var dough = doughObject.AddComponent<SanMingZhiDough>();
                // One tour per swipe: tour i owns a child Hand i, and the test looks it up by the
                // path "Tour i/Hand i". The test expects hand i shown before swipe i and hidden
                // right after it.
                var tours = new TourObj[3];
                for (int i = 0; i < 3; i++)
                {
                    var tour = new GameObject("Tour" + i);
                    tour.transform.SetParent(g.transform, false);
                    var hand = new GameObject("Hand" + i);
                    hand.transform.SetParent(tour.transform, false);
                    tours[i] = tour.AddComponent<TourObj>();
                    tours[i].targetObj = hand;
                }
                var press = g.AddComponent<SanMingZhiPreBake>();
                Wire(press, "mianTuan", dough);
                Wire(press, "tours", tours);
                // The directions are in world axes. The test swipes in screen pixels by (100, 0),
                // (0, -100) and (-100, 0), which point the same ways because the main camera is
                // unrotated.
                Wire(press, "slideDirections", new[] { Vector3.right, Vector3.down, Vector3.left });
            });
        }

        // The sandwich ingredient whose loaf rises with the bake progress.
        static void SandwichLoaf() => EngineHost.RegisterPrefab("Kitchen/BakeStage/Ingredient/SanMingZhi", g =>
        {
            // The bake test reads both transforms: the loaf's y scale climbs into (0.01, 0.99)
            // mid-bake and reaches 1, and the dough's x scale ends at 0.
            var progress = g.AddComponent<SanMingZhiProgress>();
            progress.dough = new GameObject("Dough").transform;
            progress.tusi = new GameObject("Loaf").transform;
            progress.dough.SetParent(g.transform);
            progress.tusi.SetParent(g.transform);
        });

        /// <summary>
        /// The control takes its oven and finish effect by reflection. One frame is then stepped so
        /// it has run a frame before the test calls StartStage.
        /// </summary>
        static BakeStageControl BakeStage(Oven oven)
        {
            var stage = new GameObject("BakeStage").AddComponent<BakeStageControl>();
            Wire(stage, "oven", oven);
            Wire(stage, "completeFx", new GameObject("Fx").AddComponent<ParticleSystem>());
            EngineHost.Step();
            return stage;
        }

        [Fact]
        public void BakingSandwichOpensOvenWaitsForTheDoorTapThenRaisesTheLoafAndCompletes()
        {
            // Order matters for the later lookups: the kitchen carries one pose, and the loaf
            // prefab is registered before StartStage instantiates it.
            MainCamera();
            Kitchen("烤箱");
            var oven = BuildOven();
            SandwichLoaf();
            var stage = BakeStage(oven);
            int completed = 0;

            // The callback only counts, so the test can tell both that completion happened and
            // that it happened exactly once.
            stage.StartStage(DishesType.SanMingZhi, 0, () => completed++);
            // Sixty frames are enough for the oven to open and move the tray out to z 0.4 with its
            // close hint showing.
            EngineHost.RunFrames(60);
            Assert.True(oven.closeTour.activeSelf);
            Assert.Equal(0.4f, oven.tray.transform.position.z, 3);
            // Found only after StartStage, because the Loaf object comes from the registered
            // prefab.
            var loaf = GameObject.Find("Loaf").transform;
            // Another 60 frames without a tap must not complete the stage, because the oven waits
            // for the door.
            EngineHost.RunFrames(60);
            Assert.Equal(0, completed);

            // Tapping the door hides the hint and brings the tray back to z 0. After 40 frames the
            // loaf is only part way up, which the InRange check catches.
            EngineHost.Click(oven.door.gameObject);
            EngineHost.RunFrames(40);
            Assert.False(oven.closeTour.activeSelf);
            Assert.Equal(0f, oven.tray.transform.position.z, 3);
            Assert.InRange(loaf.localScale.y, 0.01f, 0.99f);

            // RunUntil steps frames until the predicate holds and returns false if it still fails
            // after 600 frames.
            Assert.True(EngineHost.RunUntil(() => completed == 1, 600));
            Assert.Equal(1f, loaf.localScale.y, 3);
            Assert.Equal(0f, GameObject.Find("Dough").transform.localScale.x, 3);
            Assert.True(oven.OperationCompleted);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void PressingSandwichDoughTakesThreeSwipesOnTheDoughThenTheOvenWaitsForTheDoor()
        {
            MainCamera();
            // Two kitchen poses here, against one in the plain bake test.
            Kitchen("烤箱", "烤箱2");
            var oven = BuildOven();
            SandwichWithDough();
            // No callback is passed; the test only follows the pressing and the oven's hint.
            BakeStage(oven).StartStage(DishesType.SanMingZhi, 0, null);
            // After 31 frames the dough is expected to be active and findable.
            EngineHost.RunFrames(31);
            var dough = Object.FindObjectOfType<SanMingZhiDough>();
            var ingredient = dough.transform.parent.gameObject;
            // The ingredient's screen centre is where all three swipes start.
            Vector2 centre = EngineHost.ScreenPointOf(ingredient);

            var swipes = new[] { new Vector2(100, 0), new Vector2(0, -100), new Vector2(-100, 0) };
            for (int i = 0; i < 3; i++)
            {
                var hand = ingredient.transform.Find("Tour" + i + "/Hand" + i).gameObject;
                // Two frames let the hand hint for this step appear before the swipe.
                EngineHost.RunFrames(2);
                Assert.True(hand.activeSelf);
                Assert.False(oven.closeTour.activeSelf);
                // The swipe is one drag of 100 pixels in the i-th direction.
                EngineHost.Drag(centre, centre + swipes[i]);
                EngineHost.Step();
                // The animator reaches state step(i+1) within a single frame, but CurrentStep
                // still reads i. It becomes i+1 only after the next 31 frames, so the counter lags
                // the animation.
                Assert.True(dough.Animator.GetCurrentAnimatorStateInfo(0).IsName("step" + (i + 1)));
                Assert.False(hand.activeSelf);
                Assert.Equal(i, dough.CurrentStep);
                EngineHost.RunFrames(31);
                Assert.Equal(i + 1, dough.CurrentStep);
            }
            // After the third press the oven has to reach its waiting-for-the-door state, shown by
            // the close hint, within 200 frames.
            Assert.True(EngineHost.RunUntil(() => oven.closeTour.activeSelf, 200));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void OvenIgnoresTapsOffTheDoorAndLeavingMidBakeStopsIt()
        {
            MainCamera();
            Kitchen("烤箱");
            // Here the loaf prefab is registered before the oven is built; order between these two
            // helpers does not matter for this test.
            SandwichLoaf();
            var oven = BuildOven();
            var stage = BakeStage(oven);
            int completed = 0;
            stage.StartStage(DishesType.SanMingZhi, 0, () => completed++);
            EngineHost.RunFrames(40);
            // A click on a screen point away from the door; the oven must stay open with the tray
            // out.
            EngineHost.Click(new Vector2(50, 50));
            EngineHost.RunFrames(40);
            Assert.True(oven.closeTour.activeSelf);
            Assert.Equal(0.4f, oven.tray.transform.position.z, 3);

            float progress = -1;
            // The handler keeps the latest e.progress, which starts at -1 so a missing event would
            // fail the range check.
            oven.Progress += (o, e) => progress = e.progress;
            EngineHost.Click(oven.door.gameObject);
            EngineHost.RunFrames(40);
            Assert.InRange(progress, 0.1f, 0.9f);
            // CleanUp mid-bake; the 200 frames after it must leave the recorded progress
            // unchanged, with no completion and OperationCompleted false.
            stage.CleanUp();
            float stopped = progress;
            EngineHost.RunFrames(200);
            Assert.Equal(stopped, progress);
            Assert.False(oven.OperationCompleted);
            Assert.Equal(0, completed);
        }

        /// <summary>
        /// A disabled camera for the stage controllers' zoom fields. Tests give one instance to
        /// both zoom fields, so switching between them changes nothing on screen.
        /// </summary>
        static Camera ZoomCamera()
        {
            var camera = new GameObject("ZoomCamera").AddComponent<Camera>();
            camera.transform.position = new Vector3(0, 0, -10);
            camera.enabled = false;
            return camera;
        }

        // Two toothpicks on the right, one piece each on the left (the piece's sub model lands on the stick).
        static void ToothpickStage()
        {
            // The sub controller prefab: the sticks, pieces and result parent all live under
            // GeneralParent.
            EngineHost.RegisterPrefab("Kitchen/ToothpickStage/SubController", g =>
            {
                var parent = new GameObject("GeneralParent").transform;
                parent.SetParent(g.transform, false);
                var sub = g.AddComponent<ToothPickStageSubConroller>();
                // With one piece per toothpick, the first drop fills Stick0 and the current
                // toothpick moves on to Stick1.
                sub.piecesPerToothpick = 1;
                // The sticks sit on the right at x = 2, Stick0 at y 0 and Stick1 at y -1.5.
                sub.toothpicks = new[] { Cube("Stick0", parent, new Vector3(2, 0, 0)).transform, Cube("Stick1", parent, new Vector3(2, -1.5f, 0)).transform };
                sub.resultParent = new GameObject("Skewers").transform;
                sub.resultParent.SetParent(parent, false);
                for (int i = 0; i < 2; i++)
                {
                    // Piece i sits at (-2, -1.5 i), level with stick i: Piece0 at y 0 and Piece1
                    // at y -1.5.
                    var piece = Cube("Piece" + i, parent, new Vector3(-2, i * -1.5f, 0));
                    piece.AddComponent<Animator>();
                    // The tests expect this child to be reparented under the toothpick when its
                    // piece is dropped on the current stick.
                    var onStick = new GameObject("OnStick" + i, typeof(MeshRenderer));
                    onStick.transform.SetParent(piece.transform, false);
                    var food = piece.AddComponent<ToothPickStageIngredientController>();
                    food.subModel = onStick.transform;
                    food.animatorTriggerKey = "hit";
                }
            });
        }

        [Fact]
        public void SkeweringPutsEachPieceOnTheCurrentToothpickAndHandsTheSkewersToTheBarbecue()
        {
            MainCamera();
            ToothpickStage();
            var barbecue = new GameObject("Barbecue");
            // The barbecue stays inactive while its zoom cameras are set, then is activated with
            // them in place.
            barbecue.SetActive(false);
            var grill = barbecue.AddComponent<BarbecueStageMainController>();
            grill.zoomOutCamera = grill.zoomInCamera = ZoomCamera();
            barbecue.SetActive(true);
            var main = new GameObject("Toothpick").AddComponent<ToothPickStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            int completed = 0;
            // The skewers made here are read back from the barbecue at the end.
            main.StartStage(DishesType.shaokao, 0, () => completed++);
            EngineHost.RunFrames(3);
            // The static instance exists once the stage has instantiated its sub controller, so it
            // is read only after three frames.
            var sub = ToothPickStageSubConroller.instance;

            for (int i = 0; i < 2; i++)
            {
                var piece = GameObject.Find("Piece" + i);
                Assert.Equal("Stick" + i, sub.currentToothpick.name);
                // Dropping piece i on the current stick moves OnStick i under toothpick i at once,
                // in the same call.
                EngineHost.Drag(piece, sub.currentToothpick.gameObject);
                Assert.Equal(sub.toothpicks[i], GameObject.Find("OnStick" + i).transform.parent);
                // Forty frames later the piece itself is inactive, leaving only its sub model on
                // the stick.
                EngineHost.RunFrames(40);
                Assert.False(piece.activeSelf);
            }

            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            // The skewers are collected under resultParent as children named "0" and "1", in
            // order.
            Assert.Equal(new[] { "0", "1" }, new[] { sub.resultParent.GetChild(0).name, sub.resultParent.GetChild(1).name });
            // The barbecue's private ingredients field is read by reflection. It must hold a
            // GameObject with both skewers as children, and that object is left inactive.
            var received = (GameObject)typeof(BarbecueStageMainController).GetField("ingredients", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(grill);
            Assert.Equal(2, received.transform.childCount);
            Assert.False(received.activeSelf);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ToothpickTakesOnlyPiecesReleasedOnItAndNoneOnceFull()
        {
            MainCamera();
            ToothpickStage();
            var main = new GameObject("Toothpick").AddComponent<ToothPickStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            int completed = 0;
            main.StartStage(DishesType.shaokao, 0, () => completed++);
            EngineHost.RunFrames(3);
            var sub = ToothPickStageSubConroller.instance;
            GameObject piece0 = GameObject.Find("Piece0"), piece1 = GameObject.Find("Piece1");
            Transform onStick0 = piece0.transform.Find("OnStick0"), onStick1 = piece1.transform.Find("OnStick1");
            Vector3 home = piece1.transform.position;

            // A drop at (640, 100) misses the sticks, so OnStick0 stays under the piece.
            EngineHost.Drag(piece0, new Vector2(640, 100));
            Assert.Equal(piece0.transform, onStick0.parent);
            EngineHost.Drag(piece0, sub.currentToothpick.gameObject);
            Assert.Equal(sub.toothpicks[0], onStick0.parent);

            // Stick0 is full after the first piece, so dropping Piece1 on it is refused: its sub
            // model stays put and the piece returns to its start position.
            EngineHost.Drag(piece1, sub.currentToothpick.gameObject);
            Assert.Equal(piece1.transform, onStick1.parent);
            Assert.Equal(home, piece1.transform.position);
            // Thirty frames for the current toothpick to move on to Stick1, which then takes
            // Piece1.
            EngineHost.RunFrames(30);
            Assert.Equal("Stick1", sub.currentToothpick.name);
            EngineHost.Drag(piece1, sub.currentToothpick.gameObject);
            Assert.Equal(sub.toothpicks[1], onStick1.parent);
            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            Assert.Empty(EngineHost.Errors);
        }

        // The spring roll bench: filling on the left, wrapper in the middle with its swipe area above, plate lower right.
        static void SpringRollStage()
        {
            // The rolled spring roll: a 0.5 box collider and a Rigidbody. The returned template
            // becomes the sub controller's result prefab, and each finished roll is found by its
            // WrapSpringRollResultController.
            var roll = EngineHost.RegisterPrefab("Kitchen/DoughStage/Result", g =>
            {
                g.AddComponent<BoxCollider>().size = Vector3.one * 0.5f;
                g.AddComponent<Rigidbody>();
                g.AddComponent<WrapSpringRollResultController>();
            });
            EngineHost.RegisterPrefab("Kitchen/DoughStage/SubController", g =>
            {
                var parent = new GameObject("GeneralParent").transform;
                parent.SetParent(g.transform, false);
                var sub = g.AddComponent<WrapSpringRollSubController>();
                var model = new GameObject("SpringRoll", typeof(Animator));
                model.transform.SetParent(parent, false);
                sub.springRollAnimator = model.GetComponent<Animator>();
                sub.mianTuanMeshRenderer = model.AddComponent<SkinnedMeshRenderer>();
                var wrapArea = Cube("WrapArea", parent, new Vector3(0, 2, 0));
                // The wrap swipes are read from the receiver on WrapArea at (0, 2, 0), which the
                // model controller holds as its only input detector.
                model.AddComponent<WrapSpringRollModelController>().mianTuanSlideInputDetectors = new[] { wrapArea.AddComponent<SlideInputReceiver>() };
                // The wrapper sits at the origin and the filling at (-2, 0, 0). The spoonful
                // joint's position shows where the filling went: back to the filling joint on a
                // miss, or onto the wrapper joint on a hit.
                sub.mianTuanJoint = Cube("Wrapper", parent, Vector3.zero).transform;
                sub.mainRouJiangJoint = Cube("Filling", parent, new Vector3(-2, 0, 0)).transform;
                sub.partRouJiang2Joint = new GameObject("Spoonful").transform;
                sub.partRouJiang2Joint.SetParent(parent, false);
                sub.indicationUISetController = parent.gameObject.AddComponent<IndicationUISetController>();
                sub.rouJiangController = parent.gameObject.AddComponent<WrapSpringRollRouJiangController>();
                var plate = Cube("Plate", parent, new Vector3(2, -2, 0));
                // The plate tweens have 0.2 second durations: scale goes to 1.1, and position and
                // rotation keep their start values.
                plate.AddComponent<LDFWTweenScale>().Init(Vector3.one, Vector3.one * 1.1f, 0.2f, 0, false);
                plate.AddComponent<LDFWTweenPosition>().Init(plate.transform.localPosition, plate.transform.localPosition, 0.2f, 0, false);
                plate.AddComponent<LDFWTweenRotation>().Init(Vector3.zero, Vector3.zero, 0.2f, 0, false);
                // Every roll dragged onto the plate becomes its child; the five-roll test counts
                // the children.
                sub.resultContainer = plate.transform;
                sub.resultSpringRollPrefab = roll;
                sub.endEffectPrefab = new GameObject("Sparkle");
            });
        }

        /// <summary>
        /// One full roll: the filling is dropped on the wrapper, then come swipes right, left and
        /// up on the wrap area, each 100 pixels, and 40 frames for the roll to appear.
        /// </summary>
        static void WrapOneSpringRoll()
        {
            EngineHost.Drag(GameObject.Find("Filling"), GameObject.Find("Wrapper"));
            EngineHost.RunFrames(20);
            Vector2 area = EngineHost.ScreenPointOf(GameObject.Find("WrapArea"));
            EngineHost.Drag(area, area + new Vector2(100, 0));
            EngineHost.Drag(area, area + new Vector2(-100, 0));
            EngineHost.Drag(area, area + new Vector2(0, 100));
            EngineHost.RunFrames(40);
        }

        [Fact]
        public void WrappingFiveSpringRollsAndServingEachOnThePlateCompletesTheDoughStage()
        {
            MainCamera();
            SpringRollStage();
            var main = new GameObject("Dough").AddComponent<DoughStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            int completed = 0;
            // The callback fires once after all five rolls are served on the plate.
            main.StartStage(DishesType.chunjuan, 4, () => completed++);
            EngineHost.RunFrames(5);
            var plate = GameObject.Find("Plate").transform;

            for (int i = 0; i < 5; i++)
            {
                WrapOneSpringRoll();
                var result = Object.FindObjectOfType<WrapSpringRollResultController>();
                // While a finished roll waits to be served, the wrapper's mesh is hidden.
                Assert.False(WrapSpringRollSubController.instance.mianTuanMeshRenderer.enabled);
                EngineHost.Drag(result.gameObject, plate.gameObject);
                // A roll dropped on the plate is reparented to it at once, so the count after roll
                // i is i + 1.
                Assert.Equal(plate, result.transform.parent);
                Assert.Equal(i + 1, plate.childCount);
                EngineHost.RunFrames(20);
            }

            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            // At completion no roll controller is left in the scene.
            Assert.Null(Object.FindObjectOfType<WrapSpringRollResultController>());
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void SpringRollFillingMissedOffTheWrapperGoesBackAndWrapSwipesCountOnlyInOrder()
        {
            MainCamera();
            SpringRollStage();
            var main = new GameObject("Dough").AddComponent<DoughStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            main.StartStage(DishesType.chunjuan, 4, null);
            EngineHost.RunFrames(5);
            var sub = WrapSpringRollSubController.instance;

            // A drop at (640, 650) misses the wrapper: the spoonful returns to the filling joint
            // and the animator gets CancelGrab.
            EngineHost.Drag(GameObject.Find("Filling"), new Vector2(640, 650));
            Assert.Equal(sub.mainRouJiangJoint.position, sub.partRouJiang2Joint.position);
            Assert.True(sub.springRollAnimator.GetBool("CancelGrab"));
            EngineHost.Drag(GameObject.Find("Filling"), GameObject.Find("Wrapper"));
            Assert.Equal(sub.mianTuanJoint.position, sub.partRouJiang2Joint.position);
            EngineHost.RunFrames(20);

            Vector2 area = EngineHost.ScreenPointOf(GameObject.Find("WrapArea"));
            // The order needed is right, left, up. Of these five swipes only the third, right,
            // fits; the rest are out of order and are ignored. No roll appears and Wrap2 stays
            // unset, yet the left and up swipes below finish the roll, so wrong swipes do not
            // reset the count.
            foreach (var by in new[] { new Vector2(-100, 0), new Vector2(0, 100), new Vector2(100, 0), new Vector2(100, 0), new Vector2(0, 100) })
                EngineHost.Drag(area, area + by);
            EngineHost.RunFrames(40);
            Assert.Null(Object.FindObjectOfType<WrapSpringRollResultController>());
            Assert.False(sub.springRollAnimator.GetBool("Wrap2"));

            EngineHost.Drag(area, area + new Vector2(-100, 0));
            EngineHost.Drag(area, area + new Vector2(0, 100));
            EngineHost.RunFrames(40);
            var roll = Object.FindObjectOfType<WrapSpringRollResultController>().transform;
            Vector3 made = roll.position;
            // A roll dropped at (100, 600), off the plate, stays where it was made and has no
            // parent.
            EngineHost.Drag(roll.gameObject, new Vector2(100, 600));
            Assert.Equal(made, roll.position);
            Assert.Null(roll.parent);
        }

        /// <summary>
        /// The Image gives the GraphicRaycaster something to hit. A new RectTransform is anchored
        /// at its parent's centre, so position is an offset from the canvas centre.
        /// </summary>
        static RectTransform Ui(string name, Transform parent, Vector2 position, Vector2 size)
        {
            var rect = (RectTransform)new GameObject(name, typeof(RectTransform), typeof(Image)).transform;
            rect.SetParent(parent, false);
            rect.anchoredPosition = position;
            rect.sizeDelta = size;
            return rect;
        }

        // The fryer: five spring rolls on a plate (lower left), the basket's drop area upper right,
        // and its screen UI (a drag area over the screen, a lower-basket button, a shake area).
        static void FryerStage(Camera zoom)
        {
            // The fry test reads ProgressBar.Instance.slider.value once the basket is down.
            new GameObject("ProgressBar", typeof(Slider)).AddComponent<ProgressBar>();
            // One "Bubbles" template serves as every effect slot of the fryer.
            var effect = EngineHost.RegisterPrefab("Bubbles", g => g.AddComponent<ParticleSystem>());
            EngineHost.RegisterPrefab("Kitchen/FryerStage/ChunJuanPlate", g =>
            {
                var pieces = new GameObject("IngredientParent").transform;
                pieces.SetParent(g.transform, false);
                // The rolls sit at x = -3 + 0.6 k, that is -3, -2.4, -1.8, -1.2 and -0.6, at y -2.
                // Each has a 0.3 box and a Rigidbody, and the fry test expects all of them
                // kinematic at the end.
                for (int k = 0; k < 5; k++)
                    Cube("Roll" + k, pieces, new Vector3(-3 + k * 0.6f, -2, 0), 0.3f).AddComponent<Rigidbody>();
            });
            var ui = EngineHost.RegisterPrefab("FryerUI", g =>
            {
                g.AddComponent<Canvas>();
                g.AddComponent<GraphicRaycaster>();
                // The drag and shake areas each span 1280 by 720 around the canvas centre; the
                // lower-basket button is 100 by 50, offset by (500, -300).
                var drag = Ui("DragArea", g.transform, Vector2.zero, new Vector2(1280, 720));
                var shake = Ui("ShakeArea", g.transform, Vector2.zero, new Vector2(1280, 720));
                var lower = Ui("LowerBasket", g.transform, new Vector2(500, -300), new Vector2(100, 50));
                var controller = g.AddComponent<FryerStageUIMainController>();
                controller.dragIngredientInputReceiver = drag.gameObject.AddComponent<SlideInputReceiver>();
                controller.shakeBasketInputReceiver = shake.gameObject.AddComponent<SlideInputReceiver>();
                controller.lowerBasketButton = lower.gameObject.AddComponent<Button>();
                // The step names tie each UI root to a cooking step. All roots start hidden, and
                // the fry test expects LowerBasket to appear only after the five drops and to be
                // gone after its click.
                controller.uiCollections = new[]
                {
                    new CookingStepUICollection { stepName = "DragIngredientStep", uiRootElement = drag },
                    new CookingStepUICollection { stepName = "LowerBasketStep", uiRootElement = lower },
                    new CookingStepUICollection { stepName = "Shake", uiRootElement = shake },
                };
                foreach (var c in controller.uiCollections) c.uiRootElement.gameObject.SetActive(false);
            });
            EngineHost.RegisterPrefab("Kitchen/FryerStage/SubController", g =>
            {
                var parent = new GameObject("GeneralParent").transform;
                parent.SetParent(g.transform, false);
                new GameObject("ProgressBarPosition").transform.SetParent(parent, false);
                var sub = g.AddComponent<FryerStageSubController>();
                sub.generalParent = parent;
                // The plate holder's tween starts and ends at zero, so it takes half a second and
                // does not move.
                sub.ingredientParent = new GameObject("PlateHolder", typeof(LDFWTweenPosition)).transform;
                sub.ingredientParent.SetParent(parent, false);
                sub.ingredientParent.GetComponent<LDFWTweenPosition>().Init(Vector3.zero, Vector3.zero, 0.5f, 0, false);
                sub.resultParent = new GameObject("ResultHolder", typeof(LDFWTweenPosition)).transform;
                sub.resultParent.SetParent(parent, false);
                sub.fryerBasket = new GameObject("Basket", typeof(Animator)).transform;
                sub.fryerBasket.SetParent(parent, false);
                // The 0.5 box at (2, 1, 0) is the drop target; rolls land under InBasket, a child
                // of the basket.
                sub.fryerBasketCollider = Cube("BasketDrop", parent, new Vector3(2, 1, 0)).GetComponent<BoxCollider>();
                sub.fryerBasketIngredientParent = new GameObject("InBasket").transform;
                sub.fryerBasketIngredientParent.SetParent(sub.fryerBasket, false);
                // Both zoom slots get the shared zoom camera that the test also gives the main
                // controller.
                sub.zoomInCamera = sub.zoomOutCamera = zoom;
                sub.smokeEffectPrefab = sub.generalSmallBoilEffectPrefab = sub.boilingEffectPrefab = effect.transform;
                sub.indicationUISetController = parent.gameObject.AddComponent<IndicationUISetController>();
                sub.uiPrefab = ui;
                sub.endEffectPrefab = effect;
            });
        }

        [Fact]
        public void FryingSpringRollsTakesAllFiveIntoTheBasketLowersItOnTheButtonAndFriesUntilDone()
        {
            MainCamera();
            var zoom = ZoomCamera();
            FryerStage(zoom);
            var main = new GameObject("Fryer").AddComponent<FryerStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = zoom;
            int completed = 0;
            main.StartStage(DishesType.chunjuan, 5, () => completed++);
            // 120 frames for the plate and UI to arrive before the first drag.
            EngineHost.RunFrames(120);
            var basket = FryerStageSubController.instance.fryerBasketIngredientParent;
            var drop = GameObject.Find("BasketDrop");

            for (int k = 0; k < 5; k++)
                EngineHost.Drag(GameObject.Find("CURRENTINGREDIENTCOMPONENT"), drop);
            Assert.Equal(5, basket.childCount);
            for (int k = 0; k < 5; k++)
                Assert.Equal(-0.04f + k * 0.02f, basket.GetChild(k).localPosition.x, 3);
            Assert.True(EngineHost.RunUntil(() => GameObject.Find("LowerBasket") != null, 150));
            // The basket holder waits at y -0.012 for the button, then sits at -0.148 once
            // lowered.
            Assert.Equal(-0.012f, basket.parent.localPosition.y, 3);

            EngineHost.Click(GameObject.Find("LowerBasket"));
            EngineHost.RunFrames(60);
            Assert.Null(GameObject.Find("LowerBasket"));
            Assert.Equal(-0.148f, basket.parent.localPosition.y, 3);
            // Frying has begun, yet the stage has not completed.
            Assert.True(ProgressBar.Instance.slider.value > 0f);
            Assert.Equal(0, completed);

            Assert.True(EngineHost.RunUntil(() => completed == 1, 600));
            // After completion every Rigidbody under the basket is kinematic.
            Assert.All(basket.GetComponentsInChildren<Rigidbody>(), r => Assert.True(r.isKinematic));
            Assert.Empty(EngineHost.Errors);
        }

        // A device whose locale writes decimals with a comma plays the fryer as the invariant culture does.
        [Fact]
        public void FryingSpringRollsPlaysTheSameUnderACommaDecimalLocale()
        {
            // de-DE writes decimals with a comma. The same run must pass, and the finally block
            // puts the previous culture back even when an assertion throws.
            var was = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try { FryingSpringRollsTakesAllFiveIntoTheBasketLowersItOnTheButtonAndFriesUntilDone(); }
            finally { CultureInfo.CurrentCulture = was; }
        }

        [Fact]
        public void FryerTakesOnlyRollsDroppedOnTheBasketAndNoneBackOut()
        {
            MainCamera();
            var zoom = ZoomCamera();
            FryerStage(zoom);
            var main = new GameObject("Fryer").AddComponent<FryerStageMainController>();
            main.zoomOutCamera = main.zoomInCamera = zoom;
            main.StartStage(DishesType.chunjuan, 5, null);
            EngineHost.RunFrames(120);
            var basket = FryerStageSubController.instance.fryerBasketIngredientParent;
            var roll = GameObject.Find("CURRENTINGREDIENTCOMPONENT");
            Vector3 onPlate = roll.transform.position;

            // A roll dropped at (640, 600), off the basket, stays on the plate.
            EngineHost.Drag(roll, new Vector2(640, 600));
            Assert.Equal(onPlate, roll.transform.position);
            Assert.Equal(0, basket.childCount);
            // A drag that starts on empty screen and ends on the basket moves nothing.
            EngineHost.Drag(new Vector2(640, 600), EngineHost.ScreenPointOf(GameObject.Find("BasketDrop")));
            Assert.Equal(onPlate, roll.transform.position);
            Assert.Equal(0, basket.childCount);
            EngineHost.Drag(roll, GameObject.Find("BasketDrop"));
            Assert.Equal(basket, roll.transform.parent);
            EngineHost.RunFrames(5);
            Vector3 inBasket = roll.transform.position;
            // A roll already in the basket cannot be dragged back out; it keeps its position and
            // the count stays 1.
            EngineHost.Drag(roll, new Vector2(640, 600));
            Assert.Equal(inBasket, roll.transform.position);
            Assert.Equal(1, basket.childCount);
        }

        [Fact]
        public void MixingPutsTheFillingInPoursTheFlourAndRunsWhileThePowerButtonIsHeld()
        {
            // The PhysicsRaycaster lets pointer events reach the mixer's 3D colliders.
            MainCamera().gameObject.AddComponent<PhysicsRaycaster>();
            var main = KitchenScene.Mixer(Vector3.zero);
            int completed = 0;
            main.StartStage(DishesType.yerongqiu, 0, () => completed++);
            EngineHost.RunFrames(5);

            var filling = GameObject.Find("Filling");
            // A hit on the bowl sets the filling's isDraggingSuccessful at once.
            EngineHost.Drag(filling, GameObject.Find("Bowl"));
            Assert.True(filling.GetComponent<MixerIngredientController>().isDraggingSuccessful);
            EngineHost.RunFrames(20);
            var flour = GameObject.Find("Flour");
            Vector2 at = EngineHost.ScreenPointOf(flour);
            // Flour pours on a 150-pixel leftward swipe from its screen point, and FlourDust shows
            // ten frames later.
            EngineHost.Drag(at, at + new Vector2(-150, 0));
            EngineHost.RunFrames(10);
            Assert.True(GameObject.Find("FlourDust").activeSelf);

            var model = MixerSubControllerV2.instance.modelController;
            // The power button's detector becomes active only after the pour, within 300 frames.
            Assert.True(EngineHost.RunUntil(() => model.powerButtonInputDetector.activeInHierarchy, 300));
            EngineHost.SetMousePosition(EngineHost.ScreenPointOf(model.powerButtonInputDetector));
            // Mixing runs only while the button is held: on after 45 frames held, off 30 frames
            // after release. The time held so far, between 1.4 and 1.6, is kept.
            EngineHost.MouseDown();
            EngineHost.RunFrames(45);
            Assert.True(model.isMixing);
            EngineHost.MouseUp();
            EngineHost.RunFrames(30);
            Assert.False(model.isMixing);
            Assert.InRange(model.accumulatedMixingTime, 1.4f, 1.6f);
            Assert.Equal(0, completed);

            // A second, 60-frame hold adds to the stored time. It finishes mixing, hides the
            // button detector and sets IsStirFinished.
            EngineHost.MouseDown();
            EngineHost.RunFrames(60);
            EngineHost.MouseUp();
            Assert.False(model.powerButtonInputDetector.activeSelf);
            Assert.True(model.modelAnimator.GetBool("IsStirFinished"));
            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void MixerFillingMissedOffTheBowlGoesBackAndFlourPoursOnlyOnASwipeItsWay()
        {
            MainCamera().gameObject.AddComponent<PhysicsRaycaster>();
            KitchenScene.Mixer(Vector3.zero).StartStage(DishesType.yerongqiu, 0, null);
            EngineHost.RunFrames(5);
            var filling = GameObject.Find("Filling");
            // The filling's pieces under IngredientParent go back to this position when the drop
            // misses.
            var pieces = filling.transform.Find("IngredientParent");
            Vector3 home = pieces.position;

            // A drop at (640, 700) misses the bowl: the pieces return and isDraggingSuccessful
            // stays false.
            EngineHost.Drag(filling, new Vector2(640, 700));
            Assert.Equal(home, pieces.position);
            Assert.False(filling.GetComponent<MixerIngredientController>().isDraggingSuccessful);
            EngineHost.Drag(filling, GameObject.Find("Bowl"));
            EngineHost.RunFrames(20);

            var flour = GameObject.Find("Flour");
            Vector2 at = EngineHost.ScreenPointOf(flour);
            // A rightward swipe and a short 30-pixel leftward one start no pour; only the
            // 150-pixel leftward swipe does.
            EngineHost.Drag(at, at + new Vector2(150, 0));
            EngineHost.Drag(at, at + new Vector2(-30, 0));
            EngineHost.RunFrames(10);
            Assert.False(flour.GetComponent<MixerMianFenController>().hasAnimationStarted);
            EngineHost.Drag(at, at + new Vector2(-150, 0));
            Assert.True(flour.GetComponent<MixerMianFenController>().hasAnimationStarted);

            // The model's reset leaves its Reset trigger set for the animator to take.
            var model = MixerSubControllerV2.instance.modelController;
            // Adds a transition to a Reset state on the Reset parameter, so the state one frame
            // later shows whether ResetAnimator left the trigger set.
            model.modelAnimator.runtimeAnimatorController = new RuntimeAnimatorController { transitions = { ("", "Reset", "Reset", 0f) } };
            model.ResetAnimator();
            EngineHost.RunFrames(1);
            Assert.True(model.modelAnimator.GetCurrentAnimatorStateInfo(0).IsName("Reset"));
        }

        // Sugared rings in the z = 0 plane: two rings on the plate (left), the syrup bowl (below), the
        // product plate with two slots and a sugar-catching top (right), the sugar bottle above.
        static void SugaredRingsFlow()
        {
            // Each grain spawned from this template carries a Rigidbody, which the sugaring test
            // counts.
            var sugar = EngineHost.RegisterPrefab("Sugar", g => g.AddComponent<Rigidbody>());
            EngineHost.RegisterPrefab("Kitchen/DoughStage/v2/TianTianQuan", g =>
            {
                new GameObject("Anchor").transform.SetParent(g.transform, false);
                var flow = g.AddComponent<DoughTianTianQuan>();
                flow.dragPlane = new GameObject("DragPlane").transform;
                flow.dragPlane.SetParent(g.transform, false);
                // Rotating -90 degrees about x turns local +z to world +y and local +y to world
                // -z. The drag plane's local x–z plane is therefore the world x–y plane, with its
                // up facing the camera.
                flow.dragPlane.eulerAngles = new Vector3(-90, 0, 0);
                flow.ingredientPlate = new GameObject("RingPlate").AddComponent<DoughIngredientContainer>();
                flow.ingredientPlate.transform.SetParent(g.transform, false);
                for (int k = 0; k < 2; k++)
                    Cube("Ring" + k, flow.ingredientPlate.transform, new Vector3(-2, k - 0.5f, 0)).AddComponent<DoughDounut>();
                flow.bowl = Cube("SyrupBowl", g.transform, new Vector3(0, -1.5f, 0), 1f).AddComponent<DoughIngredientContainer>();
                // The dip position is at y -0.8, where the sugaring test expects each ring 20
                // frames after its drop on the bowl.
                flow.bowlDounutPosition = new GameObject("DipPosition").transform;
                flow.bowlDounutPosition.SetParent(g.transform, false);
                flow.bowlDounutPosition.localPosition = new Vector3(0, -0.8f, 0);
                flow.productPlate = Cube("ProductPlate", g.transform, new Vector3(2, 0, 0), 1f).AddComponent<DoughIngredientContainer>();
                // Ring k is expected to settle in Slot k of the product plate.
                for (int k = 0; k < 2; k++)
                    new GameObject("Slot" + k).transform.SetParent(flow.productPlate.transform, false);
                Cube("SugarCatcher", flow.productPlate.transform, Vector3.zero, 1f).layer = 4;
                flow.productDecoPosition = new GameObject("DecoPosition").transform;
                flow.productDecoPosition.SetParent(g.transform, false);
                // The bottle sits at (-2, 2.5, 0); a press on it starts the pouring, and while
                // held it drops sugar through the spout.
                var bottleObject = Cube("SugarBottle", g.transform, new Vector3(-2, 2.5f, 0));
                bottleObject.AddComponent<DoughIngredientContainer>();
                var bottle = flow.sugarBottle = bottleObject.AddComponent<DounutSugarBottle>();
                bottle.dropOutTrans = new GameObject("Spout").transform;
                bottle.dropOutTrans.SetParent(bottleObject.transform, false);
                bottle.sugarPfs = new[] { sugar };
                bottle.sfx = bottleObject.AddComponent<AudioSource>();
                // The bottle turns by 90 degrees about z at speed 2 while pouring.
                bottle.rotateDegrees = new Vector3(0, 0, 90);
                bottle.rotateSpd = 2;
                flow.completeFx = g.AddComponent<ParticleSystem>();
            });
        }

        [Fact]
        public void SugaringRingsDipsEachInSyrupSetsItInItsPlateSlotThenTakesSugarUntilEnough()
        {
            MainCamera();
            // Two dough poses for this flow.
            Kitchen("面团0", "面团1");
            SugaredRingsFlow();
            var main = new GameObject("Dough").AddComponent<DoughStageMainController>();
            int completed = 0;
            main.StartStage(DishesType.TianTianQuan, 0, () => completed++);
            EngineHost.RunFrames(20);

            for (int k = 0; k < 2; k++)
            {
                var ring = GameObject.Find("Ring" + k);
                // After 20 frames in the syrup the ring is at the dip height, y -0.8 to two
                // places. After 60 more it can be dragged onto the plate.
                EngineHost.Drag(ring, GameObject.Find("SyrupBowl"));
                EngineHost.RunFrames(20);
                Assert.Equal(-0.8f, ring.transform.position.y, 2);
                EngineHost.RunFrames(60);
                EngineHost.Drag(ring, GameObject.Find("ProductPlate"));
                EngineHost.Step();
                // One frame after the drop the ring's parent is Slot k.
                Assert.Equal("Slot" + k, ring.transform.parent.name);
            }
            EngineHost.RunFrames(60);
            // With both rings set the stage still waits for sugar.
            Assert.Equal(0, completed);

            var bottle = GameObject.Find("SugarBottle");
            // The screen point 0.8 units above the product plate's centre is where the bottle is
            // held while it pours.
            Vector2 over = Camera.main.WorldToScreenPoint(GameObject.Find("ProductPlate").transform.position + new Vector3(0, 0.8f, 0));
            EngineHost.SetMousePosition(EngineHost.ScreenPointOf(bottle));
            EngineHost.MouseDown();
            EngineHost.Step();
            // The pointer alternates by one pixel (i % 2 gives 0, 1, 0, 1 ...) so it moves on
            // every one of the 150 frames.
            for (int i = 0; i < 150; i++)
            {
                EngineHost.SetMousePosition(over + new Vector2(i % 2, 0));
                EngineHost.Step();
            }
            // By now at least 12 Rigidbody objects exist, yet the stage waits for release before
            // completing.
            Assert.True(Object.FindObjectsOfType<Rigidbody>().Length >= 12);
            Assert.Equal(0, completed);
            EngineHost.MouseUp();
            Assert.True(EngineHost.RunUntil(() => completed == 1, 200));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void RingMissedOffTheBowlGoesBackToItsPlateAndTappingTheBowlShakesThePlate()
        {
            MainCamera();
            Kitchen("面团0", "面团1");
            SugaredRingsFlow();
            new GameObject("Dough").AddComponent<DoughStageMainController>().StartStage(DishesType.TianTianQuan, 0, null);
            EngineHost.RunFrames(20);
            var ring = GameObject.Find("Ring0");
            Vector3 home = ring.transform.position;

            // A drop at (1000, 650) misses the bowl; 15 frames later the ring is back at its start
            // and still under RingPlate.
            EngineHost.Drag(ring, new Vector2(1000, 650));
            EngineHost.RunFrames(15);
            Assert.Equal(home, ring.transform.position);
            Assert.Equal("RingPlate", ring.transform.parent.name);

            // A tap on the bowl tilts the ring plate about z at once; 30 frames later the angle is
            // back to 0.
            EngineHost.Click(GameObject.Find("SyrupBowl"));
            Assert.NotEqual(0f, GameObject.Find("RingPlate").transform.eulerAngles.z);
            EngineHost.RunFrames(30);
            Assert.Equal(0f, GameObject.Find("RingPlate").transform.eulerAngles.z, 3);
        }

        // The cookie bench 5 units in front of the camera: the cream bottle (left) pours into the piping bag,
        // which then pipes one cookie on each of eight trays in a row.
        static void CookieBench()
        {
            // Adds to Camera.main, so MainCamera must have been called first.
            Camera.main.gameObject.AddComponent<PhysicsRaycaster>();
            Kitchen("曲奇摄像机");
            // The pose moves to the origin, 5 units in front of the bench.
            GameObject.Find("曲奇摄像机").transform.position = Vector3.zero;
            new GameObject("Robot").AddComponent<MoveMakeRobot>();
            var hintCanvas = new GameObject("PipingHint");
            // The guide's canvas is the PipingHint object.
            new GameObject("Guide").AddComponent<GuildManager>()._canvas = hintCanvas;
            var cookie = EngineHost.RegisterPrefab("Cookie", g => g.AddComponent<Animator>());
            EngineHost.RegisterPrefab("Kitchen/CookiesStage/Cookies", g =>
            {
                g.transform.position = new Vector3(0, 0, 5);
                var bench = g.AddComponent<CookiesQueue>();
                // Eight trays at x = 0.3 i - 1, from -1 up to 1.1 in steps of 0.3, all at y -1.5.
                bench._List = new Transform[8];
                for (int i = 0; i < 8; i++)
                    (bench._List[i] = new GameObject("Tray" + i).transform).SetParent(g.transform, false);
                for (int i = 0; i < 8; i++)
                    bench._List[i].localPosition = new Vector3(i * 0.3f - 1, -1.5f, 0);
                bench._Message = new GameObject("PipingPose");
                bench._Message.transform.SetParent(g.transform, false);
                bench._jiNaiQi = new GameObject("PipingBag", typeof(Animator));
                bench._jiNaiQi.transform.SetParent(g.transform, false);
                bench._jiNaiQi.transform.localPosition = new Vector3(1.5f, 1, 0);
                // The capsule collider is what the squeezes hit. The test waits for it to be
                // enabled before each squeeze.
                bench._jiNaiQi.AddComponent<CapsuleCollider>().height = 0.5f;
                bench._jiNaiQi.AddComponent<CManager>();
                // One hidden Fx object fills the bottle, effect and guide slots.
                bench._bottle = bench._effectPrefab = bench._guild = new GameObject("Fx");
                bench._bottle.transform.SetParent(g.transform, false);
                bench._bottle.SetActive(false);
                bench._QuqiPrefab = cookie;
                var cream = new GameObject("Cream", typeof(Animator));
                cream.transform.SetParent(g.transform, false);
                cream.transform.localPosition = new Vector3(-1.5f, 1, 0);
                Cube("Body", cream.transform, Vector3.zero);
                var pour = cream.AddComponent<DragCondiment6>();
                // The cream pours at the piping bag's transform.
                pour.pourPos = bench._jiNaiQi.transform;
                pour.effect = cream.AddComponent<ParticleSystem>();
                pour._guild = new GameObject("PourHint");
            });
        }

        [Fact]
        public void PipingCookiesPoursTheCreamIntoTheBagThenEightDownwardSqueezesFillTheTrays()
        {
            MainCamera();
            CookieBench();
            int completed = 0;
            new GameObject("CookieStage").AddComponent<CookieStage>().StartStage(DishesType.quqi, 0, () => completed++);
            EngineHost.Step();
            Vector2 cream = EngineHost.ScreenPointOf(GameObject.Find("Body"));
            // A 200-pixel drag to the right from the cream bottle's body starts the pour. The bag
            // gains a ClickBiaoHuaqi component within 300 frames once it is ready to pipe.
            EngineHost.Drag(cream, cream + new Vector2(200, 0));
            var bag = GameObject.Find("PipingBag");
            Assert.True(EngineHost.RunUntil(() => bag.GetComponent<ClickBiaoHuaqi>() != null, 300));

            for (int i = 0; i < 8; i++)
            {
                // Before squeeze i the bag must again have ClickBiaoHuaqi and an enabled collider,
                // and tray i already holds one child.
                Assert.True(EngineHost.RunUntil(() => bag.GetComponent<ClickBiaoHuaqi>() != null && bag.GetComponent<Collider>().enabled, 200));
                Assert.Equal(1, GameObject.Find("Tray" + i).transform.childCount);
                Vector2 at = EngineHost.ScreenPointOf(bag);
                // Each squeeze is a 60-pixel downward drag from the bag's screen point.
                EngineHost.Drag(at, at + new Vector2(0, -60));
                EngineHost.RunFrames(30);
            }
            // The stage has not completed right after the eighth squeeze. When it does, the bag
            // has risen above y 1.9 from its start at y 1.
            Assert.Equal(0, completed);
            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            Assert.True(bag.transform.position.y > 1.9f);
            Assert.Empty(EngineHost.Errors);
        }

        // The beef on the board with the mallet above it; the mallet's swipe area is wired to OnSliderDown.
        static BeatBeefMainController BeefBoard()
        {
            // The PhysicsRaycaster lets the slides reach the cube collider on the mallet.
            MainCamera().gameObject.AddComponent<PhysicsRaycaster>();
            Kitchen("锤牛肉界面镜头");
            var stage = new GameObject("BeatBeef").AddComponent<BeatBeefMainController>();
            var content = new GameObject("Content").transform;
            content.SetParent(stage.transform, false);
            // Content starts inactive. GameObject.Find only returns active objects, so the tests
            // can find beef and rouchui only after StartStage has shown it.
            content.gameObject.SetActive(false);
            new GameObject("beef", typeof(Animator)).transform.SetParent(content, false);
            var mallet = new GameObject("rouchui", typeof(Animator)).transform;
            mallet.SetParent(content, false);
            new GameObject("拍打肉渣", typeof(ParticleSystem)).transform.SetParent(mallet, false);
            // A 2-unit box centred on the mallet takes the slides, which are passed straight to
            // the stage's OnSliderDown.
            var detector = Cube("InputDetector", mallet, Vector3.zero, 2f);
            detector.AddComponent<IndicationUISetController>();
            detector.AddComponent<SlideInputReceiver>().onDragInputReceivedCallBack.AddListener(stage.OnSliderDown);
            return stage;
        }

        static void Swipe(Vector2 by)
        {
            // Every swipe starts at (640, 360) and passes 4 as Drag's last argument.
            Vector2 centre = new Vector2(640, 360);
            EngineHost.Drag(centre, centre + by, 4);
        }

        [Fact]
        public void BeatingBeefTakesSixDownwardStrikesThenTheMalletLeavesAndTheStageEnds()
        {
            var stage = BeefBoard();
            int completed = 0;
            stage.StartStage(DishesType.HeiJiaoNiuPai, 0, () => completed++);
            EngineHost.RunFrames(20);
            var beef = GameObject.Find("beef").GetComponent<Animator>();

            // Five downward strikes, 40 frames apart, set beat1, beat2 and beat3, but the stage
            // does not complete and the mallet stays.
            for (int i = 0; i < 5; i++)
            {
                Swipe(new Vector2(0, -100));
                EngineHost.RunFrames(40);
            }
            Assert.True(beef.GetBool("beat1") && beef.GetBool("beat2") && beef.GetBool("beat3"));
            Assert.Equal(0, completed);
            Assert.NotNull(GameObject.Find("rouchui"));

            // The sixth strike ends the stage within 100 frames and removes the mallet object.
            Swipe(new Vector2(0, -100));
            Assert.True(EngineHost.RunUntil(() => completed == 1, 100));
            Assert.Null(GameObject.Find("rouchui"));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void MalletStrikesOnlyOnADownwardSwipeAndOnceUntilItIsBack()
        {
            var stage = BeefBoard();
            stage.StartStage(DishesType.HeiJiaoNiuPai, 0, null);
            EngineHost.RunFrames(20);
            var mallet = GameObject.Find("rouchui").GetComponent<Animator>();

            // An upward swipe sets no beat.
            Swipe(new Vector2(0, 100));
            Assert.False(mallet.GetBool("beat"));
            Swipe(new Vector2(0, -100));
            Assert.True(mallet.GetBool("beat"));
            // The trigger is cleared by hand. A strike right after it is ignored, and after 30
            // frames a strike counts again.
            mallet.ResetTrigger("beat");
            Swipe(new Vector2(0, -100));
            Assert.False(mallet.GetBool("beat"));
            EngineHost.RunFrames(30);
            Swipe(new Vector2(0, -100));
            Assert.True(mallet.GetBool("beat"));
        }

        [Fact]
        public void FillingMouldsTakesADownLeftSwipeOnTheBowlOverEachMouldAndRaisesItsDough()
        {
            MainCamera();
            Kitchen("面团0");
            EngineHost.RegisterPrefab("Kitchen/MoldFillingStage/TianTianQuan", g =>
            {
                var filling = g.AddComponent<TianTianQuanMoldFilling>();
                // Moulds at (-1, -1) and (1, -1), and the bowl starts over Mould0 at (-1, 0).
                var moulds = new[] { Cube("Mould0", g.transform, new Vector3(-1, -1, 0)), Cube("Mould1", g.transform, new Vector3(1, -1, 0)) };
                var bowl = Cube("Bowl", g.transform, new Vector3(-1, 0, 0), 1f);
                // The animator goes from pour to empty with no parameter, using 1 as the
                // transition's number.
                bowl.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { transitions = { ("pour", "empty", "", 1f) } };
                var tour = new GameObject("Tour").AddComponent<TourObj>();
                tour.transform.SetParent(g.transform, false);
                tour.targetObj = new GameObject("Hand");
                tour.targetObj.transform.SetParent(tour.transform, false);
                Wire(filling, "dounuts", moulds);
                Wire(filling, "fillingBowl", bowl);
                Wire(filling, "pourFx", bowl.AddComponent<ParticleSystem>());
                Wire(filling, "tourObj", tour);
                // The dough level inside a mould goes to local y -0.5 once it is filled.
                Wire(filling, "localFillPosition", -0.5f);
            });
            var stage = new GameObject("MoldFilling").AddComponent<MoldFillingStageController>();
            int completed = 0;
            stage.StartStage(DishesType.TianTianQuan, 0, () => completed++);
            EngineHost.RunFrames(2);

            for (int i = 0; i < 2; i++)
            {
                var bowl = GameObject.Find("Bowl");
                // The bowl's x is i * 2 - 1: -1 over Mould0, then 1 over Mould1.
                Assert.Equal(i * 2 - 1, bowl.transform.position.x, 3);
                Vector2 at = EngineHost.ScreenPointOf(bowl);
                // An 80-pixel swipe down and left pours, which plays the bowl's particle system
                // within two frames.
                EngineHost.Drag(at, at + new Vector2(-80, -80));
                EngineHost.RunFrames(2);
                Assert.True(bowl.GetComponent<ParticleSystem>().isPlaying);
                EngineHost.RunFrames(90);
                // Ninety frames later the mould sits at local y -0.5, and 70 more let the bowl
                // move on.
                Assert.Equal(-0.5f, GameObject.Find("Mould" + i).transform.localPosition.y, 3);
                EngineHost.RunFrames(70);
            }

            Assert.True(EngineHost.RunUntil(() => completed == 1, 200));
            Assert.Empty(EngineHost.Errors);
        }

        // Turns the pointer once round a screen point, in steps of 10 degrees, pressing first.
        static void Crank(Vector2 centre, float radius, int turns)
        {
            // The pointer starts at angle 0, to the right of the centre. Step i sets angle -10 i
            // degrees, so with screen y up the pointer moves clockwise: below, then left, then
            // above. Each turn is 36 steps, so two turns take 72 frames after the press.
            EngineHost.SetMousePosition(centre + new Vector2(radius, 0));
            EngineHost.MouseDown();
            EngineHost.Step();
            for (int i = 1; i <= 36 * turns; i++)
            {
                float a = -i * 10f * Mathf.Deg2Rad;
                EngineHost.SetMousePosition(centre + new Vector2(Mathf.Cos(a), Mathf.Sin(a)) * radius);
                EngineHost.Step();
            }
            // The release gets its own frame after the last move.
            EngineHost.MouseUp();
            EngineHost.Step();
        }

        // The noodle machine: its crank at the centre, the pressed noodles below it, the dish to the right.
        static NoodlePressingStageController NoodleMachine()
        {
            MainCamera();
            Kitchen("制面机0", "制面机1");
            var room = new GameObject("Room").transform;
            // The machine stays inactive while it is wired and is activated only at the end.
            var machine = new GameObject("NoodlePress");
            machine.transform.SetParent(room);
            machine.SetActive(false);
            var stage = machine.AddComponent<NoodlePressingStageController>();
            // A 1-unit crank at the centre: radius 0.5, gestureClockwise false, and the detector
            // disabled until the stage enables it.
            var crank = Cube("Crank", stage.transform, Vector3.zero, 1f).AddComponent<SpinGestureDetection>();
            crank.radius = 0.5f;
            crank.gestureClockwise = false;
            crank.enabled = false;
            // Rotated as in SugaredRingsFlow, so the plane's local x–z lies in the world x–y
            // plane.
            var plane = new GameObject("DragPlane").transform;
            plane.SetParent(stage.transform, false);
            plane.eulerAngles = new Vector3(-90, 0, 0);
            // The noodles hang at (0, -2). The 3-unit drag area spans them and the dish at (2,
            // -2), and a drop counts only on the dish's collider.
            var noodles = Cube("Noodles", stage.transform, new Vector3(0, -2, 0)).AddComponent<CompleteNoodleDrag>();
            noodles.dragArea = Cube("DragArea", stage.transform, new Vector3(1, -2, 0.5f), 3f).GetComponent<Collider>();
            noodles.targetRegion = Cube("Dish", stage.transform, new Vector3(2, -2, 0), 1f).GetComponent<Collider>();
            var tourObject = new GameObject("Tour");
            tourObject.transform.SetParent(machine.transform);
            var tour = tourObject.AddComponent<TourObj>();
            tour.targetObj = new GameObject("Hand");
            Wire(stage, "anim", stage.gameObject.AddComponent<Animator>());
            Wire(stage, "dragPlane", plane);
            Wire(stage, "spiner", crank);
            Wire(stage, "completeDish", noodles.targetRegion.gameObject);
            // The one strand at (0, -1) is hidden 120 frames after the machine finishes.
            Wire(stage, "noodlePieces", new[] { Cube("Strand", stage.transform, new Vector3(0, -1, 0)) });
            Wire(stage, "spinTime", 2f);
            Wire(stage, "completeNoodles", noodles);
            Wire(stage, "tour", tour);
            Wire(stage, "sfx", stage.gameObject.AddComponent<AudioSource>());
            // A sibling under Room; the pressing test expects StartStage to deactivate it.
            new GameObject("things_to_hide").transform.SetParent(room);
            stage.gameObject.SetActive(true);
            return stage;
        }

        [Fact]
        public void PressingNoodlesRunsTheMachineWhileTheCrankTurnsThenTheNoodlesGoOnTheDish()
        {
            var stage = NoodleMachine();
            int completed = 0;
            stage.StartStage(DishesType.yidalimian, 0, () => completed++);
            EngineHost.Step();
            Assert.False(stage.transform.parent.Find("things_to_hide").gameObject.activeSelf);
            var machine = stage.GetComponent<Animator>();
            Vector2 centre = EngineHost.ScreenPointOf(GameObject.Find("Crank"));

            // One clockwise turn at 20 pixels puts the animator in running at a normalized time
            // between 0.5 and 0.65. A second turn and one more frame reach finish.
            Crank(centre, 20, 1);
            Assert.True(machine.GetCurrentAnimatorStateInfo(0).IsName("running"));
            Assert.InRange(machine.GetCurrentAnimatorStateInfo(0).normalizedTime, 0.5f, 0.65f);
            Crank(centre, 20, 1);
            EngineHost.Step();
            Assert.True(machine.GetCurrentAnimatorStateInfo(0).IsName("finish"));
            EngineHost.RunFrames(120);
            Assert.False(stage.transform.Find("Strand").gameObject.activeSelf);

            var noodles = GameObject.Find("Noodles");
            // A drop on the dish reparents the noodles to it, and completion follows within 100
            // frames.
            EngineHost.Drag(noodles, GameObject.Find("Dish"));
            Assert.Equal("Dish", noodles.transform.parent.name);
            Assert.True(EngineHost.RunUntil(() => completed == 1, 100));
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void NoodleMachineIgnoresTheCrankTurnedBackwardsAndNoodlesDroppedOffTheDish()
        {
            var stage = NoodleMachine();
            int completed = 0;
            stage.StartStage(DishesType.yidalimian, 0, () => completed++);
            EngineHost.Step();
            var machine = stage.GetComponent<Animator>();
            Vector2 centre = EngineHost.ScreenPointOf(GameObject.Find("Crank"));

            EngineHost.SetMousePosition(centre + new Vector2(20, 0));
            EngineHost.MouseDown();
            // Two turns with positive angles, counterclockwise on screen, leave the machine out of
            // running.
            for (int i = 1; i <= 72; i++)
            {
                EngineHost.SetMousePosition(centre + new Vector2(Mathf.Cos(i * 10f * Mathf.Deg2Rad), Mathf.Sin(i * 10f * Mathf.Deg2Rad)) * 20);
                EngineHost.Step();
            }
            EngineHost.MouseUp();
            Assert.False(machine.GetCurrentAnimatorStateInfo(0).IsName("running"));

            // Two clockwise turns run the machine; 120 frames let the noodles hang ready to drag.
            Crank(centre, 20, 2);
            EngineHost.RunFrames(120);
            var noodles = GameObject.Find("Noodles");
            Vector3 hanging = noodles.transform.position;
            // A drop at (100, 700) misses the dish. Twenty frames later the noodles are back where
            // they hung, and no completion follows.
            EngineHost.Drag(noodles, new Vector2(100, 700));
            EngineHost.RunFrames(20);
            Assert.Equal(hanging, noodles.transform.position);
            EngineHost.RunFrames(60);
            Assert.Equal(0, completed);
        }

        [Fact]
        public void PressingNoodlesV1RunsThePressWhileThePointerTurnsRoundTheCrankUntilTheClipEnds()
        {
            MainCamera();
            EngineHost.RegisterPrefab("Kitchen/NoodlePressStage/SubController", g =>
            {
                var parent = Node("GeneralParent", g.transform);
                var sub = g.AddComponent<NoodlePressSubController>();
                sub.endEffect = Node("EndEffect", parent);
                // Spin input goes through a screen-space canvas whose 400 by 400 image carries the
                // receiver.
                var canvas = new GameObject("InputCanvas", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster));
                canvas.transform.SetParent(parent, false);
                var hint = new GameObject("Hint", typeof(RectTransform), typeof(Image));
                hint.transform.SetParent(canvas.transform, false);
                ((RectTransform)hint.transform).sizeDelta = new Vector2(400, 400);
                hint.AddComponent<NoodlePressSpinInputReceiver>().mainController = sub;
                var press = Node("Press", parent).gameObject;
                // StartDefaultAnimation moves the press into its press state, and
                // OnAnimationFinished is raised at time 1 of that clip.
                press.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController
                {
                    transitions = { ("", "press", "StartDefaultAnimation", 0f) },
                    events = { ("press", 1f, "OnAnimationFinished") }
                };
                sub.modelController = press.AddComponent<NoodlePressModelController>();
            });
            var main = new GameObject("NoodlePressV1").AddComponent<NoodlePressMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            int completed = 0;
            main.StartStage(DishesType.yidalimian, 0, () => completed++);
            // Sixty frames pass without completion, since the press waits for the crank.
            EngineHost.RunFrames(60);
            Assert.Equal(0, completed);

            var hint = GameObject.Find("Hint");
            // Passes 40 to Drag on the hint with the same start and end. The hint is still active
            // 30 frames later, so this does not end the stage.
            EngineHost.Drag(hint, hint, 40);
            EngineHost.RunFrames(30);
            Assert.True(hint.activeInHierarchy);
            // One clockwise turn round the hint finishes the press; completion follows within 100
            // frames.
            Crank(EngineHost.ScreenPointOf(hint), 20, 1);
            Assert.True(EngineHost.RunUntil(() => completed == 1, 100));
            Assert.Empty(EngineHost.Errors);
        }

        /// <summary>
        /// Keeps local values when parenting and can leave the node inactive, which the sushi bench
        /// uses for parts the stage shows later.
        /// </summary>
        static Transform Node(string name, Transform parent, bool active = true)
        {
            var t = new GameObject(name).transform;
            t.SetParent(parent, false);
            t.gameObject.SetActive(active);
            return t;
        }

        // A screen-filling overlay canvas that takes slides.
        static SlideInputReceiver SlideCanvas(string name, Transform parent, bool active)
        {
            // The Image gives the GraphicRaycaster a target covering the canvas.
            var g = new GameObject(name, typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster), typeof(Image));
            g.transform.SetParent(parent, false);
            g.SetActive(active);
            return g.AddComponent<SlideInputReceiver>();
        }

        // A sushi ingredient: its collider, and the IngredientParent (one piece) that goes onto the mat.
        static void SushiIngredient(GameObject g)
        {
            g.AddComponent<BoxCollider>();
            // Piece sits under IngredientParent, which sits under the ingredient.
            Node("Piece", Node("IngredientParent", g.transform));
        }

        // The sushi bench, turned as the stage turns it: the tray below, the mat (shousilian) above, the roll's parts,
        // and the slide areas for spreading the rice, rolling, plating and cutting, wired as the prefab wires them.
        static SuShiRollMainController SushiBench()
        {
            MainCamera();
            EngineHost.RegisterPrefab("Kitchen/SuShiRollStage/SubController", g =>
            {
                g.AddComponent<SuShiRollSubController>();
                var parent = Node("GeneralParent", g.transform);
                var tray = Node("IngredientParent", parent).gameObject.AddComponent<LDFWTweenPosition>();
                // The tray tween starts and ends at (0, -1, 0), so the tray stays in place.
                tray.fromValue = tray.toValue = tray.transform.localPosition = new Vector3(0, -1, 0);
                var container = Node("Container", parent);
                // The mat at (0, 1, 0) is the drop target. The roll model holds its own inactive
                // "shousilian", so tests look up the mat under Container.
                Cube("shousilian", container, new Vector3(0, 1, 0), 1f);
                Node("dropPoint", container).localPosition = new Vector3(0, 1, 0);
                var result = Node("Result", parent);
                // The roll model starts inactive. The names mifan, Point001 and DJ_shousi_00 to 03
                // must stay as spelt, with 01, 02 and 03 as children of 00.
                var roll = Node("ZhuQian", result, false);
                roll.gameObject.AddComponent<Animator>();
                Node("mifan", roll).gameObject.AddComponent<SkinnedMeshRenderer>();
                var point = Node("Point001", roll);
                var slices = Node("DJ_shousi_00", Node("help_DJ_shousi_00", point));
                for (int i = 1; i <= 3; i++) Node("DJ_shousi_0" + i, slices);
                Node("help_DJ_shousilian_00", point);
                Node("shousilian", roll);
                // The knife canvas starts hidden under Result, and its slides go to the cut
                // handler.
                var knife = SlideCanvas("Canvas", result, false);
                EngineHost.AddPersistentListener(knife.onDragInputReceivedCallBack, knife.gameObject.AddComponent<CutController>().OnCutLineSliderInputReceived);
                // Each slide area is active inside a parent that starts inactive, so it takes
                // input only once the stage shows the parent.
                var spread = SlideCanvas("Area", Node("InputDetector", parent, false), true);
                spread.transform.parent.gameObject.AddComponent<IndicationUISetController>();
                EngineHost.AddPersistentListener(spread.onDragInputReceivedCallBack, spread.gameObject.AddComponent<MiFanInputController>().OnMiFanSliderInputReceived);
                var rolling = SlideCanvas("RollArea", Node("SliderUI", parent, false), true);
                rolling.transform.parent.gameObject.AddComponent<IndicationUISetController>();
                EngineHost.AddPersistentListener(rolling.onDragInputReceivedCallBack, rolling.gameObject.AddComponent<SliderController>().OnCutLineSliderInputReceived);
                // DragUI turns pointer down, drag and up into grab, drag and drop of the finished
                // roll.
                var drag = SlideCanvas("DragUI", parent, false);
                var dragger = drag.gameObject.AddComponent<DragController>();
                EngineHost.AddPersistentListener(drag.onPointerDownInputReceivedCallBack, dragger.GrabIngredient);
                EngineHost.AddPersistentListener(drag.onDragInputReceivedCallBack, dragger.DragIngredient);
                EngineHost.AddPersistentListener(drag.onPointerUpInputReceivedCallBack, dragger.DropIngredient);
                Node("dragPoint", parent);
                Node("shousi", parent, false);
            });
            // HaiTai and MiFan share one builder; PeiCai wraps its cucumber in a tweened Side
            // node.
            EngineHost.RegisterPrefab("Kitchen/SuShiRollStage/HaiTai", SushiIngredient);
            EngineHost.RegisterPrefab("Kitchen/SuShiRollStage/MiFan", SushiIngredient);
            EngineHost.RegisterPrefab("Kitchen/SuShiRollStage/PeiCai", g =>
            {
                var side = Node("Side", g.transform);
                side.gameObject.AddComponent<LDFWTweenPosition>();
                SushiIngredient(Node("Cucumber", side).gameObject);
            });
            EngineHost.RegisterPrefab("Kitchen/Condiments/CondimentV2/ShaLa", g =>
            {
                // The bottle animator starts in squeeze, with its speed taken from the speed
                // parameter.
                g.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { defaultState = "squeeze", speedParameters = { ("squeeze", "speed") } };
                var bottle = Cube("Bottle", Node("shala006", g.transform), Vector3.zero);
                bottle.AddComponent<IndicationUISetController>();
                var squeeze = bottle.AddComponent<SlideInputReceiver>();
                EngineHost.AddPersistentListener(squeeze.onDragInputReceivedCallBack, bottle.AddComponent<ShaLaController>().OnShaLaSliderInputReceived);
            });
            EngineHost.RegisterPrefab("Kitchen/SuShiRollStage/plate", g =>
            {
                g.AddComponent<BoxCollider>();
                g.AddComponent<LDFWTweenRotation>();
            });
            // The main controller sits under Room next to a node named
            // CuttingBoardStageController.
            var room = new GameObject("Room").transform;
            Node("CuttingBoardStageController", room);
            var main = Node("SuShiRoll", room).gameObject.AddComponent<SuShiRollMainController>();
            main.zoomOutCamera = main.zoomInCamera = ZoomCamera();
            // At (-10, 0, 0), turned 90 degrees about y, the zoom camera looks along +x.
            main.zoomOutCamera.transform.position = new Vector3(-10, 0, 0);
            main.zoomOutCamera.transform.eulerAngles = new Vector3(0, 90, 0);
            return main;
        }

        [Fact]
        public void RollingSushiTakesEachIngredientOntoTheMatThenSaucingRollingPlatingAndThreeCuts()
        {
            var main = SushiBench();
            int completed = 0;
            main.StartStage(DishesType.shousi, 0, () => completed++);
            // A local function, so the mat is looked up again each time it is used.
            GameObject Mat() => GameObject.Find("Container").transform.Find("shousilian").gameObject;
            // Instances carry the "(Clone)" suffix. Each plate is dragged onto the mat after 100
            // frames.
            foreach (var plate in new[] { "HaiTai(Clone)", "MiFan(Clone)" })
            {
                EngineHost.RunFrames(100);
                EngineHost.Drag(GameObject.Find(plate), Mat());
            }
            EngineHost.RunFrames(20);
            Vector2 at = EngineHost.ScreenPointOf(GameObject.Find("Area"));
            // The rice is spread with a 300-pixel drag to the right across Area, passing 70 as
            // Drag's last argument.
            EngineHost.Drag(at, at + new Vector2(300, 0), 70);
            EngineHost.RunFrames(100);
            EngineHost.Drag(GameObject.Find("Cucumber"), Mat());
            EngineHost.RunFrames(40);
            // Three 100-pixel upward squeezes on the sauce bottle, 60 frames apart.
            for (int i = 0; i < 3; i++)
            {
                EngineHost.RunFrames(60);
                var bottle = GameObject.Find("Bottle");
                EngineHost.Drag(bottle, EngineHost.ScreenPointOf(bottle) + new Vector2(0, 100));
            }
            EngineHost.RunFrames(60);
            at = EngineHost.ScreenPointOf(GameObject.Find("RollArea"));
            // Rolling is a 100-by-100-pixel drag up and right on RollArea, followed by 200 frames.
            EngineHost.Drag(at, at + new Vector2(100, 100));
            EngineHost.RunFrames(200);
            EngineHost.Drag(GameObject.Find("DragUI"), GameObject.Find("plate(Clone)"));
            EngineHost.RunFrames(60);
            // Three cuts, each a drag down and left on the knife canvas, 20 frames apart.
            for (int i = 0; i < 3; i++)
            {
                at = EngineHost.ScreenPointOf(GameObject.Find("Canvas"));
                EngineHost.Drag(at, at + new Vector2(-100, -100));
                EngineHost.RunFrames(20);
            }
            Assert.True(EngineHost.RunUntil(() => completed == 1, 150));
            Assert.Empty(EngineHost.Errors);
        }

        // The freezer: its plate (below, sliding out towards the camera) carries the mango mousse, its spin
        // knob sits at the centre; its controller enters the running state on the running bool.
        static FreezingStageController Freezer()
        {
            MainCamera();
            Kitchen("冰箱0", "冰箱1");
            EngineHost.RegisterPrefab("Kitchen/FreezingStage/Ingredients/MangGuoMuSi", g =>
                g.AddComponent<MangGuoMuSiFreezeProgress>().fluid = Cube("Fluid", g.transform, Vector3.zero).GetComponent<MeshRenderer>());
            var room = new GameObject("Room").transform;
            var box = new GameObject("Freezer", typeof(Animator));
            box.GetComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { transitions = { ("开门", "running", "running", 0f) } };
            box.transform.SetParent(room);
            // The freezer stays inactive while it is wired and is activated before the stage is
            // built.
            box.SetActive(false);
            var freezer = box.AddComponent<Freezer>();
            freezer.freezeTime = 1f;
            // The plate sits at (0, -1.5, 0), and its out position differs only in z, which is -1.
            freezer.plate = Cube("Plate", box.transform, new Vector3(0, -1.5f, 0), 1f).AddComponent<FreezerPlate>();
            freezer.plate.tour = new GameObject("SwipeUpHint");
            freezer.plate.tour.SetActive(false);
            Wire(freezer.plate, "outLocalPos", new Vector3(0, -1.5f, -1));
            var knob = Cube("Knob", box.transform, Vector3.zero, 1f).AddComponent<SpinGestureDetection>();
            knob.radius = 0.5f;
            var spinHint = new GameObject("SpinHint");
            spinHint.transform.SetParent(box.transform);
            Wire(freezer, "spinTour", spinHint.AddComponent<TourObj>());
            spinHint.GetComponent<TourObj>().targetObj = new GameObject("Hand");
            Wire(freezer, "spinDetector", knob);
            var needle = new GameObject("Needle").AddComponent<FreezerIndicator>();
            // maxRot 60 is the needle's x angle at full progress, as the test checks.
            Wire(needle, "maxRot", 60f);
            Wire(freezer, "indicator", needle);
            Wire(freezer, "animLerpSpeed", 5f);
            Wire(freezer, "animSlowDownDelay", 0.5f);
            // Each effect field gets its own particle object, named after the field.
            foreach (var fx in new[] { "runningFx", "openFx", "freezeFx" })
                Wire(freezer, fx, new GameObject(fx).AddComponent<ParticleSystem>());
            Wire(freezer, "runngingSfx", box.AddComponent<AudioSource>());
            box.SetActive(true);
            var stage = new GameObject("FreezingStage").AddComponent<FreezingStageController>();
            stage.transform.SetParent(room);
            stage.freezer = freezer;
            Wire(stage, "completeFx", stage.gameObject.AddComponent<ParticleSystem>());
            return stage;
        }

        [Fact]
        public void FreezingMousseTakesAnUpSwipeOnThePlateThenSpinningTheKnobUntilTheFluidIsSet()
        {
            var stage = Freezer();
            var plate = stage.freezer.plate;
            int completed = 0;
            stage.StartStage(DishesType.MangGuoMuSi, 0, () => completed++);
            // Three frames after the start the plate is already out at z -1 with its swipe hint
            // showing.
            EngineHost.RunFrames(3);
            Assert.True(plate.tour.activeSelf);
            Assert.Equal(-1f, plate.transform.localPosition.z, 3);

            Vector2 at = EngineHost.ScreenPointOf(plate.gameObject);
            // A 100-pixel upward swipe on the plate hides the hint at once. Within 130 frames the
            // plate is back at z 0 and isOpen is false.
            EngineHost.Drag(at, at + new Vector2(0, 100));
            Assert.False(plate.tour.activeSelf);
            EngineHost.RunFrames(130);
            Assert.Equal(0f, plate.transform.localPosition.z, 3);
            Assert.False(stage.freezer.GetComponent<Animator>().GetBool("isOpen"));

            // Two clockwise turns bring Progress to 1 and the needle to 60 degrees, and they
            // disable the knob. At completion the plate is out again at z -1.
            Crank(EngineHost.ScreenPointOf(GameObject.Find("Knob")), 20, 2);
            Assert.Equal(1f, stage.freezer.Progress);
            Assert.Equal(60f, GameObject.Find("Needle").transform.eulerAngles.x, 3);
            Assert.False(GameObject.Find("Knob").GetComponent<SpinGestureDetection>().enabled);
            Assert.True(EngineHost.RunUntil(() => completed == 1, 300));
            Assert.Equal(-1f, plate.transform.localPosition.z, 3);
            Assert.Null(GameObject.Find("Fluid"));
            Assert.Empty(EngineHost.Errors);
        }

        static Transform Tweened(string name, Transform parent)
        {
            // Each egg stage gets position, rotation and scale tweens.
            var t = new GameObject(name, typeof(LDFWTweenPosition), typeof(LDFWTweenRotation), typeof(LDFWTweenScale)).transform;
            t.SetParent(parent, false);
            return t;
        }

        // The egg bowl: the egg (tapped to break) over the bowl, the whisk, and a stir area over the bowl.
        static EggStirMainController EggBowl()
        {
            MainCamera().gameObject.AddComponent<PhysicsRaycaster>();
            EngineHost.RegisterPrefab("Kitchen/EggStirStage/SubController", g =>
            {
                var parent = new GameObject("GeneralParent").transform;
                parent.SetParent(g.transform, false);
                new GameObject("EggStirEffect").transform.SetParent(parent, false);
                var sub = g.AddComponent<EggStirSubController>();
                sub.eggStirEffect2 = new GameObject("EggStirEffect2").transform;
                sub.eggStirEffect2.SetParent(parent, false);
                sub.indicationUISetController = parent.gameObject.AddComponent<IndicationUISetController>();
                sub.container = parent;
                sub.stirToolParent = new GameObject("WhiskPivot").transform;
                sub.stirToolParent.SetParent(parent, false);
                sub.stirTool = new GameObject("Whisk", typeof(LDFWTweenPosition), typeof(LDFWTweenRotation)).transform;
                // The 1.5 box at (0, -1, 0) takes the stir drags and has to stay active until
                // stirring is done.
                sub.stirInputDetector = Cube("StirArea", parent, new Vector3(0, -1, 0), 1.5f).transform;
                sub.stirInputDetector.gameObject.AddComponent<SlideInputReceiver>();
                // Yolk, Mix and Beaten follow one another; the test expects Yolk shown right after
                // the shell breaks.
                sub.eggInit = Tweened("Yolk", parent);
                sub.eggIntermediate = Tweened("Mix", parent);
                sub.eggResult = Tweened("Beaten", parent);
                var egg = Cube("Egg", parent, new Vector3(0, 1.5f, 0));
                egg.AddComponent<EggShellController>();
                var shell = egg.AddComponent<EggShellModelController>();
                shell.animator = egg.AddComponent<Animator>();
                // the third tap's clip breaks the shell, then reports its end
                shell.animator.runtimeAnimatorController = new RuntimeAnimatorController
                {
                    transitions = { ("", "Tap3", "Tap3", 0f) },
                    events = { ("Tap3", 0.1f, "OnEggBreaks"), ("Tap3", 0.5f, "OnBreakEggAnimationFinished") }
                };
                shell.eggLiquidJoint = new GameObject("Liquid").transform;
                shell.eggLiquidJoint.SetParent(egg.transform, false);
                shell.indicationUISetController = egg.AddComponent<IndicationUISetController>();
                sub.eggShellParent = shell;
            });
            var stage = new GameObject("EggStir");
            // The stage is kept inactive until both zoom cameras are set.
            stage.SetActive(false);
            var main = stage.AddComponent<EggStirMainController>();
            main.zoomOutCamera = ZoomCamera();
            main.zoomInCamera = ZoomCamera();
            stage.SetActive(true);
            main.zoomOutCamera.transform.position = main.zoomInCamera.transform.position = new Vector3(0, 0, -10);
            return main;
        }

        [Fact]
        public void StirringEggsTakesThreeTapsToBreakTheShellThenFiveSecondsOfWhiskingInTheBowl()
        {
            var main = EggBowl();
            int completed = 0;
            main.StartStage(DishesType.chaodan, 0, () => completed++);
            EngineHost.RunFrames(40);
            var egg = GameObject.Find("Egg");

            // Two taps leave Tap2 set and the egg still shown 20 frames later. The third tap hides
            // it within 20 frames.
            EngineHost.Click(egg);
            EngineHost.Click(egg);
            Assert.True(egg.GetComponent<Animator>().GetBool("Tap2"));
            EngineHost.RunFrames(20);
            Assert.True(egg.activeInHierarchy);
            EngineHost.Click(egg);
            EngineHost.RunFrames(20);
            Assert.False(egg.activeInHierarchy);
            Assert.True(GameObject.Find("Yolk").activeSelf);

            // Sixty frames for the stir area to take input.
            EngineHost.RunFrames(60);
            Vector2 centre = EngineHost.ScreenPointOf(GameObject.Find("StirArea"));
            EngineHost.SetMousePosition(centre);
            EngineHost.MouseDown();
            // The pointer jitters by 10 pixels every frame while held: 100 frames here do not
            // complete the stage, and the stir area stays.
            for (int i = 0; i < 100; i++)
            {
                EngineHost.SetMousePosition(centre + new Vector2(i % 2 * 10, 0));
                EngineHost.Step();
            }
            EngineHost.MouseUp();
            EngineHost.RunFrames(30);
            Assert.Equal(0, completed);
            Assert.True(GameObject.Find("StirArea").activeSelf);

            // Sixty more held frames add to the first 100, and the stage completes within 200
            // frames after release.
            EngineHost.MouseDown();
            for (int i = 0; i < 60; i++)
            {
                EngineHost.SetMousePosition(centre + new Vector2(i % 2 * 10, 0));
                EngineHost.Step();
            }
            EngineHost.MouseUp();
            Assert.True(EngineHost.RunUntil(() => completed == 1, 200));
            Assert.Empty(EngineHost.Errors);
        }
    }
}
