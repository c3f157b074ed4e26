/*
 * Runs the kitchen stages on simulated pointer input and stepped frames, then checks the scene
 * hierarchy, UI visibility, progress-bar values and how often the stage's completion callback ran.
 * Static builders such as Scene, Kitchen, CuttingBoard, Steak and Wok assemble each stage from
 * bare GameObjects. They register prefab factories and resources with EngineHost under the paths
 * the stage loads, so they must run before StartStage. Input helpers wrap EngineHost's pointer
 * calls and step frames themselves. Each test passes a lambda that bumps the shared completed
 * counter as onComplete, and expects it to stay 0 until the final action and then become exactly
 * 1.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Game.Tests
{
    public class StagesATests : GameTest
    {
        /// <summary>
        /// Counts onComplete invocations. xUnit builds a fresh instance for each [Fact], so it
        /// starts at 0 in every test, and an early or repeated completion shows up as a wrong
        /// count.
        /// </summary>
        int completed;

        /// <summary>
        /// Returns the camera so tests can add a raycaster to it or read where a stage has moved
        /// it.
        /// </summary>
        static Camera Scene()
        {
            // Never referenced again, but the UI event pipeline needs an EventSystem in the scene
            // to turn simulated pointer input into events on the receivers.
            new GameObject("EventSystem", typeof(EventSystem));
            // The tag makes this camera Camera.main, which Screen() projects through.
            var camera = new GameObject("Main Camera", typeof(Camera)) { tag = "MainCamera" };
            camera.transform.position = new Vector3(0, 0, -5);
            return camera.GetComponent<Camera>();
        }

        /// <summary>
        /// Passing the component types to the GameObject constructor makes a RectTransform replace
        /// the plain Transform when requested, which is why callers can cast the result.
        /// </summary>
        static Transform Child(Transform parent, string name, params System.Type[] components)
        {
            var t = new GameObject(name, components).transform;
            // worldPositionStays false keeps the fresh identity local transform, so the child sits
            // exactly at its parent's origin until a caller moves it.
            t.SetParent(parent, false);
            return t;
        }

        /// <summary>
        /// Reaches private serialized fields. A misspelt name makes GetField return null, and the
        /// test then fails with a NullReferenceException.
        /// </summary>
        static void Set(object target, string field, object value) =>
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);

        // A flat strip along z (x -0.05..0.05, z -0.1..0.1) in two columns of ten segments, two triangles each.
        static Mesh Strip()
        {
            // 11 rows of 3 vertices give 33 vertices, and 20 quads of 6 indices give 120.
            var v = new Vector3[33];
            var t = new int[120];
            // Vertex 3i+j sits in row i at z = -0.1 + 0.02i, so i = 10 reaches 0.1, and in column
            // j at x = -0.05, 0 or 0.05.
            for (int i = 0; i <= 10; i++)
                for (int j = 0; j < 3; j++)
                    v[3 * i + j] = new Vector3(-0.05f + 0.05f * j, 0, -0.1f + 0.02f * i);
            for (int i = 0; i < 20; i++)
            {
                int a = i + i / 2; // quad i's first corner: row i / 2, column i % 2
                // For i = 5, a = 7 (row 2, column 1), giving triangles (7,10,8) and (8,10,11),
                // which cover the cell between rows 2–3 and columns 1–2.
                new[] { a, a + 3, a + 1, a + 1, a + 3, a + 4 }.CopyTo(t, 6 * i);
            }
            // The initializer assigns vertices before triangles, which Unity needs, because it
            // rejects triangle indices beyond the current vertex count.
            return new Mesh { vertices = v, triangles = t };
        }

        // The cutting board with a tomato strip, seen from above; the slide area covers the screen.
        static CuttingBoardSubController CuttingBoard(int stepIndex, UnityAction onComplete)
        {
            // Builds the overhead zoom-out camera the main controller is given. Rotating the
            // offset 90° about y and adding up places it at (1.643, 1.598, 0.664), looking
            // straight down.
            Scene();
            var zoomOut = new GameObject("zoomOut").AddComponent<Camera>();
            zoomOut.transform.position = Quaternion.Euler(0, 90, 0) * new Vector3(-0.664f, 0.598f, 1.643f) + Vector3.up;
            zoomOut.transform.eulerAngles = new Vector3(90, 0, 0);
            // StartStage on this controller is what instantiates the registered prefabs, so every
            // registration below has to happen before it.
            var main = new GameObject("CuttingBoard").AddComponent<CuttingBoardMainController>();
            main.zoomOutCamera = zoomOut;
            // Each loaded ingredient gets the Strip mesh, a collider built from it, a ShatterTool
            // and a Rigidbody. The tests then count the pieces under ingredientComponentParent:
            // one before a cut, more after.
            EngineHost.RegisterPrefab("Kitchen/CuttingBoardStage/XiHongShi", g =>
            {
                g.AddComponent<MeshFilter>().sharedMesh = Strip();
                g.AddComponent<MeshCollider>();
                g.AddComponent<ShatterTool>();
                g.AddComponent<Rigidbody>();
            });
            // The returned UI prefab is kept and handed to the sub controller's uiPrefab field
            // below.
            var ui = EngineHost.RegisterPrefab("UI", g =>
            {
                g.AddComponent<RectTransform>();
                g.AddComponent<Canvas>().renderMode = RenderMode.ScreenSpaceOverlay;
                g.AddComponent<GraphicRaycaster>();
                var c = g.AddComponent<CuttingBoardStageUIMainController>();
                // Indices 0 and 1 are read on the next lines, so this order of CutStep,
                // ChopCutStep and DragStep matters. Shown looks each one up by stepName.
                c.uiCollections = new[] { Collection(g, "CutStep"), Collection(g, "ChopCutStep"), Collection(g, "DragStep") };
                c.cutUIInputReceiver = SlideArea(c.uiCollections[0].uiRootElement);
                c.chopCutUIInputReceiver = SlideArea(c.uiCollections[1].uiRootElement);
                // SwipeAlong reads these lines' position, z rotation and width at swipe time, so
                // swipes follow wherever the stage places and sizes them.
                c.cutline = (RectTransform)Child(c.uiCollections[0].uiRootElement, "Cutline", typeof(RectTransform));
                c.chopCutline = (RectTransform)Child(c.uiCollections[1].uiRootElement, "ChopCutline", typeof(RectTransform));
            });
            // The sub controller's slots are wired to named children of GeneralParent. The knife
            // test later finds the stage's spawned knife under board.generalParent.
            EngineHost.RegisterPrefab("Kitchen/CuttingBoardStage/SubController", g =>
            {
                var s = g.AddComponent<CuttingBoardSubController>();
                var parent = Child(g.transform, "GeneralParent");
                s.ingredientComponentParent = Child(parent, "Parts");
                s.ingredientCacher = Child(parent, "Cacher");
                s.ingredientTipTransform = Child(parent, "Tip");
                s.ingredientEndTransform = Child(parent, "End");
                s.ingredientContainer = Child(parent, "Container", typeof(LDFWTweenPosition));
                // The container tweens to local z 0.3. DragPiecesIntoContainer waits 30 frames for
                // this slide-in before dragging.
                s.ingredientContainer.GetComponent<LDFWTweenPosition>().toValue = new Vector3(0, 0, 0.3f);
                // Pieces dropped on the container end up under this plate, which is where the
                // tests count them after a drag.
                s.ingredientContainerPlate = Child(s.ingredientContainer, "IngredientParent", typeof(LDFWTweenPosition), typeof(LDFWTweenRotation));
                // This 0.2 × 0.05 × 0.2 box is the drop target that DragPiecesIntoContainer finds
                // by the name "Colliders".
                Child(s.ingredientContainer, "Colliders", typeof(BoxCollider)).localScale = new Vector3(0.2f, 0.05f, 0.2f);
                s.ingredientResultCacheParent = Child(parent, "Results");
                s.cuttingEffect = Child(parent, "BladeTrail");
                s.uiPrefab = ui;
            });
            // The tests that register a CuttingBoardSetting name their procedure node with the
            // same trailing digit as the stepIndex they pass here (0 or 1).
            main.StartStage(DishesType.chaodan, stepIndex, onComplete);
            // Three frames let the stage bring up its sub controller and UI. The board is then
            // read from the static instance, not from main.
            EngineHost.RunFrames(3);
            return CuttingBoardSubController.instance;
        }

        static CookingStepUICollection Collection(GameObject ui, string step)
        {
            var root = (RectTransform)Child(ui.transform, step, typeof(RectTransform));
            // Every step UI starts inactive, so Shown reports a step only after the stage
            // activates its root.
            root.gameObject.SetActive(false);
            return new CookingStepUICollection { stepName = step, uiRootElement = root };
        }

        static SlideInputReceiver SlideArea(Transform step)
        {
            // The Image is what the GraphicRaycaster hits. A size of 1280 × 720 makes the area
            // cover the screen, so any swipe lands on the receiver.
            var area = (RectTransform)Child(step, "SlideArea", typeof(RectTransform), typeof(Image));
            area.sizeDelta = new Vector2(1280, 720);
            return area.gameObject.AddComponent<SlideInputReceiver>();
        }

        /// <summary>
        /// An unknown step name fails with a NullReferenceException rather than returning false.
        /// </summary>
        static bool Shown(string step) =>
            System.Array.Find(CuttingBoardStageUIMainController.instance.uiCollections, c => c.stepName == step).uiRootElement.gameObject.activeSelf;

        // The player swipes along a guide line as drawn on screen.
        static void SwipeAlong(RectTransform line, float turn = 0, float length = 1)
        {
            // turn rotates the swipe away from the guide: 90 crosses it, and 180 + x runs it
            // backwards x degrees off.
            float angle = (line.localEulerAngles.z + turn) * Mathf.Deg2Rad;
            // half spans length × width / 2 along that angle, centred on the line's position
            // (screen pixels, since the canvas is an overlay). For a 400-pixel line with length
            // 0.6, half is 120 px and the drag covers 240 px.
            Vector2 half = new Vector2(Mathf.Cos(angle), Mathf.Sin(angle)) * line.sizeDelta.x * length / 2, centre = line.position;
            // The drag runs in six steps from one end to the other.
            EngineHost.Drag(centre - half, centre + half, 6);
            // One more frame lets the stage react to the release before the caller asserts.
            EngineHost.Step();
        }

        // The player waits for the container to slide in, then drags each piece off the board onto it.
        static void DragPiecesIntoContainer(CuttingBoardSubController board)
        {
            // Waits for the container's slide-in tween before any drop.
            EngineHost.RunFrames(30);
            var container = board.ingredientContainer.Find("Colliders").gameObject;
            // Always takes child 0, because each accepted drop moves that piece off
            // ingredientComponentParent and shifts the next one to index 0. Counting down from the
            // starting count makes exactly that many drags.
            for (int i = board.ingredientComponentParent.childCount; i > 0; i--)
                EngineHost.Drag(board.ingredientComponentParent.GetChild(0).gameObject, container);
        }

        // Circles the pointer around a screen point for the given frames, pressed all along.
        static void Circle(Vector2 centre, int frames, float degreesPerFrame = 15)
        {
            // The press starts 20 px right of centre, at angle 0, and the loop then moves on along
            // the circle.
            EngineHost.SetMousePosition(centre + new Vector2(20, 0));
            EngineHost.MouseDown();
            EngineHost.Step();
            // Frame i moves to angle i × degreesPerFrame. At 15° per frame, 24 frames make a full
            // turn, so 60 frames make 2.5 turns. A negative value turns clockwise on screen.
            for (int i = 1; i <= frames; i++)
            {
                float a = i * degreesPerFrame * Mathf.Deg2Rad;
                EngineHost.SetMousePosition(centre + new Vector2(Mathf.Cos(a), Mathf.Sin(a)) * 20f);
                EngineHost.Step();
            }
            // Releases and steps once so the release is processed before the caller reads any
            // values.
            EngineHost.MouseUp();
            EngineHost.Step();
        }

        // The kitchen's camera set with one view looking down on the origin from 5 units up.
        static void Kitchen(string viewName)
        {
            var kitchen = new GameObject("Kitchen");
            // Kept inactive while it is wired, so GKitchen's Awake and OnEnable run only after
            // cameraSet is assigned.
            kitchen.SetActive(false);
            var cameras = Child(kitchen.transform, "Cameras", typeof(TransformChildFinder));
            // Stages look this view up by name. The bowl test asserts that the main camera ends up
            // at this view's (0, 5, 0).
            var view = Child(cameras, viewName, typeof(Camera));
            view.position = new Vector3(0, 5, 0);
            view.eulerAngles = new Vector3(90, 0, 0);
            // cameraSet is non-public, hence the reflection helper.
            Set(kitchen.AddComponent<GKitchen>(), "cameraSet", cameras.GetComponent<TransformChildFinder>());
            kitchen.SetActive(true);
        }

        /// <summary>
        /// Projects a point on the y = 0 plane through Camera.main into screen pixels. Tests use it
        /// once a stage has moved the camera over the scene.
        /// </summary>
        static Vector2 Screen(float x, float z) => Camera.main.WorldToScreenPoint(new Vector3(x, 0, z));

        [Fact]
        public void SwipingAlongTheGuideCutsTheTomatoAndMovingThePiecesOffEndsTheStage()
        {
            // stepIndex 0 with no setting registered, so the stage runs from whatever default
            // setting it loads.
            var board = CuttingBoard(0, () => completed++);
            var ui = CuttingBoardStageUIMainController.instance;
            Assert.Equal(1, board.ingredientComponentParent.childCount);
            Assert.True(Shown("CutStep"));

            // A full-length swipe along the guide splits the single strip into two pieces.
            SwipeAlong(ui.cutline);
            Assert.Equal(2, board.ingredientComponentParent.childCount);

            // After 60 frames the UI has switched to the drag step, but completion still waits for
            // the pieces to be moved.
            EngineHost.RunFrames(60);
            Assert.True(Shown("DragStep"));
            Assert.False(Shown("CutStep"));
            Assert.Equal(0, completed);
            DragPiecesIntoContainer(board);
            // 90 frames cover the wrap-up. The stage completes exactly once, and both pieces sit
            // on the container's plate.
            EngineHost.RunFrames(90);
            Assert.False(Shown("DragStep"));
            Assert.Equal(1, completed);
            Assert.Equal(2, board.ingredientContainerPlate.childCount);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ACutSwipeMustFollowHalfTheGuideEitherWayAndTheBladeTrailFollowsTheFinger()
        {
            var board = CuttingBoard(0, null);
            var line = CuttingBoardStageUIMainController.instance.cutline;
            // Press and move 60 px without releasing. The blade trail, projected through the
            // cutting camera, must then be within 1 px of the pointer.
            EngineHost.SetMousePosition(new Vector2(300, 200));
            EngineHost.MouseDown();
            EngineHost.Step();
            EngineHost.SetMousePosition(new Vector2(320, 260));
            EngineHost.Step();
            Vector2 trail = CuttingBoardCameraController.instance.mCamera.WorldToScreenPoint(board.cuttingEffect.position);
            Assert.True((trail - new Vector2(320, 260)).magnitude < 1);
            EngineHost.MouseUp();
            EngineHost.Step();
            // Three rejected swipes follow: across the guide, 35° off it, and along it but
            // covering only 40% of its width. The piece count stays 1 and the trail stays visible.
            SwipeAlong(line, 90);
            SwipeAlong(line, 35);
            SwipeAlong(line, 0, 0.4f);
            Assert.Equal(1, board.ingredientComponentParent.childCount);
            Assert.True(board.cuttingEffect.gameObject.activeSelf);
            // 205 = 180 + 25, so this runs backwards and 25° off over 60% of the width. It still
            // cuts, which places acceptance somewhere between 25° and 35° off and between 40% and
            // 60% of the width, in either direction.
            SwipeAlong(line, 205, 0.6f);
            Assert.Equal(2, board.ingredientComponentParent.childCount);
            Assert.False(board.cuttingEffect.gameObject.activeSelf);
        }

        [Fact]
        public void ADishOfTwoIngredientsCutsThemInTurnAndKeepsTheFirstResult()
        {
            // Registered before CuttingBoard so the stage reads this two-ingredient setting. A's
            // cut runs along z and B's along x, and only A has a Step3.
            EngineHost.RegisterResource("Kitchen/CuttingBoardStage/CuttingBoardSetting", new TextAsset(
                "<CuttingBoard><DishProcedure><XiHongShiChaoDan0><Ingredient0 name='A'/><Ingredient1 name='B'/></XiHongShiChaoDan0></DishProcedure><Ingredients>" +
                "<A><Step0 type='LoadIngredient' prefab='XiHongShi'/><Step1 type='StepCutting' from='0,0,-0.1' to='0,0,0.1'/><Step2 type='DoStep3' useChoppedModel='true'/><Step3 type='DoStep4'/></A>" +
                "<B><Step0 type='LoadIngredient' prefab='XiHongShi'/><Step1 type='StepCutting' from='-0.1,0,0' to='0.1,0,0'/><Step2 type='DoStep3' useChoppedModel='true'/></B>" +
                "</Ingredients></CuttingBoard>"));
            var board = CuttingBoard(0, () => completed++);
            var line = CuttingBoardStageUIMainController.instance.cutline;
            SwipeAlong(line);
            EngineHost.RunFrames(30);
            DragPiecesIntoContainer(board);
            EngineHost.RunFrames(100);
            // After A's drag, the plate's contents move into one cached result whose
            // IngredientParent holds both pieces. The plate is emptied, and B is loaded as a
            // single uncut piece.
            Assert.Equal(1, board.ingredientResultCacheParent.childCount);
            Assert.Equal(2, board.ingredientResultCacheParent.GetChild(0).Find("IngredientParent").childCount);
            Assert.Equal(0, board.ingredientContainerPlate.childCount);
            Assert.Equal(1, board.ingredientComponentParent.childCount);

            // The same guide swipe cuts B. Completion comes only after B's pieces are dragged too.
            SwipeAlong(line);
            Assert.Equal(2, board.ingredientComponentParent.childCount);
            EngineHost.RunFrames(30);
            DragPiecesIntoContainer(board);
            EngineHost.RunFrames(90);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ChoppingBySwipesCutsOneSliceEachUntilTheTargetCount()
        {
            // This node ends in 1 to match stepIndex 1 below, and the step uses the chop guide
            // with targetChopCount 4.
            EngineHost.RegisterResource("Kitchen/CuttingBoardStage/CuttingBoardSetting", new TextAsset(
                "<CuttingBoard><DishProcedure><XiHongShiChaoDan1><Ingredient0 name='T'/></XiHongShiChaoDan1></DishProcedure><Ingredients><T>" +
                "<Step0 type='LoadIngredient' prefab='XiHongShi'/>" +
                "<Step1 type='PlayAllChopStepsUpDown' targetChopCount='4' chopTip='true' chopEnd='false' tipPosition='0,0,-0.08' endPosition='0,0,0.08'/>" +
                "<Step2 type='DoStep3' useChoppedModel='true'/></T></Ingredients></CuttingBoard>"));
            var board = CuttingBoard(1, () => completed++);
            var line = CuttingBoardStageUIMainController.instance.chopCutline;

            var camera = CuttingBoardCameraController.instance.mCamera;
            for (int chop = 1; chop <= 4; chop++)
            {
                // The guide is expected at the tip for chop 1 and at chop/4 of the way to the end
                // after that: fractions 0, 0.5, 0.75 and 1.
                Vector3 at = Vector3.Lerp(board.ingredientTipTransform.position, board.ingredientEndTransform.position, chop == 1 ? 0 : chop / 4f);
                Assert.True(Shown("ChopCutStep"));
                // The chop guide must sit within 1 px of that point as projected through the
                // cutting camera.
                Assert.True(((Vector2)line.position - (Vector2)camera.WorldToScreenPoint(at)).magnitude < 1);
                SwipeAlong(line);
                // Each chop adds one piece, so after chop c there are c + 1.
                Assert.Equal(chop + 1, board.ingredientComponentParent.childCount);
            }
            EngineHost.RunFrames(30);
            DragPiecesIntoContainer(board);
            EngineHost.RunFrames(90);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TappingTheKnifeChopsOneSliceEachWhereTheKnifeStands()
        {
            // Three chops with a Knife tool. The Tool element names the Knife prefab registered
            // next.
            EngineHost.RegisterResource("Kitchen/CuttingBoardStage/CuttingBoardSetting", new TextAsset(
                "<CuttingBoard><DishProcedure><XiHongShiChaoDan0><Ingredient0 name='T'/></XiHongShiChaoDan0></DishProcedure><Ingredients><T>" +
                "<Step0 type='LoadIngredient' prefab='XiHongShi'/>" +
                "<Step1 type='PlayAllChopStepsLeftRight' targetChopCount='3' chopTip='false' chopEnd='false' tipPosition='0,0,-0.1' endPosition='0,0,0.08'>" +
                "<Tool prefab='Knife' localScale='1,1,1' localRotation='0,0,0'/></Step1><Step2 type='DoStep3' useChoppedModel='true'/></T></Ingredients></CuttingBoard>"));
            EngineHost.RegisterPrefab("Kitchen/CuttingBoardStage/Knife", g =>
            {
                var knife = g.AddComponent<CuttingBoardKnifeModelController>();
                knife.tapEffect = Child(g.transform, "TapEffect");
                // The tap target is a 100 × 100 world-space canvas scaled by 0.001, giving a
                // 0.1-unit square. Rotating it 90° about x lays it flat, facing up, over the
                // knife.
                var area = Child(g.transform, "TapInputReceiver", typeof(RectTransform), typeof(Canvas), typeof(GraphicRaycaster), typeof(Image));
                area.GetComponent<Canvas>().renderMode = RenderMode.WorldSpace;
                ((RectTransform)area).sizeDelta = new Vector2(100, 100);
                area.localScale = Vector3.one * 0.001f;
                area.localEulerAngles = new Vector3(90, 0, 0);
                knife.tapInputReceiver = area.gameObject.AddComponent<TapInputReceiver>();
                // Adding a persistent listener, rather than AddListener, keeps the tap-to-knife
                // link on the prefab, so instances the stage spawns keep it.
                EngineHost.AddPersistentListener(knife.tapInputReceiver.onTapInputReceivedCallBack, knife.OnTapInputReceived);
            });
            var board = CuttingBoard(0, () => completed++);
            for (int chop = 1; chop <= 3; chop++)
            {
                var knife = board.generalParent.Find("Knife(Clone)");
                // The knife is expected at chop/3 of the way from tip to end (1/3, 2/3 and 1),
                // offset by (-0.122, 0.14, 0), within 1 mm.
                Vector3 at = Vector3.Lerp(board.ingredientTipTransform.position, board.ingredientEndTransform.position, chop / 3f);
                Assert.True((at + new Vector3(-0.122f, 0.14f, 0) - knife.position).magnitude < 0.001f);
                // The tap hint shows only before the first chop and is hidden after every tap.
                Assert.Equal(chop == 1, knife.Find("TapEffect").gameObject.activeSelf);
                EngineHost.Click(knife.Find("TapInputReceiver").gameObject);
                EngineHost.RunFrames(5);
                Assert.Equal(chop + 1, board.ingredientComponentParent.childCount);
                Assert.False(knife.Find("TapEffect").gameObject.activeSelf);
            }
            EngineHost.RunFrames(30);
            // Once the chops are done, the knife is removed from generalParent within 30 frames.
            Assert.Null(board.generalParent.Find("Knife(Clone)"));
            DragPiecesIntoContainer(board);
            EngineHost.RunFrames(90);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TappingThePlateTipsTheNoodlesIntoThePotWhichBoilsToTheEnd()
        {
            Scene();
            var bar = new GameObject("Bar").AddComponent<ProgressBar2>();
            // ProgressBar2 is what this stage drives. Only its slider is wired.
            bar.slider = Child(bar.transform, "Slider", typeof(Slider)).GetComponent<Slider>();
            EngineHost.RegisterPrefab("Kitchen/PotStage/SubController", g =>
            {
                var s = g.AddComponent<PotStageSubController>();
                // The plate's BoxCollider makes it clickable. The Noodles child is what moves to
                // the pot.
                s.ingredientPlate = Child(g.transform, "Plate", typeof(BoxCollider));
                Child(s.ingredientPlate, "Noodles", typeof(PotStageIngredientController));
                s.potDropPoint = Child(g.transform, "Pot");
                s.potDropPoint.localPosition = new Vector3(1, 0, 0);
            });
            // Unlike the cutting board, this stage is started directly and its sub controller is
            // read from the main controller's instance.
            new GameObject("Pot").AddComponent<PotStageMainController>().StartStage(DishesType.yidalimian, 0, () => completed++);
            EngineHost.RunFrames(5);
            var sub = (PotStageSubController)PotStageMainController.instance.subController;
            Assert.Equal(1, sub.ingredientPlate.childCount);

            // A click 200 px above the plate misses it, and nothing moves during the next 30
            // frames.
            EngineHost.Click(EngineHost.ScreenPointOf(sub.ingredientPlate.gameObject) + new Vector2(0, 200));
            EngineHost.RunFrames(30);
            Assert.Equal(1, sub.ingredientPlate.childCount);
            EngineHost.Click(sub.ingredientPlate.gameObject);
            EngineHost.RunFrames(60);
            // The noodles are reparented to the drop point at local zero. The bar shows, at
            // 0.2–0.6 after 60 frames, while the stage stays incomplete.
            Assert.Equal(0, sub.ingredientPlate.childCount);
            Assert.Equal(Vector3.zero, sub.potDropPoint.Find("Noodles").localPosition);
            Assert.True(bar.gameObject.activeSelf);
            Assert.InRange(bar.slider.value, 0.2f, 0.6f);
            Assert.Equal(0, completed);

            // 200 more frames take the boil to its end: the bar hides and the stage completes
            // once.
            EngineHost.RunFrames(200);
            Assert.False(bar.gameObject.activeSelf);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TofuDroppedIntoTheWokIsStirredUntilTheDishIsDone()
        {
            // A PhysicsRaycaster on the camera lets the event system deliver drags to 3D colliders
            // such as the plate.
            Scene().gameObject.AddComponent<PhysicsRaycaster>();
            var main = KitchenScene.StirStage("DouFu");
            var bar = ProgressBar2.instance;
            main.StartStage(DishesType.doufu, 0, () => completed++);
            EngineHost.RunFrames(60);

            var sub = StirStageSubMainController.instance;
            var plate = sub.ingredientParent.GetChild(0);
            var tofu = plate.Find("IngredientParent");
            Vector3 onPlate = tofu.position;
            // A drop 250 px away from the drop collider leaves the tofu on the plate, at the same
            // position and with its one child.
            EngineHost.Drag(plate.gameObject, EngineHost.ScreenPointOf(sub.dropCollider.gameObject) + new Vector2(0, 250));
            Assert.Equal(onPlate, tofu.position);
            Assert.Equal(1, tofu.childCount);
            EngineHost.Drag(plate.gameObject, EngineHost.ScreenPointOf(sub.dropCollider.gameObject));
            EngineHost.RunFrames(60);
            // A drop on the collider moves the ingredient into the container under its own name
            // and empties ingredientParent.
            Assert.Equal("DouFu", sub.containerIngredientParent.GetChild(0).name);
            Assert.Equal(0, sub.ingredientParent.childCount);

            var stir = sub.stirInputReceiver.gameObject;
            Assert.True(stir.activeSelf);
            // 60 frames at 15° make 2.5 turns, which fills the bar to 0.3–0.5.
            Circle(EngineHost.ScreenPointOf(stir), 60);
            float stirred = bar.slider.value;
            Assert.InRange(stirred, 0.3f, 0.5f);
            EngineHost.RunFrames(30);
            // Idle frames must not change the bar: progress comes only from stirring.
            Assert.Equal(stirred, bar.slider.value);
            // About 4.2 more turns finish the stirring and hide the stir receiver. Completion
            // follows 60 frames later, with the result named Result0.
            Circle(EngineHost.ScreenPointOf(stir), 100);
            Assert.False(stir.activeSelf);
            Assert.Equal(0, completed);
            EngineHost.RunFrames(60);
            Assert.Equal(1, completed);
            Assert.Equal("Result0", sub.containerResultParent.GetChild(0).name);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void BowlStageEndsOnlyAfterEveryPieceOfTheStepIsDraggedIntoTheBowl()
        {
            var camera = Scene();
            // The view name must match what the bowl stage looks up. The test later checks that
            // the camera moved to it.
            Kitchen("面团0");
            var bowlPrefab = EngineHost.RegisterPrefab("Bowl", g =>
            {
                // A 2 × 0.5 × 2 box is the bowl's drop target, with two fill positions wired into
                // private fields.
                g.AddComponent<BoxCollider>().size = new Vector3(2, 0.5f, 2);
                var bowl = g.AddComponent<Bowl>();
                Set(bowl, "fillPositions", new[] { Child(g.transform, "Fill0"), Child(g.transform, "Fill1") });
                Set(bowl, "contentSurface", Child(g.transform, "Surface").gameObject);
                Set(bowl, "lowestLevel", Child(g.transform, "Low"));
                Set(bowl, "highestLevel", Child(g.transform, "High"));
                Set(bowl, "completeFx", Child(g.transform, "Fx", typeof(ParticleSystem)).GetComponent<ParticleSystem>());
            });
            var step = EngineHost.RegisterPrefab("Step", g =>
            {
                g.AddComponent<BowlFillingStep>();
                for (int i = 0; i < 2; i++)
                {
                    var piece = Child(g.transform, "Piece" + i, typeof(BoxCollider));
                    // Two pieces start 2.5 units either side of the step's origin. Each carries
                    // the index of the fill position it should land on.
                    piece.localPosition = new Vector3(i == 0 ? -2.5f : 2.5f, 0, 0);
                    Set(piece.gameObject.AddComponent<SingleFoodDragging>(), "fillPositionIndex", i);
                }
            });
            var data = ScriptableObject.CreateInstance<BowlFillingData>();
            data.dishes = new[] { new BowlFillingDataDish { dishName = DishesType.YuMiPian, bowlPrefab = bowlPrefab, steps = new[] { step } } };
            var stage = new GameObject("BowlFilling").AddComponent<BowlFillingStageController>();
            stage.centerTransform = Child(stage.transform, "Center");
            stage.draggingPlane = Child(stage.transform, "Plane");
            stage.dataModel = data;
            stage.StartStage(DishesType.YuMiPian, 0, () => completed++);
            // 50 frames let the stage load the bowl and step and move the camera to the kitchen
            // view.
            EngineHost.RunFrames(50);
            Assert.Equal(new Vector3(0, 5, 0), camera.transform.position);

            var bowl = stage.centerTransform.GetComponentInChildren<Bowl>();
            var pieces = stage.centerTransform.GetComponentsInChildren<SingleFoodDragging>();
            Vector3 start = pieces[0].transform.position;
            // A drop 250 px off the bowl sends the piece back to its start and leaves it
            // unparented from the bowl.
            EngineHost.Drag(pieces[0].gameObject, EngineHost.ScreenPointOf(bowl.gameObject) + new Vector2(0, 250));
            EngineHost.RunFrames(15);
            Assert.Equal(start, pieces[0].transform.position);
            Assert.NotSame(bowl.transform, pieces[0].transform.parent);
            EngineHost.Drag(pieces[0].gameObject, bowl.gameObject);
            EngineHost.RunFrames(30);
            // A drop on the bowl parents the piece to it and places it exactly at fill position 0.
            Assert.Same(bowl.transform, pieces[0].transform.parent);
            Assert.Equal(bowl.GetFillPosition(0).position, pieces[0].transform.position);
            // With one piece still out, 90 more frames pass without completion.
            EngineHost.RunFrames(90);
            Assert.Equal(0, completed);

            EngineHost.Drag(pieces[1].gameObject, bowl.gameObject);
            EngineHost.RunFrames(30);
            Assert.Same(bowl.transform, pieces[1].transform.parent);
            Assert.Equal(0, completed);
            // Completion comes only after the last piece, with 0 at 30 frames and 1 by 90.
            EngineHost.RunFrames(60);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        // A pan with one step: a knob of butter (0.3 wide) at the pan's centre, to melt within a radius of 1.
        static SteakCookingStageController Steak()
        {
            Scene();
            // The pan reuses the Kitchen view named here.
            Kitchen("炒锅");
            var step = EngineHost.RegisterPrefab("SteakOil", g =>
            {
                var oil = g.AddComponent<SteakOil>();
                var tour = Child(g.transform, "Tour").gameObject.AddComponent<TourObj>();
                tour.targetObj = Child(tour.transform, "Hand").gameObject;
                var butter = Child(g.transform, "Butter", typeof(BoxCollider));
                // A scale of 0.3 makes the butter's unit box 0.3 wide, so a press at the pan's
                // centre hits it and one at (0.5, 0.5) misses.
                butter.localScale = Vector3.one * 0.3f;
                Child(butter, "Sparkle", typeof(ParticleSystem));
                var fluid = Child(g.transform, "Oil", typeof(MeshRenderer), typeof(AudioSource)).gameObject.AddComponent<OilColor>();
                fluid.rend = fluid.GetComponent<MeshRenderer>();
                Set(oil, "tour", tour);
                Set(oil, "oilObj", butter.gameObject);
                // These private fields set a move radius of 1 and a melt time of 1 second. The
                // steak tests read the butter's clamped position and its remaining scale against
                // them.
                Set(oil, "oilMoveRadius", 1f);
                Set(oil, "oilMeltTime", 1f);
                Set(oil, "fluidOil", fluid);
            });
            var data = ScriptableObject.CreateInstance<SteakCookingProcedureData>();
            data.dishes = new[] { new SteakCookingDish { dishName = DishesType.HeiJiaoNiuPai, steps = new[] { step } } };
            var stage = new GameObject("Steak").AddComponent<SteakCookingStageController>();
            stage.config = data;
            stage.foodParent = Child(stage.transform, "Pan");
            return stage;
        }

        [Fact]
        public void ButterDraggedAroundThePanMeltsIntoOilAndEndsTheSteakStage()
        {
            var stage = Steak();
            stage.StartStage(DishesType.HeiJiaoNiuPai, 0, () => completed++);
            EngineHost.RunFrames(20);
            var butterObj = stage.foodParent.Find("Butter");
            var oilColor = stage.foodParent.GetComponentInChildren<OilColor>();

            // Dragging the butter 0.6 right over 15 steps melts part of it: its scale falls to
            // 0.1–0.25 and the oil's alpha rises to 0.3–0.7.
            EngineHost.Drag(Screen(0, 0), Screen(0.6f, 0), 15);
            Assert.InRange(butterObj.localScale.x, 0.1f, 0.25f);
            Assert.InRange(oilColor.rend.material.color.a, 0.3f, 0.7f);
            EngineHost.Drag(Screen(0.6f, 0), Screen(0, 0.6f), 20);
            // The butter has fully melted and been destroyed. Unity's overloaded == reports
            // destroyed objects as null, which Assert.Null would not see.
            Assert.True(butterObj == null);
            Assert.Equal(0, completed);
            EngineHost.RunFrames(40);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void ButterMeltsOnlyWhenPickedUpAndMovingNotWhenHeldStillOrAgainstTheRim()
        {
            var stage = Steak();
            stage.StartStage(DishesType.HeiJiaoNiuPai, 0, () => completed++);
            EngineHost.RunFrames(20);
            var butter = stage.foodParent.Find("Butter");
            // This drag starts off the butter, so the butter is never picked up and stays at the
            // centre.
            EngineHost.Drag(Screen(0.5f, 0.5f), Screen(-0.5f, 0), 10);
            Assert.Equal(Vector3.zero, butter.localPosition);

            EngineHost.SetMousePosition(Screen(0, 0));
            EngineHost.MouseDown();
            // Holding the butter still for 30 frames melts nothing; the scale stays 0.3.
            EngineHost.RunFrames(30);
            Assert.Equal(0.3f, butter.localScale.x, 4);
            for (int i = 0; i < 30; i++)
            {
                // The pointer runs from 1.1 to 4.0 units out. The butter is held at the 1-unit
                // radius and barely melts, shrinking only by 0.01.
                EngineHost.SetMousePosition(Screen(1.1f + i * 0.1f, 0));
                EngineHost.Step();
            }
            Assert.True((butter.localPosition - Vector3.right).magnitude < 0.001f);
            Assert.Equal(0.29f, butter.localScale.x, 3);
            EngineHost.MouseUp();
            EngineHost.Step();
        }

        [Fact]
        public void StirringThePotFillsTheBarAndFinishesTheStewStage()
        {
            Scene();
            Kitchen("蒸锅");
            // This stage drives ProgressBar, not ProgressBar2.
            new GameObject("Bar").AddComponent<ProgressBar>().slider = new GameObject("Slider").AddComponent<Slider>();
            var room = new GameObject("Room").transform;
            // The room stays inactive while its components are wired, then activates at once
            // below.
            room.gameObject.SetActive(false);
            // The stage is expected to hide this child by name once it starts.
            var hidden = Child(room, "things_to_hide").gameObject;
            var stage = Child(room, "Boiling").gameObject.AddComponent<BoilingStageController>();
            stage.pot = Child(stage.transform, "Pot", typeof(BoxCollider), typeof(AudioSource)).gameObject.AddComponent<BoilingPot>();
            var stirer = stage.pot.gameObject.AddComponent<BoilingPotStirer>();
            Set(stirer, "targetCollider", stage.pot.GetComponent<Collider>());
            var stick = Child(stage.pot.transform, "Stick", typeof(BoxCollider));
            // The stick sits on layer 8, apart from the pot's own collider.
            stick.gameObject.layer = 8;
            Set(stirer, "stick", stick.GetComponent<Collider>());
            // One second of stirring is needed to fill the bar.
            Set(stirer, "stirTime", 1f);
            var tour = Child(stage.pot.transform, "Tour").gameObject.AddComponent<TourObj>();
            tour.targetObj = Child(tour.transform, "Hand").gameObject;
            Set(stage.pot, "tour", tour);
            var water = Child(stage.pot.transform, "Water", typeof(AudioSource), typeof(Animation)).gameObject.AddComponent<StirFryWater>();
            water.maxLocalY = 0.5f;
            water.boilParticles = Child(water.transform, "Bubbles").gameObject;
            stage.pot.water = water;
            stage.net = Child(stage.transform, "Net").gameObject.AddComponent<BoilingNet>();
            Set(stage.net, "stirCollider", Child(stage.net.transform, "Stir", typeof(BoxCollider)).GetComponent<Collider>());
            stage.progressPos = Child(stage.transform, "ProgressPos");
            stage.completeFx = Child(stage.transform, "Fx", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            var step = EngineHost.RegisterPrefab("Stir", g => g.AddComponent<BoilingPotStir>());
            stage.config = ScriptableObject.CreateInstance<BoilProcedureConfig>();
            // One Stew step of 0.5 s, for the dish passed to StartStage below.
            stage.config.dataList = new[] { new BoilProcedureData { dishName = DishesType.dunfentiao, mode = BoilMode.Stew, steps = new[] { new StirFryProcedureStep { prefab = step, time = 0.5f } } } };
            room.gameObject.SetActive(true);
            // One frame lets Awake and Start run on the newly active room before the stage starts.
            EngineHost.Step();
            stage.StartStage(DishesType.dunfentiao, 0, () => completed++);
            EngineHost.RunFrames(5);
            Assert.False(hidden.activeSelf);
            // The net is destroyed at start, tested through Unity's == null. The water is set to
            // local y 0.15 and its bubbles are shown.
            Assert.True(stage.net == null);
            Assert.Equal(0.15f, water.transform.localPosition.y, 3);
            Assert.True(water.boilParticles.activeSelf);

            // One pass across the pot fills the bar to 0.3–0.7. The return pass completes the
            // stirring and hides the bar.
            EngineHost.Drag(Screen(-0.4f, 0), Screen(0.4f, 0), 15);
            Assert.InRange(ProgressBar.Instance.slider.value, 0.3f, 0.7f);
            EngineHost.Drag(Screen(0.4f, 0), Screen(-0.4f, 0), 20);
            Assert.False(ProgressBar.Instance.gameObject.activeSelf);
            Assert.Equal(0, completed);
            // The finishing effect plays 20 frames later, and completion follows after 50 more.
            EngineHost.RunFrames(20);
            Assert.True(stage.completeFx.isPlaying);
            EngineHost.RunFrames(50);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void SteakStageHidesTheWokUntilCleanUpAndADishWithoutStepsEndsAtOnce()
        {
            var wok = new GameObject("Wok").AddComponent<StirFryControllerWrapper>();
            var stage = new GameObject("Steak").AddComponent<SteakCookingStageController>();
            stage.config = ScriptableObject.CreateInstance<SteakCookingProcedureData>();
            // An empty dish list means this dish has no steps.
            stage.config.dishes = new SteakCookingDish[0];
            stage.StartStage(DishesType.chaodan, 0, () => completed++);
            // Completion is synchronous: it is counted before any frame is stepped, and the wok
            // wrapper in the scene is hidden.
            Assert.Equal(1, completed);
            Assert.False(wok.gameObject.activeSelf);
            // CleanUp brings the wok back.
            stage.CleanUp();
            Assert.True(wok.gameObject.activeSelf);
        }

        // The wok with its burner switch to the right and two steps: two pieces of tofu slid into the pan after 1 s of
        // cooking, then 0.5 s later the food turned ten times round by the finger.
        static StirFryControllerWrapper Wok()
        {
            Scene();
            Kitchen("炒锅");
            new GameObject("Bar").AddComponent<ProgressBar>().slider = new GameObject("Slider").AddComponent<Slider>();
            var room = new GameObject("Room").transform;
            room.gameObject.SetActive(false);
            var fire = Child(room, "Fire", typeof(BoxCollider)).gameObject.AddComponent<StirFryFireButton>();
            // The burner switch sits 1.5 units to the right, clear of the pan's food.
            fire.transform.position = new Vector3(1.5f, 0, 0);
            Set(fire, "fireParticles", Child(fire.transform, "Flame", typeof(ParticleSystem)).GetComponent<ParticleSystem>());
            Set(fire, "theSwitch", Child(fire.transform, "Switch").gameObject);
            Set(fire, "switchOnFx", Child(fire.transform, "On", typeof(ParticleSystem)).GetComponent<ParticleSystem>());
            Set(fire, "switchOffFx", Child(fire.transform, "Off", typeof(ParticleSystem)).GetComponent<ParticleSystem>());
            var step = EngineHost.RegisterPrefab("MaPoDouFu", g =>
            {
                var food = Child(g.transform, "Food");
                Child(food, "DouFu0");
                Child(food, "DouFu1");
                // The step's food root holds the two tofu pieces the wok tests count under
                // foodParent.
                g.AddComponent<MaPoDouFu>().food = food;
            });
            var spin = EngineHost.RegisterPrefab("RotateFood", g =>
            {
                g.AddComponent<BoxCollider>().size = new Vector3(1, 0.1f, 1);
                // The spin step turns about y. It has a collider the pointer can hit and
                // WatermelonDrag turning the prefab itself.
                g.AddComponent<SpinGestureDetection>().rotationAxis = SpinGestureDetection.Axis.Y;
                g.AddComponent<SpinManager>();
                var turn = g.AddComponent<WatermelonDrag>();
                turn.obj = g.transform;
                turn._rotateffect = Child(g.transform, "Effect").gameObject;
            });
            var config = ScriptableObject.CreateInstance<StirFryProcedureConfig>();
            // Step times are 1 and 0.5 for the tofu, and the pan's index reads them through this
            // config.
            config.dataList = new[] { new StirFryProcedureData { dishName = DishesType.doufu, steps = new[] { new StirFryProcedureStep { prefab = step, time = 1 }, new StirFryProcedureStep { prefab = spin, time = 0.5f } } } };
            var pan = EngineHost.RegisterPrefab("Pan", g =>
            {
                var index = g.AddComponent<StirFryDragFoodIndex>();
                index.foodParent = Child(g.transform, "foodParent");
                index.timer = g.AddComponent<StirFryTimeControl>();
                index.config = config;
                g.AddComponent<StirFryFoodCooking>().smokeEffects = new[] { Child(g.transform, "Smoke", typeof(ParticleSystem)).GetComponent<ParticleSystem>() };
                var oil = Child(g.transform, "Oil", typeof(MeshRenderer), typeof(AudioSource), typeof(Animation)).gameObject.AddComponent<OilColor>();
                oil.rend = oil.GetComponent<MeshRenderer>();
                oil.particles = Child(oil.transform, "Bubbles", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            });
            // The controller instantiates InitObj under panrentObj, which the tests find as
            // "Pan(Clone)" under the wok.
            var wok = Child(room, "Wok").gameObject.AddComponent<StirFryController>();
            wok.panrentObj = wok.transform;
            wok.InitObj = pan;
            wok.button = fire;
            wok.thingsToHide = new[] { Child(room, "Tree").gameObject };
            wok.foodCam = Child(room, "FoodCam", typeof(Camera)).GetComponent<Camera>();
            wok.completeFx = Child(room, "Fx", typeof(ParticleSystem)).GetComponent<ParticleSystem>();
            wok.sliderPosition = wok.transform;
            var wrapper = room.gameObject.AddComponent<StirFryControllerWrapper>();
            wrapper.sfc = wok;
            room.gameObject.SetActive(true);
            // One frame lets the newly active room's components start before a test starts the
            // stage.
            EngineHost.Step();
            return wrapper;
        }

        [Fact]
        public void WithTheFireOnTheWokCooksItsStepsAndEndsWhenTheFireIsTurnedOff()
        {
            var wrapper = Wok();
            var wok = wrapper.sfc;
            var fire = wok.button;
            wrapper.StartStage(DishesType.doufu, 0, () => completed++);
            EngineHost.RunFrames(60);
            // The thingsToHide objects are hidden once the stage starts, and no food appears while
            // the fire is off.
            Assert.False(wok.thingsToHide[0].activeSelf);
            var foodParent = wok.transform.Find("Pan(Clone)/foodParent");
            Assert.Equal(0, foodParent.childCount);

            // Switching the fire on starts cooking. After 70 frames both pieces are in the pan,
            // with a shake component.
            EngineHost.Click(fire.gameObject);
            EngineHost.RunFrames(70);
            Assert.Equal(2, foodParent.childCount);
            Assert.NotNull(foodParent.GetChild(0).GetComponent<StirFryFoodShake>());
            EngineHost.RunFrames(20);
            var spin = EngineHost.ScreenPointOf(Object.FindObjectOfType<SpinManager>().gameObject);
            // 200 frames at -15° per frame circle the food clockwise. Idle frames afterwards must
            // leave the bar unchanged.
            Circle(spin, 200, -15);
            float turned = ProgressBar.Instance.slider.value;
            EngineHost.RunFrames(30);
            Assert.Equal(turned, ProgressBar.Instance.slider.value);
            // A new press picks the spin up at the food's current y angle instead of snapping it back.
            var spinner = Object.FindObjectOfType<SpinGestureDetection>().transform;
            float y = spinner.eulerAngles.y;
            // A one-frame circle moves the angle by little, so the y angle must stay within 20° of
            // where it was.
            Circle(spin, 1, -15);
            Assert.InRange(Mathf.DeltaAngle(y, spinner.eulerAngles.y), -20f, 20f);
            Circle(spin, 50, -15);
            // Further turning fills the bar to 1 and plays the finishing effect. Completion still
            // waits for the fire.
            EngineHost.RunFrames(60);
            Assert.True(wok.completeFx.isPlaying);
            Assert.Equal(1f, ProgressBar.Instance.slider.value);
            EngineHost.RunFrames(60);
            Assert.Equal(0, completed);

            // Switching the fire off ends the stage: the bar hides and completion is counted once.
            EngineHost.Click(fire.gameObject);
            EngineHost.RunFrames(50);
            Assert.False(ProgressBar.Instance.gameObject.activeSelf);
            Assert.Equal(1, completed);
            Assert.Empty(EngineHost.Errors);
        }

        [Fact]
        public void TheWokCooksOnlyWhileTheFireIsOn()
        {
            var wrapper = Wok();
            wrapper.StartStage(DishesType.doufu, 0, () => completed++);
            var fire = wrapper.sfc.button.gameObject;
            EngineHost.Click(fire);
            // 14 frames of fire fill the bar to 0.1–0.25. It is then switched off.
            EngineHost.RunFrames(14);
            EngineHost.Click(fire);
            float cooked = ProgressBar.Instance.slider.value;
            Assert.InRange(cooked, 0.1f, 0.25f);
            // With the fire off, neither the bar nor the food moves on: no pieces arrive in 60
            // frames.
            EngineHost.RunFrames(60);
            var foodParent = wrapper.sfc.transform.Find("Pan(Clone)/foodParent");
            Assert.Equal(0, foodParent.childCount);
            Assert.Equal(cooked, ProgressBar.Instance.slider.value);
            // Turning the fire back on resumes cooking, and both pieces arrive within 30 frames.
            EngineHost.Click(fire);
            EngineHost.RunFrames(30);
            Assert.Equal(2, foodParent.childCount);
        }
    }
}
