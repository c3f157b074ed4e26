/*
 * Runs the chopping steps of the cutting-board stage as coroutines, each driven by per-step XML
 * read from ingredientData. PlayAllCutAction waits for the ingredient model's reset animation to
 * end, then either swaps the cut pieces for a sub-ingredient prefab or slides them aside.
 * PlayAllChopStepsLeftRight and PlayAllChopSteps3D spawn a knife prefab and wait for taps.
 * PlayAllChopStepsUpDown instead waits for swipes that match an on-screen cut line. Each cut moves
 * the shared ingredientTipTransform and ingredientEndTransform, places UI guides in screen space,
 * then calls ChopIngredient or CutIngredient. GetIngredientsBound supplies the world-space box
 * that the 3D variant sweeps across, while fields such as cutCount, targetCutCount and chopTool
 * are shared with the rest of the class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Globalization;

public partial class CuttingBoardSubController : CookingStageBaseController
{

   
    /// <summary>
    /// Coroutine for the step's finishing action. It first lets the ingredient model replay its
    /// reset animation. It then either replaces the current pieces with the step's SubIngredient
    /// prefab or, when the step has none, slides every piece along local x.
    /// </summary>
    public virtual IEnumerator PlayAllCutAction()
    {
        // Every step's settings live under the ingredientData child named Step followed by
        // currentStepIndex, for example Step3.
        XmlNode currentStageNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        CuttingBoardIngredientModelController ingredientModelController = currentIngredient.GetComponent<CuttingBoardIngredientModelController>();
        ingredientModelController.Reset();
        // Polls every half second rather than every frame, so up to 0.5 s can pass after
        // isAnimationFinished turns true before the method continues.
        while (!ingredientModelController.isAnimationFinished)
            yield return new WaitForSeconds(0.5f);
        yield return null;

        if (currentStageNode.SelectSingleNode("SubIngredient") != null)
        {
            List<Transform> ingredientComponents = new List<Transform>();
            // Always takes child 0 because reparenting removes it from ingredientComponentParent,
            // so the next child shifts into index 0 and the loop ends when none are left. The
            // removed pieces are kept in ingredientComponents so they can be hidden below.
            while (ingredientComponentParent.childCount > 0)
            {
                ingredientComponents.Add(ingredientComponentParent.GetChild(0));
                ingredientComponentParent.GetChild(0).parent = transform;
            }

            XmlNode subIngredient = currentStageNode.SelectSingleNode("SubIngredient");

            // The prefab path is resourcesParentDirPath, a slash and the prefab attribute. The new
            // object goes under ingredientComponentParent, which now holds only it. The
            // localPosition, localScale and localRotation attributes are required, and each is
            // parsed by CommonFunctions.ParseToVector3.
            Transform subIngredientTransform = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + subIngredient.Attributes["prefab"].Value)) as GameObject).transform;
            subIngredientTransform.parent = ingredientComponentParent;
            subIngredientTransform.localPosition = CommonFunctions.ParseToVector3(subIngredient.Attributes["localPosition"].Value);
            subIngredientTransform.localScale = CommonFunctions.ParseToVector3(subIngredient.Attributes["localScale"].Value);
            subIngredientTransform.localEulerAngles = CommonFunctions.ParseToVector3(subIngredient.Attributes["localRotation"].Value);

            // Each of the three optional tween nodes needs from, to, time and delay attributes.
            // Time and delay are parsed with the invariant culture, so a decimal point is read
            // correctly under any device locale.
            if (subIngredient.SelectSingleNode("LDFWTweenPosition") != null)
            {
                subIngredientTransform.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), 	
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)
                 );
            }
            if (subIngredient.SelectSingleNode("LDFWTweenScale") != null)
            {
                subIngredientTransform.gameObject.AddComponent<LDFWTweenScale>().InitAutoDestroyComponent(
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value),
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)
                 );
            }
            if (subIngredient.SelectSingleNode("LDFWTweenRotation") != null)
            {
                subIngredientTransform.gameObject.AddComponent<LDFWTweenRotation>().InitAutoDestroyComponent(
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value),
                     CommonFunctions.ParseToVector3(subIngredient.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture),
                     float.Parse(subIngredient.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)
                 );
            }

            // The old pieces are hidden by zero scale rather than destroyed, and they stay
            // parented to this controller.
            foreach (Transform b in ingredientComponents)
            {
                b.localScale = Vector3.zero;

            }
           

            // The one-second wait falls after the swap and tween setup and before any
            // TargetUvMapper or ShatterTool is attached.
            yield return new WaitForSeconds(1f);


            // A plate-type sub-ingredient acts as a container. With a Components node, each direct
            // child gets the components; then the children move up to ingredientComponentParent
            // and the container is destroyed. Other types keep the single object and get the
            // components on it.
            if (subIngredient.Attributes["type"].Value == "plate")
            {
                if (subIngredient.SelectSingleNode("Components") != null)
                {
                    for (int i = 0; i < subIngredientTransform.childCount; i++)
                    {
                        // TargetUVMapper and ShatterTool are looked up directly under the
                        // SubIngredient node, not inside Components; the Components node only acts
                        // as the switch.
                        if (subIngredient.SelectSingleNode("TargetUVMapper") != null)
                            subIngredientTransform.GetChild(i).gameObject.AddComponent<TargetUvMapper>();
                        if (subIngredient.SelectSingleNode("ShatterTool") != null)
                            subIngredientTransform.GetChild(i).gameObject.AddComponent<ShatterTool>();


                    }
                }
                // Uses the same child-0 pattern as above: each reparent shrinks childCount until
                // the container is empty, so destroying it does not take the pieces with it.
                while (subIngredientTransform.childCount > 0)
                { 
                    subIngredientTransform.GetChild(0).parent = subIngredientTransform.parent;
                }
                Destroy(subIngredientTransform.gameObject);
             }
            else
            {
                if(subIngredient.SelectSingleNode("Components") != null)
                {
                    if (subIngredient.SelectSingleNode("TargetUVMapper") != null)
                        subIngredientTransform.gameObject.AddComponent<TargetUvMapper>();
                    if (subIngredient.SelectSingleNode("ShatterTool") != null)
                        subIngredientTransform.gameObject.AddComponent<ShatterTool>(); 
                }
            }
        }
        else
        { 

            // Without a SubIngredient, DOTween moves each piece to local x = -0.105 over 0.5 s,
            // and the coroutine returns without waiting for those tweens.
            for (int i = 0; i < ingredientComponentParent.childCount; i++)
            {
                ingredientComponentParent.GetChild(i).DOLocalMoveX(-0.105f, 0.5f); 
            }
        }
    }

    /// <summary>
    /// Tap-driven chop sequence. A knife prefab hovers over the next cut point, and each tap drops
    /// it briefly and calls ChopIngredient, until cutCount reaches the step's targetChopCount.
    /// </summary>
    public virtual IEnumerator PlayAllChopStepsLeftRight(bool forAnimation = false)
    {
        CuttingBoardReset();
        XmlNode currentStageNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        targetCutCount = int.Parse(currentStageNode.Attributes["targetChopCount"].Value);

        // The knife spawns at world y = 100 and stays there until the loop below first positions
        // it. It gets an LDFWTweenWorldPosition, which every drop reuses.
        chopTool = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + currentStageNode.SelectSingleNode("Tool").Attributes["prefab"].Value), new Vector3(0, 100.0f, 0), Quaternion.identity) as GameObject).transform;
        chopTool.gameObject.AddComponent<LDFWTweenWorldPosition>();
        chopTool.parent = generalParent;
        chopTool.localScale = CommonFunctions.ParseToVector3(currentStageNode.SelectSingleNode("Tool").Attributes["localScale"].Value);
        chopTool.localEulerAngles = CommonFunctions.ParseToVector3(currentStageNode.SelectSingleNode("Tool").Attributes["localRotation"].Value);

        (uiController as CuttingBoardStageUIMainController).chopInputReceiver = (chopTool.GetComponent<CuttingBoardKnifeModelController>()).tapInputReceiver;

        // Cached in a shared field; this coroutine does not read it again.
        currentShatterTool = currentIngredient.GetComponent<ShatterTool>();


        // chopTip and chopEnd are required attributes parsed by bool.Parse, so each must read true
        // or false. tipPosition and endPosition set the two markers in their parent's local space,
        // while cut points are computed from the markers' world positions.
        chopOffTip = bool.Parse(currentStageNode.Attributes["chopTip"].Value);
        chopOffEnd = bool.Parse(currentStageNode.Attributes["chopEnd"].Value);
        ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(currentStageNode.Attributes["tipPosition"].Value);
        ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(currentStageNode.Attributes["endPosition"].Value);

        // The tap count is reset before the loop; each iteration then records the count and waits
        // for it to change.
        cutCount = 0;
         TapInputReceiver __tapInputReceiver = (uiController as CuttingBoardStageUIMainController).chopInputReceiver;
        __tapInputReceiver.tapCount = 0;
         // Nothing in the loop body writes cutCount directly, so progress depends on the calls it
         // makes, such as ChopIngredient. With targetChopCount 0 the body never runs and the knife
         // is destroyed at once.
         while (cutCount < targetCutCount)
        {
            Vector3 knifeTargetLocation = Vector3.zero;
            Vector2 positionCutUp = Vector2.zero;
            Vector2 positionCutDown = Vector2.zero;
            
            // The UV map is changed only on a pass where cutCount equals exactly 10 and the
            // ingredient is tagged Ingredient.
            if (cutCount == 10 && currentIngredient.tag == "Ingredient")
            {
                ChangeUVMap();
            }
            // chopTip takes priority over chopEnd, and while either is set it replaces the evenly
            // spaced cut on every pass.
            if (chopOffTip)
            {
                // The guide points sit one tenth of the screen height above and below the
                // projected target. Screen.height is an int, so the division truncates: 1080 gives
                // 108 pixels, and 1085 also gives 108.
                positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position) + new Vector2(0, Screen.height / 10);
                positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position) - new Vector2(0, Screen.height / 10);
                knifeTargetLocation = ingredientTipTransform.position;
                (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopStep", positionCutUp, positionCutDown);
            }
            else if (chopOffEnd)
            {
                positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position) + new Vector2(0, Screen.height / 10);
                positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position) - new Vector2(0, Screen.height / 10);
                knifeTargetLocation = ingredientEndTransform.position;
                (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopStep", positionCutUp, positionCutDown);
            }
            else
            {
                // Cut k (0-based) lands at fraction (k + 1) / target between tip and end, so the
                // first cut is never at the tip and the last is exactly at the end. With target 4,
                // the fractions are 0.25, 0.5, 0.75 and 1.
                knifeTargetLocation = new Vector3(Mathf.Lerp(ingredientTipTransform.position.x, ingredientEndTransform.position.x, ((float)cutCount + 1) / targetCutCount),
                    Mathf.Lerp(ingredientTipTransform.position.y, ingredientEndTransform.position.y, ((float)cutCount + 1) / targetCutCount),
                    Mathf.Lerp(ingredientTipTransform.position.z, ingredientEndTransform.position.z, ((float)cutCount + 1) / targetCutCount));

                positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) + new Vector2(0, Screen.height / 10);
                positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) - new Vector2(0, Screen.height / 10);
                (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopStep", positionCutUp, positionCutDown); 

            }
            // The knife hovers 0.14 above the target and 0.122 toward -x; the drop below ends 0.04
            // lower, at height 0.1.
            chopTool.transform.position = knifeTargetLocation + new Vector3(-0.122f, 0.14f, 0);
            // The count is sampled only now, so taps that arrived during the previous drop's 0.12
            // s wait are absorbed and do not trigger the next cut.
            int _tapRecordConut = __tapInputReceiver.tapCount;
            while (_tapRecordConut == __tapInputReceiver.tapCount)
                 yield return null;  

            // The drop tween lasts 0.1 s with no delay; the 0.12 s wait leaves 0.02 s of slack
            // before the tween is paused and the cut happens.
            chopTool.GetComponent<LDFWTweenWorldPosition>().Init(chopTool.transform.position, knifeTargetLocation + new Vector3(-0.122f, 0.1f, 0), 0.1f, 0f, true);
            yield return new WaitForSeconds(0.12f);

            chopTool.GetComponent<LDFWTweenWorldPosition>().PauseTweener();
            PlayChopSound();
            ChopIngredient(); 
        }
        // After the last cut the knife object is destroyed, and a half-second wait follows before
        // the coroutine ends.
        Destroy(chopTool.gameObject);
        yield return new WaitForSeconds(0.5f);
    }


    /// <summary>
    /// Swipe-driven variant with no knife spawned. For each cut the player must drag across an
    /// on-screen cut line, and only a swipe accepted by CutLineValidationCheck leads on to
    /// ChopIngredient.
    /// </summary>
    public virtual IEnumerator PlayAllChopStepsUpDown(bool forAnimation = false)
    {
        CuttingBoardReset();
        XmlNode currentStageNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        targetCutCount = int.Parse(currentStageNode.Attributes["targetChopCount"].Value);


        currentShatterTool = currentIngredient.GetComponent<ShatterTool>();


        chopOffTip = bool.Parse(currentStageNode.Attributes["chopTip"].Value);
        chopOffEnd = bool.Parse(currentStageNode.Attributes["chopEnd"].Value);
        ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(currentStageNode.Attributes["tipPosition"].Value);
        ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(currentStageNode.Attributes["endPosition"].Value);
        cutCount = 0;
        Vector3 knifeTargetLocation = Vector3.zero;
        Vector2 positionCutUp = Vector2.zero;
        Vector2 positionCutDown = Vector2.zero;
        // The UI's slide receiver supplies the pointer-down state and the down and up positions
        // that every wait loop below depends on.
        SlideInputReceiver cutInput = (uiController as CuttingBoardStageUIMainController).chopCutUIInputReceiver;
        // Unlike the left-right variant, tip and end are separate if blocks, so a step with both
        // flags performs a tip cut and an end cut before the evenly spaced loop. The guide points
        // here are a fifth of the screen height from the target, with truncating int division.
        if (chopOffTip)
        {
            positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position) + new Vector2(0, Screen.height / 5);
            positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position) - new Vector2(0, Screen.height / 5);
            knifeTargetLocation = ingredientTipTransform.position;
            (uiController as CuttingBoardStageUIMainController).UpdateChopCutline(positionCutUp, positionCutDown, currentStageNode.Attributes["cutImageScale"] == null ? Vector3.one : CommonFunctions.ParseToVector3(currentStageNode.Attributes["cutImageScale"].Value));
            (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopCutStep", positionCutUp, positionCutDown);
            // Only the tip cut positions the cutting effect, using the pointer position on this
            // frame, before enabling it.
            SetCuttingEffectPosition2(Input.mousePosition);
            SwitchCuttingEffect(true);
            // Waits for a full press and release, then checks the swipe against the guide. A
            // rejected swipe waits one frame and tries again, with no limit on retries.
            while (true)
            {
                while (!cutInput.isPointerDown)
                    yield return null;
                while (cutInput.isPointerDown)
                    yield return null;
                if (CutLineValidationCheck(positionCutUp, positionCutDown, cutInput.pointerDownPosition, cutInput.pointerUpPosition))
                    break;
                yield return null;
            }
            SwitchCuttingEffect(false);
            PlayCutSound(1);
            ChopIngredient();
        }
        if (chopOffEnd)
        {
            positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position) + new Vector2(0, Screen.height / 5);
            positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position) - new Vector2(0, Screen.height / 5);
            knifeTargetLocation = ingredientEndTransform.position;
            (uiController as CuttingBoardStageUIMainController).UpdateChopCutline(positionCutUp, positionCutDown, currentStageNode.Attributes["cutImageScale"] == null ? Vector3.one : CommonFunctions.ParseToVector3(currentStageNode.Attributes["cutImageScale"].Value));
            (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopCutStep", positionCutUp, positionCutDown);
            SwitchCuttingEffect(true);
            while (true)
            {
                while (!cutInput.isPointerDown)
                    yield return null;
                while (cutInput.isPointerDown)
                    yield return null;
                if (CutLineValidationCheck(positionCutUp, positionCutDown, cutInput.pointerDownPosition, cutInput.pointerUpPosition))
                    break;
                yield return null;
            }
            SwitchCuttingEffect(false);
            PlayCutSound(1);
            ChopIngredient();
        }
        // The sound value flips between 1 and -1 after each cut, so the evenly spaced cuts play
        // cut sounds 2, 3, 2, 3 and so on.
        int sound = 1;
        // Cut points use the same (cutCount + 1) / targetCutCount fraction as the left-right
        // variant, so the last one lands on the end marker.
        while (cutCount < targetCutCount)
        {

            knifeTargetLocation = new Vector3(Mathf.Lerp(ingredientTipTransform.position.x, ingredientEndTransform.position.x, ((float)cutCount + 1) / targetCutCount),
                Mathf.Lerp(ingredientTipTransform.position.y, ingredientEndTransform.position.y, ((float)cutCount + 1) / targetCutCount),
                Mathf.Lerp(ingredientTipTransform.position.z, ingredientEndTransform.position.z, ((float)cutCount + 1) / targetCutCount));
            positionCutUp = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) + new Vector2(0, Screen.height / 5);
            positionCutDown = RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) - new Vector2(0, Screen.height / 5);
            (uiController as CuttingBoardStageUIMainController).UpdateChopCutline(positionCutUp, positionCutDown, currentStageNode.Attributes["cutImageScale"] == null ? Vector3.one : CommonFunctions.ParseToVector3(currentStageNode.Attributes["cutImageScale"].Value));
            (uiController as CuttingBoardStageUIMainController).SwitchUICollection("ChopCutStep", positionCutUp, positionCutDown);
            SwitchCuttingEffect(true);
            while (true)
            {
                while (!cutInput.isPointerDown)
                    yield return null;
                while (cutInput.isPointerDown)
                    yield return null;
                if (CutLineValidationCheck(positionCutUp, positionCutDown, cutInput.pointerDownPosition, cutInput.pointerUpPosition))
                    break;
                yield return null;
            }
            SwitchCuttingEffect(false);
            if (sound == 1)
                PlayCutSound(2);
            else
                PlayCutSound(3);
            sound *= -1;
            ChopIngredient(); 
        }
        // Hides all UI collections once the target count is reached; no tool was spawned, so
        // nothing needs destroying.
        uiController.SwitchAllUICollection(false);
    }

    /// <summary>
    /// Widens the six ref bounds to cover the ingredient pieces in world space. It only takes Max
    /// and Min against the incoming values, so the caller must seed each min high and each max low.
    /// </summary>
    private void GetIngredientsBound(ref float minx, ref float maxx, ref float minz, ref float maxz, ref float miny, ref float maxy)
    {
        for (int i = 0; i < ingredientComponentParent.childCount; i++)
        {
            // Only children that have a child are measured. The grandchild supplies position,
            // rotation and localScale, and its own first child supplies the mesh; a piece is
            // skipped when that mesh holder has no MeshFilter.
            if (ingredientComponentParent.GetChild(i).childCount > 0)
            {
                Transform childObject = ingredientComponentParent.GetChild(i).GetChild(0);
                if (childObject.GetChild(0).GetComponent<MeshFilter>() == null)
                    continue;
                // A vertex's world point is taken as pos + rot * (vertex scaled component-wise by
                // scale), using the grandchild's local scale.
                Vector3 pos = childObject.transform.position;
                Quaternion rot = childObject.transform.rotation;
                Vector3 scale = childObject.transform.localScale;
                Mesh shape = childObject.GetChild(0).GetComponent<MeshFilter>().mesh;
                int[] tris = shape.triangles;
                Vector3[] verts = shape.vertices; 
                // Walks the triangle index list three entries at a time and measures the vertices
                // at the first two indices of each triangle.
                for (int j = 0, a, b; j < tris.Length; j += 3)
                {
                    a = tris[j];
                    b = tris[j + 1];


                    Vector3 v1 = verts[a];
                    Vector3 v2 = verts[b];
                 
                    maxx = Mathf.Max(maxx, (pos + rot * Vector3.Scale(v1, scale)).x);
                    maxx = Mathf.Max(maxx, (pos + rot * Vector3.Scale(v2, scale)).x);
                    minx = Mathf.Min(minx, (pos + rot * Vector3.Scale(v1, scale)).x);
                    minx = Mathf.Min(minx, (pos + rot * Vector3.Scale(v2, scale)).x);

                    maxy = Mathf.Max(maxy, (pos + rot * Vector3.Scale(v1, scale)).y);
                    maxy = Mathf.Max(maxy, (pos + rot * Vector3.Scale(v2, scale)).y);
                    miny = Mathf.Min(miny, (pos + rot * Vector3.Scale(v1, scale)).y);
                    miny = Mathf.Min(miny, (pos + rot * Vector3.Scale(v2, scale)).y);

                    maxz = Mathf.Max(maxz, (pos + rot * Vector3.Scale(v1, scale)).z);
                    maxz = Mathf.Max(maxz, (pos + rot * Vector3.Scale(v2, scale)).z);
                    minz = Mathf.Min(minz, (pos + rot * Vector3.Scale(v1, scale)).z);
                    minz = Mathf.Min(minz, (pos + rot * Vector3.Scale(v2, scale)).z);
                }
             }
        }
    }

    /// <summary>
    /// Tap-driven chop in two sweeps across the ingredient's bounding box. It makes ten cuts along
    /// z, turns the pieces -90 degrees about y, then makes ten more along the new z range. Each cut
    /// goes through CutIngredient with a vertical screen line rather than through ChopIngredient.
    /// </summary>
    public virtual IEnumerator PlayAllChopSteps3D(bool forAnimation = false)
    {
        CuttingBoardReset();
        XmlNode currentStageNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        chopTool = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + currentStageNode.SelectSingleNode("Tool").Attributes["prefab"].Value), new Vector3(0, 100.0f, 0), Quaternion.identity) as GameObject).transform;
        chopTool.gameObject.AddComponent<LDFWTweenWorldPosition>();
        chopTool.parent = generalParent;
        chopTool.localScale = CommonFunctions.ParseToVector3(currentStageNode.SelectSingleNode("Tool").Attributes["localScale"].Value);
        chopTool.localEulerAngles = CommonFunctions.ParseToVector3(currentStageNode.SelectSingleNode("Tool").Attributes["localRotation"].Value);

        (uiController as CuttingBoardStageUIMainController).chopInputReceiver = (chopTool.GetComponent<CuttingBoardKnifeModelController>()).tapInputReceiver;

        Vector3 knifeTargetLocation = Vector3.zero;
        // Seeded as (1000, -1000) so the first measured vertex replaces both ends. If no piece has
        // a mesh, the ranges stay inverted: the centre works out to (1000 + -1000) / 2 = 0, and
        // the sweep runs from z = 1000 toward -1000.
        Vector2 xRange = new Vector2(1000f, -1000f);
        Vector2 zRange = new Vector2(1000f, -1000f);
        Vector2 yRange = new Vector2(1000f, -1000f);
        // Each range is (min, max).
        GetIngredientsBound(ref xRange.x, ref xRange.y, ref zRange.x, ref zRange.y, ref yRange.x, ref yRange.y);

        // Both sweeps use ten cuts. The counts are floats, so i / sampleSteps is a floating-point
        // division.
        float sampleSteps = 10f;
        float dropSteps = 10f;
        // Taps are counted the same way as in the left-right variant: sample the count, then wait
        // for it to change.
        TapInputReceiver __tapInputReceiver = CuttingBoardStageUIMainController.instance.chopInputReceiver;
        __tapInputReceiver.tapCount = 0;
        // The outer loop runs exactly once, and after its sweep the bounds are measured again from
        // the cut pieces.
        for (int n = 0; n < 1; n++)
        {
            for (int i = 0; i < sampleSteps; i++)
            {
                // The knife goes to the centre of the x and y ranges and steps through the z range
                // from min toward max. With 10 steps, i / 10 runs 0, 0.1 … 0.9, so the far end of
                // the range is never reached.
                knifeTargetLocation = new Vector3((xRange.x + xRange.y) / 2,
                    (yRange.x + yRange.y) / 2,
                    Mathf.Lerp(zRange.x, zRange.y, i / sampleSteps));
                // Tip and end are moved to span the full x range at the knife's height and depth, so
                // ChopIngredient and CutIngredient code that reads them sees a line across the
                // whole ingredient.
                ingredientTipTransform.position = new Vector3(xRange.x, knifeTargetLocation.y, knifeTargetLocation.z);
                ingredientEndTransform.position = new Vector3(xRange.y, knifeTargetLocation.y, knifeTargetLocation.z);
                chopTool.transform.position = knifeTargetLocation + new Vector3(-0.122f, 0.14f, 0);
                int _tapRecordConut = __tapInputReceiver.tapCount;
                while (_tapRecordConut == __tapInputReceiver.tapCount)
                    yield return null; 
                // Here the previous drop tween is paused before the new one is initialised, the
                // reverse of the left-right order.
                chopTool.GetComponent<LDFWTweenWorldPosition>().PauseTweener();
                chopTool.GetComponent<LDFWTweenWorldPosition>().Init(chopTool.transform.position, knifeTargetLocation + new Vector3(-0.122f, 0.1f, 0), 0.1f, 0f, true);
                yield return new WaitForSeconds(0.12f);


                PlayChopSound();
                // The cut line is the knife target projected to screen and extended a fifth of the
                // screen height up and down. Here the height is divided as a float, so 1085 gives
                // 217 pixels.
                CutIngredient(RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) + new Vector2(0, Screen.height / 5f),
                    RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) - new Vector2(0, Screen.height / 5f), false, false);
            }
            xRange = zRange = yRange = new Vector2(1000f, -1000f);
            GetIngredientsBound(ref xRange.x, ref xRange.y, ref zRange.x, ref zRange.y, ref yRange.x, ref yRange.y);
        }
        // Turning the parent -90 degrees about y makes the second sweep cross the pieces at right
        // angles to the first. The bounds must be re-measured afterwards because
        // GetIngredientsBound works in world space.
        ingredientComponentParent.localEulerAngles = new Vector3(0, -90, 0);
        xRange = zRange = yRange = new Vector2(1000f, -1000f);
        GetIngredientsBound(ref xRange.x, ref xRange.y, ref zRange.x, ref zRange.y, ref yRange.x, ref yRange.y);
        // This reset does not affect the waits, because each cut compares against a freshly
        // sampled count.
        __tapInputReceiver.tapCount = 0;
        for (int i = 0; i < dropSteps; i++)
        {
            knifeTargetLocation = new Vector3((xRange.x + xRange.y) / 2,
                (yRange.x + yRange.y) / 2,
                Mathf.Lerp(zRange.x, zRange.y, i / dropSteps));
            ingredientTipTransform.position = new Vector3(xRange.x, knifeTargetLocation.y, knifeTargetLocation.z);
            ingredientEndTransform.position = new Vector3(xRange.y, knifeTargetLocation.y, knifeTargetLocation.z);
            chopTool.transform.position = knifeTargetLocation + new Vector3(-0.122f, 0.14f, 0);
            int _tapRecordConut = __tapInputReceiver.tapCount;
            while (_tapRecordConut == __tapInputReceiver.tapCount)
                 yield return null;
            chopTool.GetComponent<LDFWTweenWorldPosition>().PauseTweener();
            chopTool.GetComponent<LDFWTweenWorldPosition>().Init(chopTool.transform.position, knifeTargetLocation + new Vector3(-0.122f, 0.1f, 0), 0.1f, 0f, true);
            yield return new WaitForSeconds(0.12f);

            PlayChopSound();
            CutIngredient(RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) + new Vector2(0, Screen.height / 5f),
                 RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, knifeTargetLocation) - new Vector2(0, Screen.height / 5f), false, false);
        }
        // Unlike the left-right variant, no wait follows the last drop before the knife is
        // destroyed.
        Destroy(chopTool.gameObject);

    }
}
