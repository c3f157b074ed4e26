/*
 * Runs the cutting-board stage from an XML setting in Resources: the dish procedure lists
 * ingredients in order, and each ingredient lists steps whose type attribute names a method of
 * this class. LoadStageStepList turns these into one flat list of coroutine delegates, with a
 * switch step between ingredients and a cleanup after each DoStep4. The step methods share
 * currentIngredient and currentShatterTool, which the chop and cut methods swap for a split piece.
 * StartStageProcedure must set currentDishName before the list is built, because that name selects
 * the procedure node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using DraveTia;
using UnityEngine;

/// <summary>
/// 砧板控制器：数据、步骤列表和切菜的基本操作
/// </summary>
public partial class CuttingBoardSubController : CookingStageBaseController
{
    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened controller.
    /// </summary>
    public static CuttingBoardSubController instance;
    // 本次砧板生成的成品菜
    public static List<GameObject> dish = new List<GameObject>();

    /// <summary>
    /// Root CuttingBoard node; the Ingredients and DishProcedure lookups start from it.
    /// </summary>
    private XmlNode cuttingBoardData;
    private XmlNode dishProcedureData;
    /// <summary>
    /// Node of the ingredient being worked on; the step methods read its Step{currentStepIndex}
    /// child.
    /// </summary>
    private XmlNode ingredientData;
    private int currentIngredientIndex;
    private string currentDishName;
    private string resourcesParentDirPath = "Kitchen/CuttingBoardStage";

    public Transform ingredientComponentParent;         // 砧板上食材部件的父节点
    public Transform ingredientCacher;                  // 暂存食材部件
    public Transform ingredientTipTransform;            // 切割线起点
    public Transform ingredientEndTransform;            // 切割线终点
    public Transform ingredientContainer;               // 装食材的容器（子节点 Colliders、IngredientParent）
    public Transform ingredientContainerPlate;          // 容器里晃动提示的盘子
    public Transform ingredientResultCacheParent;       // 缓存的成品
    public Transform cuttingEffect;                     // 划刀特效
    public Vector3 cuttedIngredientMovingVector = new Vector3(-0.1f, 0, 0);

    private Transform currentIngredient;
    private Transform ingredientMidTransform;
    private Transform chopTool, cutTool, cutsideTool, brushTool;
    private ShatterTool currentShatterTool;
    private BrushInputController controller;
    private IndicationUISetController indicationUISetController;
    private GameObject effect;
    /// <summary>
    /// targetCutCount is the divisor for chop positions, cutCount counts chops and num counts
    /// side-cut pointer releases.
    /// </summary>
    private int targetCutCount, cutCount, count, num;
    /// <summary>
    /// One-shot flags: each chop clears at most one of the two, tip first.
    /// </summary>
    private bool chopOffTip, chopOffEnd, isQuTou, isQuRen;
    private float distance;
    private Vector3 oriScale, bigScale, starPosition, endPosition, currentIngredientWorldPosition;

    public Action OnLeftSlider;
    public Action OnFinalSlider;

    /// <summary>
    /// Hides the base Awake, so instance is assigned before the base setup runs.
    /// </summary>
    protected new void Awake()
    {
        instance = this;
        base.Awake();
    }

    protected new void Update()
    {
        // 划刀特效跟随手指
        if (cuttingEffect != null && cuttingEffect.gameObject.activeSelf && Input.GetMouseButton(0))
            SetCuttingEffectPosition2(Input.mousePosition);
    }

    /// <summary>
    /// Concatenating a null dishName gives an empty string, so the name becomes just the step
    /// index, for example "1".
    /// </summary>
    public override void StartStageProcedure(string dishName = null)
    {
        // 同一道菜可能多次用到砧板，流程名为菜名加步骤序号，例如 BeiJingKaoYa1
        currentDishName = dishName + stepIndex;
        base.StartStageProcedure(dishName);
    }

    public override void ResetStage()
    {
        base.ResetStage();
        mainCameraController = CuttingBoardCameraController.instance;
        currentIngredientIndex = 0;
        // The lambdas read indicationUISetController when they are invoked, not when they are
        // created, so that field may be assigned later.
        OnLeftSlider = () => indicationUISetController.DisplayIndicationUI(1);
        OnFinalSlider = () => indicationUISetController.SwitchIndicationUISetController(false);
    }

    /// <summary>
    /// CuttingBoard/DishProcedure/菜名/Ingredient{i}@name 依次选出 CuttingBoard/Ingredients 下的食材，
    /// 食材的 Step{j}@type 是本类的步骤方法名；食材之间切换食材，缓存成品（DoStep4）后清理容器
    /// </summary>
    public override IEnumerator LoadStageStepList()
    {
        XmlDocument document = new XmlDocument();
        document.LoadXml((Resources.Load(resourcesParentDirPath + "/CuttingBoardSetting") as TextAsset).ToString());
        cuttingBoardData = document.SelectSingleNode("CuttingBoard");
        dishProcedureData = cuttingBoardData.SelectSingleNode("DishProcedure").SelectSingleNode(currentDishName);
        stageStepList = new List<StageStepDelegate>();
        // The loop stops at the first missing Ingredient{i}, so the numbering must run from 0
        // without gaps; Step{j} below follows the same rule.
        for (int i = 0; dishProcedureData.SelectSingleNode("Ingredient" + i) != null; i++)
        {
            XmlNode ingredient = cuttingBoardData.SelectSingleNode("Ingredients").SelectSingleNode(dishProcedureData.SelectSingleNode("Ingredient" + i).Attributes["name"].Value);
            // The first ingredient's node is loaded here; each later one needs a
            // HandleOtherOperation step that advances currentIngredientIndex and reloads
            // ingredientData. For example, A with steps 0 to 2 and B with steps 0 to 1 give A0,
            // A1, A2, HandleOtherOperation, B0, B1.
            if (i == 0)
                ingredientData = ingredient;
            else
                stageStepList.Add(HandleOtherOperation);
            for (int j = 0; ingredient.SelectSingleNode("Step" + j) != null; j++)
            {
                string type = ingredient.SelectSingleNode("Step" + j).Attributes["type"].Value;
                // Non-public methods are found too; a type with no matching method only shows up
                // when its step runs.
                MethodInfo method = GetType().GetMethod(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // Each parameter receives null, which reflection turns into the default for value
                // types, so a method taking an int receives 0. The method must return an
                // IEnumerator for the cast to hold.
                stageStepList.Add(() => (IEnumerator)method.Invoke(this, new object[method.GetParameters().Length]));
                if (type == "DoStep4")
                    stageStepList.Add(CleanUpResultIngreidnets);
            }
        }
        yield break;
    }

    public override IEnumerator OnProcedureStart()
    {
        yield return StartCoroutine(base.OnProcedureStart());
        CuttingBoardStageUIMainController ui = uiController as CuttingBoardStageUIMainController;
        // 侧切每划一次计数；把手第一次滑动去头，之后去壳
        if (ui.cutsideUIInputReceiver != null)
            ui.cutsideUIInputReceiver.onPointerUpInputReceivedCallBack.AddListener(r => num++);
        // On release, the first branch plays the hold animation while isQuTou is false; otherwise
        // isQuRen is set.
        if (ui.handleUIInputReceiver != null)
            ui.handleUIInputReceiver.onPointerUpInputReceivedCallBack.AddListener(r =>
            {
                if (!isQuTou)
                    currentIngredient.GetComponent<Animator>().Play("1XR_quke_2按住");
                else
                    isQuRen = true;
            });
    }

    /// <summary>
    /// 载入食材预设到砧板上；有 Last 节点时接着把部件移到位
    /// </summary>
    private IEnumerator LoadIngredient()
    {
        XmlNode stepNode = ingredientData.SelectSingleNode("Step" + currentStepIndex);
        // The prefab attribute is required; SetParent with false keeps the prefab's local
        // transform relative to the board parent.
        currentIngredient = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + stepNode.Attributes["prefab"].Value)) as GameObject).transform;
        currentIngredient.SetParent(ingredientComponentParent, false);
        if (stepNode.Attributes["localPosition"] != null)
            currentIngredient.localPosition = CommonFunctions.ParseToVector3(stepNode.Attributes["localPosition"].Value);
        if (stepNode.Attributes["localRotation"] != null)
            currentIngredient.localEulerAngles = CommonFunctions.ParseToVector3(stepNode.Attributes["localRotation"].Value);
        currentShatterTool = currentIngredient.GetComponent<ShatterTool>();
        // A Last child node makes loading also run the current step's procedure before this
        // coroutine ends.
        if (stepNode.SelectSingleNode("Last") != null)
            yield return StartCoroutine(_StartPorcedureForCurrentStep());
    }

    // 每个操作步骤开始前的重置
    public void CuttingBoardReset()
    {
        // The tip/end flags and targetCutCount are not reset here.
        cutCount = count = num = 0;
        isQuTou = isQuRen = false;
        cutTool = null;
    }

    /// <summary>
    /// 剁一刀：垂直于 tip→end 切下一段。切头/切尾只切一次，其余从 tip 往 end 按 (cutCount+1)/targetCutCount 切
    /// </summary>
    public void ChopIngredient()
    {
        Vector3 axis = (ingredientEndTransform.position - ingredientTipTransform.position).normalized;
        // Normal chops move from tip toward end: with targetCutCount 4, chop 0 cuts at 1/4 and
        // chop 3 at the end point.
        Vector3 point = chopOffTip ? ingredientTipTransform.position : chopOffEnd ? ingredientEndTransform.position
            : Vector3.Lerp(ingredientTipTransform.position, ingredientEndTransform.position, (cutCount + 1f) / targetCutCount);
        // 切尾时留下靠 tip 的一块，否则留下靠 end 的一块
        int rest = !chopOffTip && chopOffEnd ? 0 : 1;
        if (chopOffTip)
            chopOffTip = false;
        else
            chopOffEnd = false;
        // Counted even when no split happens below.
        cutCount++;
        if (currentShatterTool == null)
            return;
        GameObject[] pieces = currentShatterTool.SplitIngredient(new Plane[] { new Plane(axis, point) });
        if (pieces == null)
            return;
        // A single piece means the plane missed; that copy is destroyed and the original stays
        // current.
        if (pieces.Length < 2)
        {
            Destroy(pieces[0]);
            return;
        }
        Destroy(currentIngredient.gameObject);
        currentIngredient = pieces[rest].transform;
        currentShatterTool = currentIngredient.GetComponent<ShatterTool>();
        // The discarded piece is nudged 0.01 away from the kept one: toward the tip when rest is
        // 1, toward the end when rest is 0.
        pieces[1 - rest].transform.position += (rest == 1 ? -axis : axis) * 0.01f;
    }

    /// <summary>
    /// 沿屏幕上的线切开砧板上的食材：切面包含摄像机看向两点的视线
    /// </summary>
    public void CutIngredient(Vector2 lineA, Vector2 lineB, bool kinetic, bool separate)
    {
        Camera cam = mainCameraController.mCamera;
        Ray rayA = cam.ScreenPointToRay(lineA);
        // The three points are the camera ray origin and points one unit along each ray, so the
        // plane contains both lines of sight.
        Plane plane = new Plane(rayA.origin, rayA.GetPoint(1f), cam.ScreenPointToRay(lineB).GetPoint(1f));
        List<Transform> parts = new List<Transform>();
        // Gathering the parts first means the loop runs over a fixed set while pieces are
        // destroyed and created.
        foreach (Transform part in ingredientComponentParent)
            parts.Add(part);
        if (currentIngredient != null && currentIngredient.parent != ingredientComponentParent)
            parts.Add(currentIngredient);
        foreach (Transform part in parts)
        {
            ShatterTool tool = part.GetComponent<ShatterTool>();
            GameObject[] pieces = tool == null ? null : tool.SplitIngredient(new Plane[] { plane });
            if (pieces == null)
                continue;
            if (pieces.Length < 2)
            {
                Destroy(pieces[0]);
                continue;
            }
            Destroy(part.gameObject);
            for (int i = 0; i < pieces.Length; i++)
            {
                Rigidbody body = pieces[i].GetComponent<Rigidbody>();
                // kinetic true leaves the pieces under physics; false freezes them.
                if (body != null)
                    body.isKinematic = !kinetic;
                if (separate)
                    pieces[i].transform.position += plane.normal * (i == 0 ? -0.01f : 0.01f);
            }
            if (part == currentIngredient)
            {
                // When the current ingredient is split, the last piece becomes current.
                currentIngredient = pieces[pieces.Length - 1].transform;
                currentShatterTool = currentIngredient.GetComponent<ShatterTool>();
            }
        }
    }

    /// <summary>
    /// 划动是否沿着引导线：长度至少为引导线的一半，方向相差不超过 30 度（正反都可以）
    /// </summary>
    public bool CutLineValidationCheck(Vector2 lineA, Vector2 lineB, Vector2 pointerDown, Vector2 pointerUp)
    {
        // For example, a 200-pixel guide line rejects a 90-pixel swipe.
        if ((pointerUp - pointerDown).magnitude < (lineB - lineA).magnitude / 2)
            return false;
        float difference = CommonFunctions.CalculateDifferenceBetweenTwoAngles(CommonFunctions.CalculateAngleBasedOnTwoPoints(lineA, lineB),
            CommonFunctions.CalculateAngleBasedOnTwoPoints(pointerDown, pointerUp));
        // At 150 or more, the swipe runs opposite to the line, for example 170 degrees; this is
        // accepted as well.
        return difference <= 30 || difference >= 150;
    }

    // 剁碎以后切口按目标贴图映射
    public void ChangeUVMap()
    {
        foreach (Transform part in ingredientComponentParent)
        {
            if (part.GetComponent<TargetUvMapper>() == null)
                part.gameObject.AddComponent<TargetUvMapper>();
        }
    }

    public void PlaySound(string key, float delay = -1f)
    {
        AudioManager.Play("audio/sfx/" + key, AudioPlayMode.Multiple, false, delay);
    }

    public void PlayChopSound()
    {
        PlaySound("CJ03_02");
    }

    // variant 1..3
    public void PlayCutSound(int variant)
    {
        // Variant 1 gives CJ03_02, variant 2 gives CJ03_05 and variant 3 gives CJ03_06.
        PlaySound(variant == 1 ? "CJ03_02" : "CJ03_0" + (variant + 3));
    }

    public void SwitchCuttingEffect(bool state)
    {
        if (cuttingEffect != null)
            cuttingEffect.gameObject.SetActive(state);
    }

    // 把划刀特效放到屏幕坐标对应的砧板深度处
    public void SetCuttingEffectPosition2(Vector3 screenPosition)
    {
        if (cuttingEffect == null)
            return;
        Camera cam = mainCameraController.mCamera;
        // The z value is depth along the camera's view direction; the camera-to-board distance
        // matches it only where the board lies straight ahead.
        cuttingEffect.position = cam.ScreenToWorldPoint(new Vector3(screenPosition.x, screenPosition.y, Vector3.Distance(cam.transform.position, ingredientComponentParent.position)));
    }

    // 用成品模型代替切好的部件
    public void LoadResultingIngredientDish(string prefab)
    {
        // Destroy takes effect at the end of the frame, so the old parts are still children when
        // the result is parented this frame.
        foreach (Transform part in ingredientComponentParent)
            Destroy(part.gameObject);
        GameObject result = Instantiate(Resources.Load(resourcesParentDirPath + "/" + prefab)) as GameObject;
        result.transform.SetParent(ingredientComponentParent, false);
        dish.Add(result);
    }

    // 成品已缓存，清空容器，给下一种食材用
    public void ClearResultIngredients()
    {
        // Requires a direct child named IngredientParent under ingredientContainer.
        foreach (Transform part in ingredientContainer.Find("IngredientParent"))
            Destroy(part.gameObject);
    }
}
