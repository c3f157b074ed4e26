/*
 * Runs the pot stage as two steps. First, a click on the ingredient plate moves all its children
 * into the pot and starts their random motion. Then the pot boils while ProgressBar2 fills over
 * boilTime seconds.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DraveTia;
using UnityEngine;

/// <summary>
/// 煮锅页 - 子控制器：点击食材盘把食材倒进锅里，再煮到进度条满
/// </summary>
public class PotStageSubController : CookingStageBaseController
{
    // 食材盘，食材是它的子物体
    public Transform ingredientPlate;
    // 锅里接食材的位置
    public Transform potDropPoint;
    // 煮的时间（秒）
    public float boilTime = 5f;

    public override void ResetStage()
    {
        base.ResetStage();
        mainCameraController = PotCameraController.instance;
    }

    public override IEnumerator LoadStageStepList()
    {
        stageStepList = new List<StageStepDelegate> { AddIngredientStep, BoilStep };
        yield break;
    }

    private IEnumerator AddIngredientStep()
    {
        while (!(Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(ingredientPlate.gameObject)))
            yield return null;
        AudioManager.Play("audio/sfx/TY00_04", AudioPlayMode.Multiple);
        // Reparenting removes each child from the plate, so GetChild(0) walks through all of them.
        // Keeping world position holds each one in place until the tween moves it to the drop
        // point.
        while (ingredientPlate.childCount > 0)
        {
            Transform ingredient = ingredientPlate.GetChild(0);
            ingredient.SetParent(potDropPoint, true);
            ingredient.DOLocalMove(Vector3.zero, 0.5f);
        }
        yield return new WaitForSeconds(0.5f);
        foreach (PotStageIngredientController ingredient in potDropPoint.GetComponentsInChildren<PotStageIngredientController>())
            ingredient.StartRandomForce();
    }

    private IEnumerator BoilStep()
    {
        mainCameraController.TweenToZoomInCamera(1f);
        ProgressBar2.instance.Reset();
        ProgressBar2.instance.Display();
        // The bar goes from 0 toward 1, and the step ends once boilTime has passed. For example,
        // 2.5 seconds out of 5 shows half.
        for (float time = 0; time < boilTime; time += Time.deltaTime)
        {
            ProgressBar2.instance.SetPercentage(time / boilTime);
            yield return null;
        }
        ProgressBar2.instance.Hide();
    }
}
