// ********************************************************************
// 炒饭-翻炒阶段
// 使用简化的状态机。状态会根据阶段化分，当一个阶段动画全部完成后，方可进入下一个状态。
// ********************************************************************
using DG.Tweening;
using DraveTia;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
using System.Globalization;

/// <summary>
/// Runs the stir stage as a list of coroutine steps built from the XML procedure of one dish. Each
/// step method reads its own "Step" node through currentStepIndex, an index this class does not
/// declare. The steps share a few transforms. containerIngredientParent collects everything that
/// ends up in the pan. ingredientParent is the tray, which slides in through its LDFWTweenPosition
/// with Play and slides out with PlayReverse.
/// </summary>
public class StirStageSubMainController : CookingStageBaseController
{
    /// <summary>
    /// Awake points this at the newest controller and destroys the GameObject of any earlier one,
    /// so only the latest controller stays reachable.
    /// </summary>
    public static StirStageSubMainController instance;

    /// <summary>
    /// Holds the parsed StirStageSetting XML. dishProcedureData is the
    /// Stir/DishProcedure/&lt;dish&gt; node taken from it in LoadStageStepList, and every step
    /// method reads from that node, so both stay null until that coroutine has run.
    /// </summary>
    private XmlDocument stirDocumnet;
    private XmlNode dishProcedureData;

    // 位置坐标
    public Transform container;                                             // 锅具的容器父类,炒饭的全过程动画作为容器的子类播放
    public Transform containerIngredientParent;                             // 锅具的容器中的原料父类,一部分原料进入锅子，然后再被放到这个容器中
    public Transform containerResultParent;                                 // 锅具的容器中的结果父类,一部分原料会和结果进行结合播放动画
    public Transform progressBarLocation;                                   // 进度条的坐标
    public Collider dropCollider;                                           // 添加原料的感应区域

    public Collider condimentCollider;                                      // 加调料时调料盒子上的collider
    /// <summary>
    /// Awake does not look this reference up, so it must be assigned in the scene. Only StirStep
    /// uses it.
    /// </summary>
    public IndicationUISetController indicationUISetController;
    public StirStageCondimentController condimentContainerController;      // 调料容器

    private Transform currentCondiment;                                     // 当前拖拽的调料
    private Vector3 currentCondimentOriginWorldPosition;                        // 当前拖拽的调料盒子的原始坐标
    private float condimentToCameraDistance;                                // 当前拖拽的调料到摄像机的距离
    private bool isCurrentCondimentDropped;                                 // 判断调料是否被添加
    private bool isDraggingCondiment;                                       // 标记是否正在拖拽调料

    public Transform ingredientParent;                                      // 原料的父类
    /// <summary>
    /// Assigned by AddIngredientStep and AddLiquidIngredientStep to the plate each one creates, and
    /// left pointing at that plate after the step destroys it.
    /// </summary>
    public Transform currentIngredientPlate;                                // 当前拖拽的原料盘
    private float ingredientToCameraDistance;                               // 原料到摄像机的距离
    private Vector3 ingredientOriginalPosition;                             // 原料盘自身的坐标
    private bool isDraggingIngredient;                                      // 标记当前原料是否已经被拖拽了

    public Transform stirToolParent;
    public Transform stirTool;                                              // 翻炒的锅铲
    public StirStageStirrerController stirrerController;                    // 锅铲控制器
    public Transform stirInputReceiver;                                     // 在具体翻炒时的触摸接收区域,主要是判断快速翻炒与慢速翻炒
    /// <summary>
    /// Awake does not look this up either. TurnOffStep turns it on and then waits until something
    /// else turns it off.
    /// </summary>
    public Transform beefInputReceiver;
    private string currentDishName;                                         // 指示炒的是什么菜品

    /// <summary>
    /// Used as a prefix for the settings XML and for the prefabs in InitialIngredientWithPlate,
    /// AddIngredientAnimationStep and the Result prefabs. InitialIngredientStep, AddIngredientStep,
    /// AddLiquidIngredientStep, AddCondimentsStep and CommonStep treat their "prefab" attribute as
    /// a full Resources path instead.
    /// </summary>
    private string resourcesDirPath = "Kitchen/StirStage";               // 初始化原料时资源文件的路径
    private string condimentResourcesDirPath = "Kitchen/Condiments";

    public Transform dragPlane;

    /// <summary>
    /// Registers the singleton before base.Awake runs, then resolves the scene references by child
    /// name under generalParent and container. Transform.Find returns null for a missing name and
    /// the chained call on that null then throws, so the hierarchy must contain every name used
    /// here.
    /// </summary>
    protected void Awake()
    {
        if (instance != null)
        {
            // Unity defers Destroy to the end of the frame, so the old controller still exists for
            // the rest of this frame.
            Destroy(instance.gameObject);
        }
        instance = this;

        base.Awake();

        container = generalParent.Find("Container");
        containerIngredientParent = container.Find("IngredientParent");
        containerResultParent = container.Find("ResultParent");
        progressBarLocation = generalParent.Find("ProgressBarLocation");
        dropCollider = container.Find("DropCollider").GetComponent<BoxCollider>();

        condimentCollider = container.Find("CondimentCollider").GetComponent<Collider>();
        condimentContainerController = generalParent.Find("CondimentContainer").GetComponent<StirStageCondimentController>();

        ingredientParent = generalParent.Find("IngredientParent");

        stirToolParent = generalParent.Find("StirToolParent");
        stirTool = generalParent.Find("dadanqi");
        stirrerController = stirTool.GetComponent<StirStageStirrerController>();
        stirInputReceiver = container.Find("StirInputReceiver");
    }

    /// <summary>
    /// Both trigger colliders start off so that no ingredient drop or condiment pour counts until a
    /// step turns them on. The condiment container is put back at a fixed local position.
    /// </summary>
    public override void ResetStage()
    {
        base.ResetStage();
        mainCameraController = StirStageCameraController.instance;

        dropCollider.enabled = false;
        condimentCollider.enabled = false;

        condimentContainerController.transform.localPosition = new Vector3(-0.82f, 0.51f, 2.48f);
    }

    /// <summary>
    /// A coroutine that turns the dish's Step0, Step1, … nodes into delegates in index order. The
    /// walk stops at the first missing index, so a gap in the numbering ends the list. It yields
    /// once per step, spreading the work over frames. currentDishName must already be set, which
    /// StartStageProcedure does.
    /// </summary>
    public override IEnumerator LoadStageStepList()
    {
        stirDocumnet = new XmlDocument();
        // If the TextAsset is missing, Resources.Load returns null, the as-cast stays null, and
        // ToString throws.
        stirDocumnet.LoadXml((Resources.Load(resourcesDirPath + "/StirStageSetting") as TextAsset).ToString());

        // A missing Stir or DishProcedure node throws here. A missing dish node leaves
        // dishProcedureData null, and the loop condition below then throws.
        dishProcedureData = stirDocumnet.SelectSingleNode("Stir").SelectSingleNode("DishProcedure").SelectSingleNode(currentDishName);

        stageStepList = new List<StageStepDelegate>();

        for (int i = 0; dishProcedureData.SelectSingleNode("Step" + i) != null; ++i)
        {
            switch (dishProcedureData.SelectSingleNode("Step" + i).Attributes["type"].Value)
            {
                case "JumpToZoomOutCamera":
                    stageStepList.Add(JumpToZoomOutCamera);
                    break;
                case "TweenToZoomOutCamera":
                    stageStepList.Add(TweenToZoomOutCamera);
                    break;
                case "TweenToZoomInCamera":
                    stageStepList.Add(TweenToZoomInCamera);
                    break;
                case "InitialIngredient":
                    stageStepList.Add(InitialIngredientStep);
                    break;
                case "InitialIngredientWithPlate":
                    stageStepList.Add(InitialIngredientWithPlate);
                    break;
                case "AddCondiments":
                    stageStepList.Add(AddCondimentsStep);
                    break;
                case "AddIngredient":
                    stageStepList.Add(AddIngredientStep);
                    break;
                case "AddLiquidIngredient":
                    stageStepList.Add(AddLiquidIngredientStep);
                    break;
                case "AddCondimentTween":
                    stageStepList.Add(AddCondimentTweenStep);
                    break;
                case "AddIngredientAnimation":
                    stageStepList.Add(AddIngredientAnimationStep);
                    break;
                case "Stir":
                    stageStepList.Add(StirStep);
                    break;
                case "TurnOff":
                    stageStepList.Add(TurnOffStep);
                    break;
                case "MoveContainer":
                    stageStepList.Add(MoveContainer);
                    break;
                case "CommonStep":
                    stageStepList.Add(CommonStep);
                    break;
                // An unknown type is logged and adds no delegate for that Step node.
                default:
                    Debug.LogError("Invalid step: " + dishProcedureData.SelectSingleNode("Step" + i).Attributes["type"].Value);
                    break;
            }

            yield return null;
        }
    }

    /// <summary>
    /// Waits for the whole base start sequence before placing and sizing the inherited endEffect at
    /// fixed local values, so the base cannot overwrite them afterwards.
    /// </summary>
    public override IEnumerator OnProcedureStart()
    {
        yield return StartCoroutine(base.OnProcedureStart());
        endEffect.localPosition = new Vector3(-0.279f, 0.564f, 2.525f);
        endEffect.localScale = new Vector3(0.3f, 0.3f, 0.1f);
    }

    public override IEnumerator OnProcedureEnd()
    {
        yield return base.OnProcedureEnd();

        yield break;
    }

    /// <summary>
    /// The dish name is stored first because LoadStageStepList selects the dish node with it. A
    /// null or empty name logs an error and returns before base.StartStageProcedure, so the stage
    /// is never started.
    /// </summary>
    public override void StartStageProcedure(string dishName = null)
    {
        currentDishName = dishName;

        if (string.IsNullOrEmpty(currentDishName))
        {
            Debug.LogError("DishName cannot be null");
            return;
        }

        mainCameraController = StirStageCameraController.instance;

        base.StartStageProcedure(dishName);
    }

    /// <summary>
    /// 初始化原料步骤
    /// </summary>
    private IEnumerator InitialIngredientStep()
    {
        XmlNode temp = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        Transform initialIngredient = (Instantiate(Resources.Load(temp.Attributes["prefab"].Value)) as GameObject).transform;
        // Assigning parent keeps the world pose, so local values are recomputed against the
        // container before the optional attributes override them.
        initialIngredient.parent = containerIngredientParent;

        if (temp.Attributes["localPosition"] != null)
            initialIngredient.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
        if (temp.Attributes["localScale"] != null)
            initialIngredient.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
        if (temp.Attributes["localRotation"] != null)
            initialIngredient.localEulerAngles = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);

        yield return null;
    }

    /// <summary>
    /// 添加食材是要使用的碗
    /// </summary>
    private IEnumerator InitialIngredientWithPlate()
    {
        XmlNode temp = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        string prefabName = resourcesDirPath + "/" + temp.Attributes["prefab"].Value;

        Transform initialIngredient = (GameObject.Instantiate(Resources.Load(prefabName), new Vector3(10f, 10f, 10f), Quaternion.identity) as GameObject).transform;
        // Only the carrier is deactivated. The children keep their own active flag, so they appear
        // once they sit under the active container.
        initialIngredient.gameObject.SetActive(false);

        initialIngredient.parent = containerIngredientParent;

        if (temp.Attributes["localPosition"] != null)
            initialIngredient.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
        if (temp.Attributes["localScale"] != null)
            initialIngredient.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
        if (temp.Attributes["localRotation"] != null)
            initialIngredient.localEulerAngles = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);

        // 注意此处动态修改了原始的prefab的子类对象的父类信息
        if (initialIngredient.Find("IngredientParent") != null)
        {
            // Always takes child 0 because reparenting removes it from the list, and Find runs
            // again on each pass. If the carrier has no IngredientParent, nothing is moved and the
            // whole carrier is destroyed.
            while (initialIngredient.Find("IngredientParent").childCount > 0)
            {
                initialIngredient.Find("IngredientParent").GetChild(0).parent = containerIngredientParent;
            }
        }

        // Destroy takes effect at the end of the frame. Children moved out above are no longer
        // part of the carrier, so they survive.
        Destroy(initialIngredient.gameObject);

        yield return null;
    }

    /// <summary>
    /// 重置添加食材的过程
    /// </summary>
    private void AddIngredientReset()
    {
        ingredientParent.localPosition = ingredientParent.GetComponent<LDFWTweenPosition>().fromValue;
    }

    /// <summary>
    /// 添加固态食材的过程
    /// </summary>
    private IEnumerator AddIngredientStep()
    {
        AddIngredientReset();

        XmlNode temp = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);
        string prefabName = (temp.Attributes["prefab"]).Value;

        currentIngredientPlate = (Instantiate(Resources.Load(prefabName)) as GameObject).transform;

        currentIngredientPlate.parent = ingredientParent;

        // 为预设加上动态脚本
        currentIngredientPlate.gameObject.AddComponent<StirStageIngredientController>();
        currentIngredientPlate.GetComponent<StirStageIngredientController>().SetCamera(mainCameraController.mCamera);
        currentIngredientPlate.GetComponent<StirStageIngredientController>().SetDropTargetCollider(dropCollider);
        currentIngredientPlate.GetComponent<StirStageIngredientController>().voiceKey = (temp.Attributes["sound"]).Value;

        // 托盘本身的坐标和旋转及缩放
        currentIngredientPlate.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
        currentIngredientPlate.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
        currentIngredientPlate.localEulerAngles = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);

        // 添加原料的Rigidbody与Collider被关闭
        for (int i = 0; i < currentIngredientPlate.Find("IngredientParent").childCount; ++i)
        {
            // A child without a Rigidbody or Collider throws a NullReferenceException. It is
            // logged and the loop moves on; a missing Rigidbody also skips the collider line for
            // that child.
            try
            {
                currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
                currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Collider>().enabled = false;
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.StackTrace);
            }
        }

        ingredientParent.GetComponent<LDFWTweenPosition>().Play();
        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        // A fixed one-second wait that does not read the tween's duration. Until it passes the
        // drop collider stays off, so nothing can be dropped while the tray is still moving.
        yield return new WaitForSeconds(1);

        // 此处拖拽盘子需要打开触碰投下的配置
        dropCollider.enabled = true;

        // 如果盘子中还有原料的话则等待
        while (currentIngredientPlate.GetChild(0).childCount > 0)
        {
            // 在这里判断盘子中是否还有原料
            yield return null;
        }

        dropCollider.enabled = false;
        // 盘子返回音效
        AudioManager.Play("audio/sfx/TY00_04", AudioPlayMode.Multiple, false, -1f);

        // 此处控制盘子返回
        ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        yield return new WaitForSeconds(1);

        // 盘子梯形效果消除
        Destroy(currentIngredientPlate.gameObject);

        // 将container中已经被翻炒的食材的碰撞体激活
        for (int i = 0; i < containerIngredientParent.childCount; ++i)
        {
            if (containerIngredientParent.GetChild(i).GetComponent<Rigidbody>() != null)
            {
                containerIngredientParent.GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
                containerIngredientParent.GetChild(i).GetComponent<Collider>().enabled = true;
            }
        }

        yield break;
    }

    /// <summary>
    /// 添加食材的动画
    /// </summary>
    /// <returns></returns>
    private IEnumerator AddIngredientAnimationStep()
    {
        AddIngredientReset();

        XmlNode temp = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        string prefabName = resourcesDirPath + "/" + (temp.Attributes["prefab"]).Value;

        // Spawning far above the scene keeps the object out of view until it is reparented and
        // positioned below.
        Transform ingredientObject = (GameObject.Instantiate(Resources.Load(prefabName), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

        ingredientObject.parent = ingredientParent;

        ingredientObject.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
        ingredientObject.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
        ingredientObject.localEulerAngles = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);

        MixerModelAnimationController mixerModel = ingredientObject.GetComponent<MixerModelAnimationController>();
        mixerModel.voiceKey = (temp.Attributes["sound"]).Value;

        ingredientParent.GetComponent<LDFWTweenPosition>().Play();
        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        yield return new WaitForSeconds(0.5f);

        // Each child of Begin is optional and becomes an auto-destroying tween. It starts at the
        // object's current local position and goes to the node's "to" vector. "time" and "delay"
        // are parsed with InvariantCulture, so a '.' decimal works on any device locale. The
        // tweens are handed to the mixer with AddToPourTweenList rather than started here.
        XmlNode beginNode = temp.SelectSingleNode("Begin");

        if (beginNode != null)
        {
            if (beginNode.SelectSingleNode("LDFWTweenPosition") != null)
            {
                mixerModel.AddToPourTweenList(ingredientObject.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3(beginNode.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(beginNode.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(beginNode.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false));
            }
            if (beginNode.SelectSingleNode("LDFWTweenScale") != null)
            {
                mixerModel.AddToPourTweenList(ingredientObject.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3(beginNode.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value), (float.Parse(beginNode.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(beginNode.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false));
            }
            if (beginNode.SelectSingleNode("LDFWTweenRotation") != null)
            {
                mixerModel.AddToPourTweenList(ingredientObject.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3(beginNode.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value), (float.Parse(beginNode.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(beginNode.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false));
            }
        }

        yield return null;

        // 封装一下
        while (true)
        {
            mixerModel.draggable = true;

            // 等待拖拽开始才能继续执行
            while (!mixerModel.hasAnimationStarted)
            {
                yield return null;
                yield return null;
            }

            yield return new WaitForSeconds(0.5f);

            XmlNode resultNode = temp.SelectSingleNode("Result");
            if (resultNode != null)
            {
                // The Result object lands inside the pan container, where it stays after this step
                // ends.
                Transform resultObject = (GameObject.Instantiate(Resources.Load(resourcesDirPath + "/Result/" + (resultNode.Attributes["prefab"]).Value), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

                resultObject.parent = containerIngredientParent;

                resultObject.localPosition = CommonFunctions.ParseToVector3(resultNode.Attributes["localPosition"].Value);
                resultObject.localScale = CommonFunctions.ParseToVector3(resultNode.Attributes["localScale"].Value);
                resultObject.localEulerAngles = CommonFunctions.ParseToVector3(resultNode.Attributes["localRotation"].Value);

                XmlNode resultBegin = resultNode.SelectSingleNode("Begin");
                if (resultBegin != null)
                {
                    // Holds the longest time plus delay among the Begin tweens so the wait covers
                    // all of them. For example, a position tween with time 0.6 and delay 0.2 gives
                    // 0.8, and a scale tween with time 0.5 and delay 0.5 gives 1.0, so the step
                    // waits 1.0 s.
                    float maxResultBeginTime = 0f;
                    if (resultBegin.SelectSingleNode("LDFWTweenPosition") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), true);
                        maxResultBeginTime = Mathf.Max(maxResultBeginTime, (float.Parse(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)) + (float.Parse(resultBegin.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)));
                    }
                    if (resultBegin.SelectSingleNode("LDFWTweenScale") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenScale>().InitAutoDestroyComponent(CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value), CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)), true);
                        maxResultBeginTime = Mathf.Max(maxResultBeginTime, (float.Parse(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)) + (float.Parse(resultBegin.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)));
                    }
                    if (resultBegin.SelectSingleNode("LDFWTweenRotation") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenRotation>().InitAutoDestroyComponent(CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value), CommonFunctions.ParseToVector3(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)), true);
                        maxResultBeginTime = Mathf.Max(maxResultBeginTime, (float.Parse(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)) + (float.Parse(resultBegin.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)));
                    }
                    yield return new WaitForSeconds(maxResultBeginTime);
                }
                // 在这里覆盖掉End节点Animation
                XmlNode resultEnd = resultNode.SelectSingleNode("End");

                // The End tweens take their start value from ingredientObject.localPosition. Only
                // "to", "time" and "delay" are read from the node, and the step does not wait for
                // these tweens.
                if (resultEnd != null)
                {
                    if (resultEnd.SelectSingleNode("LDFWTweenPosition") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3((resultEnd.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                    if (resultEnd.SelectSingleNode("LDFWTweenScale") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenScale>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3((resultEnd.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                    if (resultEnd.SelectSingleNode("LDFWTweenRotation") != null)
                    {
                        resultObject.gameObject.AddComponent<LDFWTweenRotation>().InitAutoDestroyComponent(ingredientObject.localPosition, CommonFunctions.ParseToVector3((resultEnd.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(resultEnd.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                }
            }

            mixerModel.SwitchEffect(false);
            mixerModel.EndAnimation();
            // mixerModel sits on ingredientObject itself, so this moves the ingredient to the
            // tray's origin. The next line detaches it with its world pose kept, so the tray's
            // reverse slide no longer carries it. Its localPosition then equals its world
            // position, and the tween lifts it one unit over 0.5 s.
            mixerModel.transform.localPosition = Vector3.zero;
            ingredientObject.parent = null;
            ingredientObject.gameObject.AddComponent<LDFWTweenPosition>().Init(ingredientObject.localPosition, ingredientObject.localPosition + new Vector3(0f, 1f, 0f), 0.5f, 0f, true);

            ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
            // 滑动音效
            AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

            yield return new WaitForSeconds(0.5f);

            // The 0.5 s wait above matches the 0.5 s lift, so the object is destroyed as the lift
            // ends.
            Destroy(ingredientObject.gameObject);

            yield break;
        }
    }

    /// <summary>
    /// 将盘中的原料放入锅具容器
    /// </summary>
    public void DropIngredientToContainer(Transform ingredientParent)
    {
        ingredientParent.position = containerIngredientParent.position + new Vector3(0f, 0.3f, 0f);

        while (ingredientParent.childCount > 0)
        {
            ingredientParent.GetChild(0).GetComponent<Rigidbody>().isKinematic = false;
            ingredientParent.GetChild(0).GetComponent<Collider>().enabled = true;
            ingredientParent.GetChild(0).parent = containerIngredientParent;
        }
    }

    /// <summary>
    /// 添加液体原料的过程
    /// </summary>
    private IEnumerator AddLiquidIngredientStep()
    {
        AddIngredientReset();

        XmlNode temp = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        string prefabName = (temp.Attributes["prefab"]).Value;
        currentIngredientPlate = (Instantiate(Resources.Load(prefabName), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

        currentIngredientPlate.parent = ingredientParent;

        // 托盘本身的坐标和旋转及缩放
        currentIngredientPlate.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
        currentIngredientPlate.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
        currentIngredientPlate.localEulerAngles = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);

        // 添加原料的Rigidbody与Collider被关闭
        for (int i = 0; i < currentIngredientPlate.Find("IngredientParent").childCount; ++i)
        {
            if (currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Rigidbody>() != null)
            {
                currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Rigidbody>().isKinematic = true;
            }

            if (currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Collider>() != null)
            {
                currentIngredientPlate.Find("IngredientParent").GetChild(i).GetComponent<Collider>().enabled = false;
            }
        }

        ingredientParent.GetComponent<LDFWTweenPosition>().Play();
        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        StirStageLiquidIngredientController liquidIngredientController = currentIngredientPlate.GetComponent<StirStageLiquidIngredientController>();
        liquidIngredientController.voiceKey = (temp.Attributes["sound"]).Value;

        yield return new WaitForSeconds(0.5f);

        // Waits for the pour to begin. The 0.3 s after it delays the effects slightly behind the
        // start of the pour.
        while (!liquidIngredientController.hasStartedPouring)
        {
            yield return null;
        }

        yield return new WaitForSeconds(0.3f);

        // Effect0, Effect1, … are read until the first missing index. Each needs "prefab",
        // "localRotation" and "localScale", and its position comes only from an optional
        // LDFWTweenPosition child. Without that child, the effect keeps the local position
        // produced by reparenting at its instantiated world pose.
        for (int a = 0; temp.SelectSingleNode("Effect" + a) != null; ++a)
        {
            Transform effectTransform = (GameObject.Instantiate(Resources.Load(temp.SelectSingleNode("Effect" + a).Attributes["prefab"].Value)) as GameObject).transform;

            effectTransform.parent = containerIngredientParent;

            effectTransform.localEulerAngles = CommonFunctions.ParseToVector3(temp.SelectSingleNode("Effect" + a).Attributes["localRotation"].Value);
            effectTransform.localScale = CommonFunctions.ParseToVector3(temp.SelectSingleNode("Effect" + a).Attributes["localScale"].Value);

            if (temp.SelectSingleNode("Effect" + a).SelectSingleNode("LDFWTweenPosition") != null)
            {
                effectTransform.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(CommonFunctions.ParseToVector3(temp.SelectSingleNode("Effect" + a).SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.SelectSingleNode("Effect" + a).SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(temp.SelectSingleNode("Effect" + a).SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.SelectSingleNode("Effect" + a).SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), true);
            }
        }

        // The tray reverses only once the controller reports that the pour animation has finished.
        while (!liquidIngredientController.isAddIngredientAnimationFinished)
        {
            yield return null;
        }

        // 此处控制盘子返回
        ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        // 销毁盛放材料的碗盘
        Destroy(liquidIngredientController.gameObject);

        yield break;
    }

    /// <summary>
    /// 重置添加调料的过程
    /// </summary>
    private void AddCondimentsReset()
    {
        isCurrentCondimentDropped = false;
        condimentContainerController.ResetCondimentContainer();
    }

    /// <summary>
    /// 添加调料过程
    /// </summary>
    private IEnumerator AddCondimentsStep()
    {
        AddCondimentsReset();

        XmlNode currentStep = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        for (int i = 0; currentStep.SelectSingleNode("Condiment" + i) != null; ++i)
        {
            XmlNode temp = currentStep.SelectSingleNode("Condiment" + i);

            if (temp != null)
            {
                Transform condimentGameObject = (Instantiate(Resources.Load(temp.Attributes["prefab"].Value), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;
                condimentGameObject.parent = condimentContainerController.transform;

                // 设置调料本身的坐标系
                condimentGameObject.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
                condimentGameObject.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);
                Vector3 originRotation = CommonFunctions.ParseToVector3(temp.Attributes["localRotation"].Value);
                // Randomises only the yaw, within 30 degrees either side of the configured value.
                // For example, y = 90 gives anything from 60 to 120. x and z are kept as
                // configured.
                condimentGameObject.localEulerAngles = new Vector3(originRotation.x, Random.Range(originRotation.y - 30f, originRotation.y + 30f), originRotation.z);

                // "pourType" is required, since a missing attribute throws here. "Rotate" and
                // "Animation" are set up through CommonFunctions.Reset and "Tween" directly. Any
                // other value is only logged, and the condiment is still added without that setup.
                if (temp.Attributes["pourType"].Value == "Rotate")
                {
                    CommonFunctions.Reset(condimentGameObject.GetComponent<CondimentV2Rotate>(), condimentCollider, CommonFunctions.ParseToVector3(temp.Attributes["rotateAngles"].Value), float.Parse(temp.Attributes["zOffset"].Value, CultureInfo.InvariantCulture), CommonFunctions.ParseToVector3(temp.Attributes["effectRotation"].Value), new Vector3(0f, 0.5f, 0f), 0.5f);
                }
                else if (temp.Attributes["pourType"].Value == "Animation")
                {
                    CommonFunctions.Reset(condimentGameObject.GetComponent<CondimentV2Animation>(), condimentCollider, float.Parse(temp.Attributes["zOffset"].Value, CultureInfo.InvariantCulture), CommonFunctions.ParseToVector3(temp.Attributes["effectRotation"].Value), new Vector3(0f, 0.5f, 0f), 0.5f);
                }
                else if (temp.Attributes["pourType"].Value == "Tween")
                {
                    CondimentTween condimentTween = condimentGameObject.GetComponent<CondimentTween>();
                    condimentTween.targetCollider = condimentCollider;
                    condimentTween.zOffset = float.Parse(temp.Attributes["zOffset"].Value, CultureInfo.InvariantCulture);
                    condimentTween.flyOffVector = new Vector3(0f, 0.5f, 0f);
                    condimentTween.completeDuration = 0.5f;
                }
                else
                {
                    Debug.Log("type is invalid");
                }
                condimentGameObject.GetComponent<CondimentV2Base>().autoDestroyWhenCompleted = true;
                condimentGameObject.GetComponent<CondimentV2Base>().CanDrag = false;

                // 加了调料再扔到容器中的渐隐效果
                XmlNode effect0 = temp.SelectSingleNode("Effect0");
                Transform destroyEffect = null;
                if (effect0 != null)
                {
                    // The fade effect goes into the pan, not the condiment container, so it shows
                    // where the condiment lands.
                    destroyEffect = (GameObject.Instantiate(Resources.Load(effect0.Attributes["prefab"].Value), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

                    destroyEffect.parent = containerIngredientParent;

                    destroyEffect.localPosition = CommonFunctions.ParseToVector3(effect0.Attributes["localPosition"].Value);
                    destroyEffect.localScale = CommonFunctions.ParseToVector3(effect0.Attributes["localScale"].Value);
                    destroyEffect.localEulerAngles = CommonFunctions.ParseToVector3(effect0.Attributes["localRotation"].Value);

                    if (effect0.SelectSingleNode("LDFWTweenPosition") != null)
                    {
                        destroyEffect.gameObject.AddComponent<LDFWTweenPosition>().Init(CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(effect0.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(effect0.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                    if (effect0.SelectSingleNode("LDFWTweenScale") != null)
                    {
                        destroyEffect.gameObject.AddComponent<LDFWTweenScale>().Init(CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value), CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value), (float.Parse(effect0.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(effect0.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                    if (effect0.SelectSingleNode("LDFWTweenRotation") != null)
                    {
                        destroyEffect.gameObject.AddComponent<LDFWTweenRotation>().Init(CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value), CommonFunctions.ParseToVector3(effect0.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value), (float.Parse(effect0.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(effect0.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    }
                }
                // Registers the condiment under index i together with every LDFWTweenBase on its
                // effect, which includes any tween the effect prefab already had, or null when
                // there is no Effect0.
                condimentContainerController.SetCondiment(i, condimentGameObject, destroyEffect == null ? null : destroyEffect.GetComponents<LDFWTweenBase>());
            }

        }

        condimentContainerController.DisplayCondimentContainer();

        yield return null;

        // 封装一下
        while (true)
        {
            // 调料添加过程中调料盒子进行拖拽的控制
            condimentContainerController.SwitchCondimentColliders(false);

            yield return new WaitForSeconds(condimentContainerController.GetComponent<LDFWTweenPosition>().duration);

            condimentContainerController.SwitchCondimentColliders(true);

            // 已经悬浮的调料脚本
            Transform temp = null;
            LDFWTweenBase[] dynamicEffect = null;

            condimentCollider.enabled = true;

            // Checked every frame. When no condiments are left, the pan collider is turned off,
            // the container is hidden, and the step ends half a second later.
            while (true)
            {
                // 如果调料倾倒完毕，则退出当前动画状态
                if (condimentContainerController.leftOverCondimnetCount <= 0)
                {
                    // 退出了调料区域时候调料碰撞体关闭
                    condimentCollider.enabled = false;

                    condimentContainerController.HideCondimentContainer();

                    yield return new WaitForSeconds(0.5f);

                    yield break;
                }

                condimentContainerController.GetCurrentDraggingCondiment(out temp, out dynamicEffect);

                if (temp != null)
                {
                    CondimentV2Base condiment = temp.GetComponent<CondimentV2Base>();

                    // While the player drags, every effect tween is set to the condiment's
                    // progress. For example, a progress of 0.4 puts each tween at its 40 % point,
                    // so the fade follows the pour instead of running on its own timer.
                    while (condiment.IsDragging)
                    {
                        if (dynamicEffect != null)
                        {
                            foreach (LDFWTweenBase t in dynamicEffect)
                            {
                                t.SetToPercentagePoint(condiment.GetCurrentProgress());
                            }
                        }

                        yield return null;
                    }
                }

                yield return null;
            }
        }
    }

    /// <summary>
    /// 加调料动画
    /// </summary>
    /// <returns></returns>
    private IEnumerator AddCondimentTweenStep()
    {
        AddCondimentsReset();

        XmlNode currentStep = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        string prefabName = (currentStep.Attributes["prefab"]).Value;
        Transform condimentTransform = (Instantiate(Resources.Load("Kitchen/Condiments/CondimentV2/" + prefabName), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

        condimentTransform.parent = ingredientParent;

        // 托盘本身的坐标和旋转及缩放
        condimentTransform.localPosition = CommonFunctions.ParseToVector3(currentStep.Attributes["localPosition"].Value);
        condimentTransform.localScale = CommonFunctions.ParseToVector3(currentStep.Attributes["localScale"].Value);
        condimentTransform.localEulerAngles = CommonFunctions.ParseToVector3(currentStep.Attributes["localRotation"].Value);

        // 为调料容器添加以自身的属性动画
        CommonFunctions.AddBasicLDFWTweenersAutoDestroyComponent(condimentTransform.gameObject, currentStep, false);

        // 重置动画播放
        CondimentTween condimentTween = condimentTransform.GetComponent<CondimentTween>();
        // Reads "pourParticleRotation", "pourParticleDelay" and "sound" from the step node, so all
        // three are required.
        condimentTween.Reset(CondimentTween.SlideDirection.left, 2f, CommonFunctions.ParseToVector3(currentStep.Attributes["pourParticleRotation"].Value), (float.Parse(currentStep.Attributes["pourParticleDelay"].Value, CultureInfo.InvariantCulture)), new Vector3(0f, 1.2f, 0f), currentStep.Attributes["sound"].Value);

        // Effect i positions and rotates child i of the prefab's first child. Children without a
        // matching Effect node keep their prefab values. Effect nodes past the last child are
        // ignored.
        for (int i = 0; i < condimentTransform.GetChild(0).childCount; ++i)
        {
            Debug.Log(condimentTransform.name + " i = " + i);

            if (currentStep.SelectSingleNode("Effect" + i) != null)
            {
                condimentTransform.GetChild(0).GetChild(i).localPosition = CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("Effect" + i).Attributes["localPosition"].Value);
                condimentTransform.GetChild(0).GetChild(i).localEulerAngles = CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("Effect" + i).Attributes["localRotation"].Value);
            }
        }

        ingredientParent.GetComponent<LDFWTweenPosition>().Play();

        // 滑动音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        // A fixed 0.8 s pause after the tray starts sliding in, before the result is prepared.
        yield return new WaitForSeconds(0.8f);

        // Runs once because the body ends in yield break.
        while (true)
        {
            // 调料添加之后的结果动画

            // 如果存在添加原料之后的效果，需要添加之后的结果动画(出碗效果)
            XmlNode resultNode = currentStep.SelectSingleNode("Result");

            // 新添加原料过程中使用到的Tween脚本
            LDFWTweenBase[] resultTweenBase = null;
            // 新添加原料的动画中动画的最大时间
            float maxTime = 0f;
            Transform resultIngredientTransform = null;

            if (resultNode != null)
            {
                resultIngredientTransform = (GameObject.Instantiate(Resources.Load(resourcesDirPath + "/Result/" + (resultNode.Attributes["prefab"]).Value), new Vector3(0f, 100f, 0f), Quaternion.identity) as GameObject).transform;

                resultIngredientTransform.parent = containerIngredientParent;

                resultIngredientTransform.localPosition = CommonFunctions.ParseToVector3(resultNode.Attributes["localPosition"].Value);
                resultIngredientTransform.localScale = CommonFunctions.ParseToVector3(resultNode.Attributes["localScale"].Value);
                resultIngredientTransform.localEulerAngles = CommonFunctions.ParseToVector3(resultNode.Attributes["localRotation"].Value);

                XmlNode resultBegin = resultNode.SelectSingleNode("Begin");

                if (resultBegin != null)
                {
                    // 为新出现的结果添加对应的属性动画的components
                    resultTweenBase = CommonFunctions.AddBasicLDFWTweeners(resultIngredientTransform.gameObject, resultBegin, false);

                    foreach (LDFWTweenBase tween in resultTweenBase)
                    {
                        maxTime = Mathf.Max(maxTime, tween.duration);
                    }
                }
            }

            // 等待调料容器开始动画之后再去执行后续的动画
            while (true)
            {
                if (condimentTween.isTweenStarted)
                {
                    // 播放新原料添加的动画
                    if (resultTweenBase != null)
                    {
                        foreach (LDFWTweenBase t in resultTweenBase)
                            t.Play();
                    }

                    break;
                }

                yield return null;
            }

            // 需要等待容器中的调料结束了动画之后方可以完成前面的动画
            while (!condimentTween.isTweenFinished)
            {
                yield return null;
            }

            // 此处的逻辑稍复杂，参照AddIngredientAnimationStep
            if (resultNode != null)
            {
                // 此处是出碗动画之后
                Destroy(resultIngredientTransform.GetComponent<LDFWTweenPosition>());
                Destroy(resultIngredientTransform.GetComponent<LDFWTweenScale>());
                Destroy(resultIngredientTransform.GetComponent<LDFWTweenRotation>());

                // 这一块的逻辑要注意取出End之后的节点
                XmlNode resultEnd = resultNode.SelectSingleNode("End");

                if (resultEnd != null)
                {
                    // 为新动画添加对应的属性动画的components
                    CommonFunctions.AddBasicLDFWTweeners(resultIngredientTransform.gameObject, resultEnd, false);
                }
            }

            yield return new WaitForSeconds(0.5f);

            yield break;
        }
    }

    /// <summary>
    /// 切换翻炒输入区域的显示状态
    /// </summary>
    public void SwitchStirInputReceiver(bool state)
    {
        stirInputReceiver.gameObject.SetActive(state);
    }

    /// <summary>
    /// 移动铲子到指定位置
    /// </summary>
    /// <returns></returns>
    protected IEnumerator MoveStirToolInPositionStep()
    {
        Debug.Log("MoveStirToolInPositionStep is called " + Time.realtimeSinceStartup);

        yield return null;

        stirTool.GetComponent<LDFWTweenPosition>().Init(stirTool.localPosition, new Vector3(-0.475f, 0.525f, 2.508f), 1.3f, 0f, true);
        stirTool.GetComponent<LDFWTweenRotation>().Init(stirTool.localEulerAngles, new Vector3(0, 0, 0), 1f, 0f, true);

        yield return new WaitForSeconds(1.5f);

        stirTool.SetParent(stirToolParent, true);
        stirTool.GetComponent<StirStageStirrerController>().enabled = true;
        stirTool.GetComponent<StirStageStirrerController>().Reset();

        yield break;
    }

    /// <summary>
    /// 关火过程状态
    /// </summary>
    /// <returns></returns>
    private IEnumerator TurnOffStep()
    {
        beefInputReceiver.gameObject.SetActive(true);

        ProgressBar2.instance.Reset();
        ProgressBar2.instance.Display();

        AnimatorStateInfo tempInfo = containerIngredientParent.Find("Beef(Clone)").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);

        while (beefInputReceiver.gameObject.activeSelf)
        {
            yield return new WaitForSeconds(1f);
        }

        yield break;
    }

    /// <summary>
    /// The main stir loop. It sets up tweens on the pan contents and on each Result object and
    /// gathers them in pourEffectList. Each frame the player is stirring, it pushes every tween
    /// forward. The progress bar and a looping sizzle sound follow the position tween of the last
    /// Result that has one. The step ends as soon as any gathered tween reaches 100 %.
    /// </summary>
    private IEnumerator StirStep()
    {
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.DisplayIndicationUI();
        indicationUISetController.SwitchIndicationUISetController(true);

        List<LDFWTweenBase> pourEffectList = new List<LDFWTweenBase>();

        XmlNode currentStep = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        // 炒饭过程需要的时间长度,和鸡蛋进度成线性关系
        float actionDuration = float.Parse(currentStep.Attributes["degree"].Value, CultureInfo.InvariantCulture);

        if (currentStep.SelectSingleNode("LDFWTweenRotation") != null)
        {
            // An existing component is reused and re-initialised, so repeated Stir steps on the
            // same pan do not stack tween components.
            if (containerIngredientParent.GetComponent<LDFWTweenRotation>() == null)
                containerIngredientParent.gameObject.AddComponent<LDFWTweenRotation>();

            containerIngredientParent.GetComponent<LDFWTweenRotation>().Init(CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value), CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value), float.Parse(currentStep.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture), float.Parse(currentStep.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture), false);

            pourEffectList.Add(containerIngredientParent.GetComponent<LDFWTweenRotation>());
        }

        if (currentStep.SelectSingleNode("LDFWTweenPosition") != null)
        {
            if (containerIngredientParent.GetComponent<LDFWTweenPosition>() == null)
                containerIngredientParent.gameObject.AddComponent<LDFWTweenPosition>();

            containerIngredientParent.GetComponent<LDFWTweenPosition>().Init(CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), float.Parse(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture), float.Parse(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture), false);

            pourEffectList.Add(containerIngredientParent.GetComponent<LDFWTweenPosition>());
        }

        if (currentStep.SelectSingleNode("LDFWTweenScale") != null)
        {
            if (containerIngredientParent.GetComponent<LDFWTweenScale>() == null)
                containerIngredientParent.gameObject.AddComponent<LDFWTweenScale>();

            containerIngredientParent.GetComponent<LDFWTweenScale>().Init(CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value), CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value), float.Parse(currentStep.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture), float.Parse(currentStep.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture), false);

            pourEffectList.Add(containerIngredientParent.GetComponent<LDFWTweenScale>());
        }

        yield return null;

        // 进度条和特效进度以及炒菜的颜色的互动
        LDFWTweenPosition tempEffectPositionTween = null;

        // 不同阶段翻炒后增加原料的prefab
        XmlNode effectRootNode = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        // 在这里需要加载所有的原料
        int effectNodeCount = 0;

        // Result0, Result1, … are spawned under the result parent, named by their index, until the
        // first missing index. Each optional tween child adds a tween to pourEffectList. A
        // "LDFWTweenColor" child also needs "afrom" and "ato" for the alpha range.
        while (true)
        {
            XmlNode temp = effectRootNode.SelectSingleNode("Result" + effectNodeCount);

            if (effectRootNode.SelectSingleNode("Result" + effectNodeCount) != null)
            {
                Transform tempGameObject = (Instantiate(Resources.Load((temp.Attributes["prefab"]).Value)) as GameObject).transform;
                tempGameObject.name = "Result" + effectNodeCount;

                tempGameObject.parent = containerResultParent;

                tempGameObject.localPosition = CommonFunctions.ParseToVector3(temp.Attributes["localPosition"].Value);
                tempGameObject.localScale = CommonFunctions.ParseToVector3(temp.Attributes["localScale"].Value);

                if (temp.SelectSingleNode("LDFWTweenPosition") != null)
                {
                    LDFWTweenPosition tempTween = tempGameObject.gameObject.AddComponent<LDFWTweenPosition>();

                    tempTween.Init(CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(temp.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);

                    pourEffectList.Add(tempTween);

                    tempEffectPositionTween = tempTween;
                }

                if (temp.SelectSingleNode("LDFWTweenRotation") != null)
                {
                    LDFWTweenRotation tempTween = tempGameObject.gameObject.AddComponent<LDFWTweenRotation>();

                    tempTween.Init(CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenRotation").Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenRotation").Attributes["to"].Value), (float.Parse(temp.SelectSingleNode("LDFWTweenRotation").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.SelectSingleNode("LDFWTweenRotation").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);

                    pourEffectList.Add(tempTween);
                }

                if (temp.SelectSingleNode("LDFWTweenScale") != null)
                {
                    LDFWTweenScale tempTween = tempGameObject.gameObject.AddComponent<LDFWTweenScale>();
                    tempTween.Init(CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenScale").Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenScale").Attributes["to"].Value), (float.Parse(temp.SelectSingleNode("LDFWTweenScale").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.SelectSingleNode("LDFWTweenScale").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    pourEffectList.Add(tempTween);
                }

                if (temp.SelectSingleNode("LDFWTweenColor") != null)
                {
                    LDFWTweenColor tempTween = tempGameObject.gameObject.AddComponent<LDFWTweenColor>();
                    tempTween.Init(CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenColor").Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.SelectSingleNode("LDFWTweenColor").Attributes["to"].Value), (float.Parse(temp.SelectSingleNode("LDFWTweenColor").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.SelectSingleNode("LDFWTweenColor").Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    pourEffectList.Add(tempTween);

                    tempTween.alphaFromValue = float.Parse(temp.SelectSingleNode("LDFWTweenColor").Attributes["afrom"].Value, CultureInfo.InvariantCulture);
                    tempTween.alphaToValue = float.Parse(temp.SelectSingleNode("LDFWTweenColor").Attributes["ato"].Value, CultureInfo.InvariantCulture);
                }

                yield return null;

                ++effectNodeCount;

                continue;
            }

            break;
        }

        // 输入区域初始化
        this.stirInputReceiver.localPosition = CommonFunctions.ParseToVector3(currentStep.Attributes["stirInputLocalPosition"].Value);

        SwitchStirInputReceiver(true);

        StirStageStirInputReceiver stirInputReceiver = this.stirInputReceiver.GetComponent<StirStageStirInputReceiver>();

        // Only a tween reaching 100 % during a stirring frame sets this, so the loop cannot end
        // while the player is idle.
        bool progressReachEnd = false;

        // 重置进度条
        ProgressBar2.instance.Reset();
        ProgressBar2.instance.Display();

        yield return new WaitForSeconds(0.5f);

        float currentPercetage = 0f;
        float lastPercetage = 0f;
        float sameProgressTime = 0;
        bool canExecuteTip = true;
        bool isThirdVoicePlaying = false;
        while (!progressReachEnd)
        {
            // tempEffectPositionTween is the position tween of the last Result node that has one.
            // Progress is read from it alone, so a Stir step needs at least one Result child with
            // an LDFWTweenPosition or this line throws on null.
            currentPercetage = tempEffectPositionTween.GetCurrentPercentage();

            ProgressBar2.instance.SetPercentage(currentPercetage);
            // Tweens move only while the receiver reports stirring, one frame's worth each time.
            // Any single tween reaching 1 ends the step, even if others have not.
            if (stirInputReceiver.isStirring)
            {
                foreach (LDFWTweenBase t in pourEffectList)
                {
                    t.BurstTweenBasedOnFrames(1);

                    if (t.GetCurrentPercentage() >= 1f)
                    {
                        progressReachEnd = true;
                    }
                }
            }

            yield return null;

            // Unchanged progress since the last frame stops the looping sizzle and adds to the
            // idle time. Any change starts the loop once, resets the idle time and clears
            // canExecuteTip. After more than 5 seconds without progress the flag turns true again.
            if (lastPercetage == currentPercetage)
            {
                if (isThirdVoicePlaying)
                {
                    AudioManager.Stop("audio/sfx/CJ08_03", true);
                    isThirdVoicePlaying = false;
                }

                sameProgressTime += Time.deltaTime;
                if (sameProgressTime > 5 && !canExecuteTip)
                {
                    canExecuteTip = true;
                }
            }
            else
            {
                if (!isThirdVoicePlaying)
                {
                    isThirdVoicePlaying = true;
                    AudioManager.Play("audio/sfx/CJ08_03", AudioPlayMode.Multiple, true, -1f);
                }

                sameProgressTime = 0;
                canExecuteTip = false;
            }

            lastPercetage = currentPercetage;
        }

        // Stops the sizzle if the final frame still had it playing, so the loop does not outlive
        // the step.
        if (isThirdVoicePlaying)
        {
            AudioManager.Stop("audio/sfx/CJ08_03", true);
            isThirdVoicePlaying = false;
        }

        ProgressBar2.instance.Hide();
        SwitchStirInputReceiver(false);
        // 关闭铲子持有
        stirrerController.enabled = false;

        // 炒饭已经结束 关闭翻炒UI指示
        indicationUISetController.SwitchIndicationUISetController(false);

        yield break;
    }

    /// <summary>
    /// 闭合式摄影机控制(变焦过程中不动)
    /// </summary>
    /// <returns></returns>
    private IEnumerator JumpToZoomOutCamera()
    {
        StirStageCameraController.instance.JumpToZoomOutCamera();
        yield return null;
    }

    /// <summary>
    /// 闭合式摄影机控制(变焦过程中动)
    /// </summary>
    /// <returns></returns>
    private IEnumerator TweenToZoomOutCamera()
    {
        StirStageCameraController.instance.TweenToZoomOutCamera(0.5f, 0f);
        yield return null;
    }

    /// <summary>
    /// 进入摄影机的控制
    /// </summary>
    /// <returns></returns>
    private IEnumerator TweenToZoomInCamera()
    {
        StirStageCameraController.instance.TweenToZoomInCamera(0.5f, 0f);
        yield return null;
    }

    /// <summary>
    /// 移动容器
    /// </summary>
    /// <returns></returns>
    private IEnumerator MoveContainer()
    {
        XmlNode currentStep = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        if (currentStep.SelectSingleNode("LDFWTweenPosition") != null)
        {
            container.gameObject.AddComponent<LDFWTweenPosition>().InitAutoDestroyComponent(CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["from"].Value), CommonFunctions.ParseToVector3(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["to"].Value), (float.Parse(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(currentStep.SelectSingleNode("LDFWTweenPosition").Attributes["delay"].Value, CultureInfo.InvariantCulture)), true);
            yield return null;
        }
    }

    /// <summary>
    /// 通用的流程
    /// </summary>
    /// <returns></returns>
    private IEnumerator CommonStep()
    {
        XmlNode currentStep = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);

        // 专属小游戏加载预设名称
        string gameName = currentStep.Attributes["prefab"].Value;
        GameObject prefab = Resources.Load<GameObject>(gameName);
        // The local variable hides the component's own gameObject property, so from here on
        // gameObject means the new instance.
        GameObject gameObject = Instantiate(prefab, ingredientParent);

        gameObject.transform.localPosition = CommonFunctions.ParseToVector3(currentStep.Attributes["localPosition"].Value);
        gameObject.transform.localScale = CommonFunctions.ParseToVector3(currentStep.Attributes["localScale"].Value);
        gameObject.transform.localEulerAngles = CommonFunctions.ParseToVector3(currentStep.Attributes["localRotation"].Value);

        // 盘子托盘音效
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);

        XmlAttribute voice = currentStep.Attributes["sound"];

        // The voice clip is optional, while the tray sound above always plays.
        if (voice != null)
        {
            AudioManager.Play("audio/voice/$/" + voice.Value, false, -1f);
        }

        // 执行进入动化的动画表现
        yield return CommonStepInAndOut(gameObject, currentStep.SelectSingleNode("IN"));

        StirStageCommonStepController commonStepController = gameObject.GetComponent<StirStageCommonStepController>();

        // 这个地方需要判空
        if (commonStepController != null)
        {
            // The controller gets this stage controller so it can call back into it, for example
            // DropIngredientToContainer or SwitchStirInputReceiver.
            commonStepController.StartStep(this);
            while (!commonStepController.StepCompleted)
            {
                yield return null;
            }
        }

        // 小游戏完成的过程
        yield return CommonStepInAndOut(gameObject, currentStep.SelectSingleNode("OUT"));

        // Destroy is deferred to the end of the frame, and the OUT tweens have already finished by
        // then.
        Destroy(gameObject);
    }

    /// <summary>
    /// 进入或者退出的动画表现
    /// </summary>
    /// <returns></returns>
    private IEnumerator CommonStepInAndOut(GameObject tar, XmlNode node)
    {
        List<LDFWTweenBase> tweenList = new List<LDFWTweenBase>();

        // 进入动画
        foreach (XmlNode temp in node.ChildNodes)
        {
            // 取动画节点的名字
            switch (temp.LocalName)
            {
                // 位置移动的动画
                case "LDFWTweenPosition":
                    LDFWTweenPosition tweenPosition = tar.AddComponent<LDFWTweenPosition>();
                    tweenPosition.Init(CommonFunctions.ParseToVector3(temp.Attributes["from"].Value), CommonFunctions.ParseToVector3(temp.Attributes["to"].Value), (float.Parse(temp.Attributes["time"].Value, CultureInfo.InvariantCulture)), (float.Parse(temp.Attributes["delay"].Value, CultureInfo.InvariantCulture)), false);
                    tweenList.Add(tweenPosition);
                    tweenPosition.Play();
                    break;
                default: break;
            }
        }

        bool isTweenFinished = true;

        // 需要等待全部的动画播放完毕否则表现会出现异常
        while (true)
        {
            isTweenFinished = true;

            foreach (LDFWTweenBase t in tweenList)
            {
                if (t.GetCurrentPercentage() < 1f)
                {
                    isTweenFinished = false;
                    break;
                }
            }

            if (!isTweenFinished)
            {
                yield return null;
            }
            else
            {
                break;
            }
        }
    }
}
