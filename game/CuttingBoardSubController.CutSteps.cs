/*
 * Coroutines that run single steps of the cutting-board stage, each driven by a "Step" +
 * currentStepIndex node in ingredientData. StepCutting and StepOrderly project XML cut lines to
 * screen space, show them in the UI, and wait until a swipe passes CutLineValidationCheck. After a
 * passing swipe they either hand the result to CutIngredient or detach child pieces and switch
 * them to physics. StepCuttingSolitaryInit and StepCutsideInit spawn a tool prefab from Resources
 * under generalParent and wait for dish-specific end conditions. All four share the tip/end
 * transforms, currentIngredient, ingredientComponentParent and uiController, which must be a
 * CuttingBoardStageUIMainController wherever it is cast.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using UnityEngine.Events;

public partial class CuttingBoardSubController : CookingStageBaseController
{
    /// <summary>
    /// Places the tool and cut endpoints for the current step, shows the "CutSanMingZhiStep" UI,
    /// then polls every half second; the coroutine ends only once the tool object is deactivated.
    /// </summary>
    private IEnumerator StepCuttingSolitaryInit()
    {
        // With currentStepIndex 2, this reads the "Step2" child; the step needs a Tool child with
        // prefab, localPosition, localScale and localRotation attributes, plus from and to
        // attributes.
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        // The tool spawns at world (0,100,0) and is only then parented and given local values from
        // the Tool node, so its final pose comes entirely from the XML.
        cutTool = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + stepNode.SelectSingleNode("Tool").Attributes["prefab"].Value), new Vector3(0, 100, 0), Quaternion.identity) as GameObject).transform;
        cutTool.gameObject.AddComponent<LDFWTweenWorldPosition>();
        cutTool.parent = generalParent;
        cutTool.localPosition = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localPosition"].Value);
        cutTool.localScale = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localScale"].Value);
        cutTool.localEulerAngles = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localRotation"].Value);

        // from and to are local positions for the tip and end markers, which define where the cut
        // line lies.
        ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(stepNode.Attributes["from"].Value);
        ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(stepNode.Attributes["to"].Value);

        Vector2 cutlineTip = mainCameraController.mCamera.WorldToScreenPoint(ingredientTipTransform.position);
        Vector2 cutlineEnd = mainCameraController.mCamera.WorldToScreenPoint(ingredientEndTransform.position);

        uiController.gameObject.SetActive(true);
        uiController.SwitchUICollection("CutSanMingZhiStep");

        while (cutTool.gameObject.activeSelf)
        {
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Shows one cut line, waits for a passing swipe, then plays a sound, cuts the ingredient and
    /// optionally spawns a splash effect.
    /// </summary>
    IEnumerator StepCutting()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(stepNode.Attributes["from"].Value);
        ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(stepNode.Attributes["to"].Value);

        uiController.SwitchUICollection("CutStep");

        // The tip and end are projected to screen space so they can be compared with pointer
        // positions. When cutImageScale is absent, the line image uses Vector3.one.
        Vector2 cutlineTip = mainCameraController.mCamera.WorldToScreenPoint(ingredientTipTransform.position);
        Vector2 cutlineEnd = mainCameraController.mCamera.WorldToScreenPoint(ingredientEndTransform.position);

        (uiController as CuttingBoardStageUIMainController).UpdateCutline(cutlineTip, cutlineEnd, stepNode.Attributes["cutImageScale"] == null ? Vector3.one : CommonFunctions.ParseToVector3(stepNode.Attributes["cutImageScale"].Value));
        (uiController as CuttingBoardStageUIMainController).RestartCutlineAnimation();

        // The cutting effect stays on only while the game waits for a valid swipe.
        SwitchCuttingEffect(true);

        SlideInputReceiver sir;
        // Each pass waits for a press and then a release, and checks both positions against the
        // line. A failed swipe waits one frame and starts over, so the loop exits only on a
        // passing swipe.
        while (true)
        {
            while (!(uiController as CuttingBoardStageUIMainController).cutUIInputReceiver.isPointerDown) yield return null;

            while ((uiController as CuttingBoardStageUIMainController).cutUIInputReceiver.isPointerDown) yield return null;

            sir = (uiController as CuttingBoardStageUIMainController).cutUIInputReceiver;
            if (CutLineValidationCheck(cutlineTip, cutlineEnd, sir.pointerDownPosition, sir.pointerUpPosition))
            {
                break;
            }
            else yield return null;
        }

        SwitchCuttingEffect(false);

        // A step-specific sound attribute overrides the default cut sound.
        if (stepNode.Attributes["sound"] != null)
            PlaySound(stepNode.Attributes["sound"].Value);
        else
            PlayCutSound(1);

        // kinetic defaults to true. bool.Parse accepts only "true" or "false" in any letter case
        // and throws on anything else.
        bool kinetic = true;
        if (stepNode.Attributes["kinetic"] != null) kinetic = bool.Parse(stepNode.Attributes["kinetic"].Value);

        var step0 = ingredientData.SelectSingleNode("Step0");
        // On step 1 of these two Step0 prefabs, no cut is computed. The first two child pieces get
        // physics and are reparented, so they survive the Destroy of the ingredient root.
        // GetChild(0) is read again on each pass because reparenting shifts the indices.
        if ((step0.Attributes["prefab"].Value == "QingJiaoDi" || step0.Attributes["prefab"].Value == "HongJiao") && currentStepIndex == 1)
        {
            for (int i = 0; i < 2; i++)
            {
                currentIngredient.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
                currentIngredient.GetChild(0).parent = ingredientComponentParent;
            }
            Destroy(currentIngredient.gameObject);
        }
        else if (stepNode.Attributes["noMovement"] != null)
        {
            CutIngredient(RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position), RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position), kinetic, false);
        }
        else
        {
            CutIngredient(RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientTipTransform.position), RectTransformUtility.WorldToScreenPoint(mainCameraController.mCamera, ingredientEndTransform.position), kinetic, true);
        }

        if (stepNode.SelectSingleNode("Effect") != null)
        {
            // Random.Range with int bounds excludes the maximum, so this loads one of the variants
            // numbered 1 to 8.
            GameObject effect = Instantiate(Resources.Load(resourcesParentDirPath + "/Effect/zhiye0" + UnityEngine.Random.Range(1, 9)), new Vector3(0, 100, 0), Quaternion.identity) as GameObject;
            effect.transform.parent = generalParent;
            // The effect is centred between tip and end in world space, then its local height is
            // pinned to -0.063.
            effect.transform.position = (ingredientTipTransform.position + ingredientEndTransform.position) / 2;
            effect.transform.localPosition = new Vector3(effect.transform.localPosition.x, -0.063f, effect.transform.localPosition.z);
            // The color attribute holds 0–255 components, divided by 255 into Unity's 0–1 range;
            // for example, 255,128,0,255 becomes roughly (1, 0.5, 0, 1).
            effect.GetComponent<LDFWTweenMaterialColorAlpha>().materialColor = CommonFunctions.ParseToColor(CommonFunctions.ParseToVector4(stepNode.SelectSingleNode("Effect").Attributes["color"].Value) / 255);
            effect.transform.localScale = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Effect").Attributes["localScale"].Value);
            effect.GetComponent<LDFWTweenMaterialColorAlpha>().Play();
        }
    }

    /// <summary>
    /// Sets the target chop count, spawns the side-cut tool, and delays the indication UI by one
    /// second. For two specific dishes it also waits for their own finish condition; for any other
    /// dish it returns right after setup.
    /// </summary>
    IEnumerator StepCutsideInit()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        targetCutCount = int.Parse(stepNode.Attributes["targetChopCount"].Value);

        cutsideTool = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + stepNode.SelectSingleNode("Tool").Attributes["prefab"].Value), new Vector3(0, 100, 0), Quaternion.identity) as GameObject).transform;
        cutsideTool.parent = generalParent;
        cutsideTool.localPosition = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localPosition"].Value);
        cutsideTool.localScale = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localScale"].Value);
        cutsideTool.localEulerAngles = CommonFunctions.ParseToVector3(stepNode.SelectSingleNode("Tool").Attributes["localRotation"].Value);
        // The tool's first child starts hidden.
        cutsideTool.GetChild(0).gameObject.SetActive(false);

        // For this dish only, the indicator is rotated -270° on z and tweens along x from 199 to
        // -158.6 at a fixed y.
        if (currentDishName == "BeiJingKaoYa1")
        {
            Transform indicate = CuttingBoardStageUIMainController.instance.cutsideUIInputReceiver.transform.parent.Find("IndecateUi");
            indicate.GetComponent<RectTransform>().rotation = Quaternion.Euler(new Vector3(0, 0, -270));
            indicate.localPosition = new Vector3(199, -16.7f, 0);
            indicate.GetComponent<LDFWTweenPosition>().fromValue = new Vector3(199, -16.7f, 0);
            indicate.GetComponent<LDFWTweenPosition>().toValue = new Vector3(-158.6f, -16.7f, 0);
        }

        uiController.SwitchUICollection("CutSideStep");
        indicationUISetController = CuttingBoardStageUIMainController.instance.cutsideUIInputReceiver.transform.parent.GetComponent<IndicationUISetController>();

        // The delayed call runs one second after this line, independently of the coroutine,
        // showing indication 0 and enabling the set.
        DOVirtual.DelayedCall(1, delegate
        {
            indicationUISetController.DisplayIndicationUI(0);
            indicationUISetController.SwitchIndicationUISetController(true);
        });

        // Waits each frame until num reaches targetCutCount. It then hides the UI, destroys the
        // tool, and after half a second moves eight children out of the ingredient, so the
        // ingredient needs at least eight.
        if (currentDishName == "SuanNiBaiRou1")
        {
            while (num < targetCutCount)
            {
                yield return null;
            }

            uiController.SwitchAllUICollection(false);
            Destroy(cutsideTool.gameObject);
            yield return new WaitForSeconds(0.5f);

            for (int i = 0; i < 8; i++)
            {
                currentIngredient.GetChild(0).parent = ingredientComponentParent;
            }
        }

        // This dish ends when the tool object becomes inactive; the end effect is then moved to a
        // fixed local position.
        if (currentDishName == "BeiJingKaoYa1")
        {
            while (cutsideTool.gameObject.activeSelf)
            {
                yield return null;
            }
            uiController.SwitchAllUICollection(false);
            endEffect.localPosition = new Vector3(-0.002f, 0.11f, -0.327f);
        }
    }

    /// <summary>
    /// Splits the ingredient into its parts, then walks Cutline0, Cutline1 and so on. For each line
    /// it waits for a passing swipe and slides the matching PartN away.
    /// </summary>
    IEnumerator StepOrderly()
    {
        CuttingBoardReset();

        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);

        // Every child is moved out one at a time from index 0 before the now-empty root is
        // destroyed.
        while (currentIngredient.childCount > 0)
        {
            currentIngredient.GetChild(0).parent = ingredientComponentParent;
        }
        Destroy(currentIngredient.gameObject);

        // maxPart counts every child of ingredientComponentParent after the move, including any
        // that were already there.
        int maxPart = ingredientComponentParent.childCount;

        uiController.SwitchUICollection("CutStep");

        int num = 0;

        // Cut lines are numbered from 0 without gaps; the first missing index ends the loop. Each
        // CutlineN needs a child named PartN under ingredientComponentParent.
        while (stepNode.SelectSingleNode("Cutline" + num) != null)
        {
            XmlNode cutlineNode = stepNode.SelectSingleNode("Cutline" + num);

            ingredientTipTransform.localPosition = CommonFunctions.ParseToVector3(cutlineNode.Attributes["tipPosition"].Value);
            ingredientEndTransform.localPosition = CommonFunctions.ParseToVector3(cutlineNode.Attributes["endPosition"].Value);

            // cutImageScale is read from the step node, so every cut line in the step shares it.
            Vector2 cutlineTip = mainCameraController.mCamera.WorldToScreenPoint(ingredientTipTransform.position);
            Vector2 cutlineEnd = mainCameraController.mCamera.WorldToScreenPoint(ingredientEndTransform.position);

            (uiController as CuttingBoardStageUIMainController).UpdateCutline(cutlineTip, cutlineEnd, stepNode.Attributes["cutImageScale"] == null ? Vector3.one : CommonFunctions.ParseToVector3(stepNode.Attributes["cutImageScale"].Value));
            (uiController as CuttingBoardStageUIMainController).RestartCutlineAnimation();

            SwitchCuttingEffect(true);

            SlideInputReceiver sir;
            while (true)
            {
                while (!(uiController as CuttingBoardStageUIMainController).cutUIInputReceiver.isPointerDown) yield return null;

                while ((uiController as CuttingBoardStageUIMainController).cutUIInputReceiver.isPointerDown) yield return null;

                sir = (uiController as CuttingBoardStageUIMainController).cutUIInputReceiver;
                if (CutLineValidationCheck(cutlineTip, cutlineEnd, sir.pointerDownPosition, sir.pointerUpPosition))
                {
                    PlayCutSound(1);
                    break;
                }
                else yield return null;
            }

            SwitchCuttingEffect(false);

            Transform currentPart = ingredientComponentParent.Find("Part" + num);
            // Later parts slide a shorter distance. With maxPart 4, parts 0, 1 and 3 move 1, 0.75
            // and 0.25 of cuttedIngredientMovingVector. Each part turns non-kinematic when its
            // tween's end event fires.
            currentPart.gameObject.AddComponent<LDFWTweenPosition>().InitWithEndEvent(currentPart.localPosition, currentPart.localPosition + cuttedIngredientMovingVector * (1 - (float)num / maxPart), 0.5f, 0, delegate
            {
                currentPart.GetComponent<Rigidbody>().isKinematic = false;
            });

            num++;
        }

        // Every remaining child, including parts with no matching cut line, gets physics at the
        // end.
        for (int i = 0; i < ingredientComponentParent.childCount; i++)
            ingredientComponentParent.GetChild(i).GetComponent<Rigidbody>().isKinematic = false;
    }
}
