/*
 * Coroutines for the cutting board that average the world positions of the parts under
 * ingredientComponentParent, set each part's rotation, wait for a step's time and move on to the
 * next ingredient. They share currentStepIndex, currentIngredientIndex and ingredientData. Step
 * settings come from XML child nodes named "Step" plus the step index, so each coroutine reads
 * whatever step those fields point to when it runs.
 */
using System.Collections;
using System.Xml;
using DG.Tweening;
using UnityEngine;
using System.Globalization;

/// <summary>
/// 砧板控制器
/// </summary>
public partial class CuttingBoardSubController : CookingStageBaseController
{
    /// <summary>
    /// 获取组合食材的中心世界坐标
    /// </summary>
    private IEnumerator GetSynthesisIngredientsWorldPos()
    {
        //遍历获取中心点
        currentIngredientWorldPosition = Vector3.zero;
        for (int i = 0; i < ingredientComponentParent.childCount; i++)
        {
            var child = ingredientComponentParent.GetChild(i);
            currentIngredientWorldPosition += child.position;
        }
        // The sum becomes a mean; for example, children at (0,0,0) and (2,0,4) give (1,0,2).
        currentIngredientWorldPosition /= ingredientComponentParent.childCount;
        yield return null;
    }

    /// <summary>
    /// 还原食材组件
    /// </summary>
    private IEnumerator RestoreIngredients()
    {
        yield return null;
        // This lookup runs one frame after the coroutine starts, so it uses the step index as it
        // stands then.
        var nextStep = ingredientData.SelectSingleNode("Step" + currentStepIndex);
        for (int i = 0; i < ingredientComponentParent.childCount; i++)
        {
            var child = ingredientComponentParent.GetChild(i);
            // Every child receives the same localRotation taken from the current step node.
            child.localEulerAngles = CommonFunctions.ParseToVector3(nextStep.Attributes["localRotation"].Value);
        }
    }

    /// <summary>
    /// 开始砍食材
    /// </summary>
    private IEnumerator StartCutIngredient()
    {
        // The step's time attribute is read in seconds and parsed with the invariant culture.
        var waitTime = new WaitForSeconds(float.Parse(ingredientData.SelectSingleNode("Step" + currentStepIndex).Attributes["time"].Value, CultureInfo.InvariantCulture));
        yield return waitTime;
    }

    /// <summary>
    /// 其他要处理的操作
    /// </summary>
    public IEnumerator HandleOtherOperation()
    {
        currentIngredientIndex++;
        currentStepIndex = 0;
        // The ingredient name comes from the dish procedure's Ingredient node for the new index
        // and selects the matching node under Ingredients.
        ingredientData = cuttingBoardData.SelectSingleNode("Ingredients").SelectSingleNode(dishProcedureData.SelectSingleNode("Ingredient" + currentIngredientIndex).Attributes["name"].Value);
        // This leaves currentStepIndex at -1 rather than the 0 set above.
        currentStepIndex--;
        yield return null;
    }

    /// <summary>
    ///  清理结果食材
    /// </summary>
    public IEnumerator CleanUpResultIngreidnets()
    {
        ClearResultIngredients();
        currentStepIndex--;
        yield return null;
    }
}
