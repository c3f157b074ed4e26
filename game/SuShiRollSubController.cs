/*
 * Runs a sushi-roll cooking stage as a chain of coroutine steps described in an XML resource.
 * StartStageProcedure records the dish name, and LoadStageStepList loads the settings XML, finds
 * that dish's procedure node and turns each StepN node's type attribute into one step coroutine in
 * stageStepList. Each step reads its own StepN node again through the inherited currentStepIndex,
 * instantiates prefabs under ingredientParent, plays tweens and audio, then polls a drag flag, a
 * blend-shape weight or a static flag on another controller until the player finishes. Fields such
 * as ingredientPlate and indicationUISetController are reassigned by every step that uses them.
 * Awake resolves the child transforms that the steps rely on.
 */
using DG.Tweening;
using DraveTia;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SuShiRollSubController : CookingStageBaseController {
    /// <summary>
    /// Awake destroys the GameObject of any earlier instance, so only the newest controller stays
    /// reachable here.
    /// </summary>
    public static SuShiRollSubController instance;
    public Transform ingredientParent; //ingredient 的父物体
    public Transform ingredientPlate;
    public Transform container; //寿司卷容器
    public Transform resultParent;
    /// <summary>
    /// Root for the settings XML and for step prefabs; powder condiment prefabs load from a
    /// different folder instead.
    /// </summary>
    private string resourcesParentDirPath = "Kitchen/SuShiRollStage";
    private XmlNode rollData; //xml TRdata的node
    /// <summary>
    /// Child of DishProcedure named after the current dish; holds the Step0, Step1, ... nodes that
    /// the steps read.
    /// </summary>
    private XmlNode dishProcedureData;
    [SerializeField]
    protected ParticleSystem fillFx;
    private float dragDistanceToCamera;
    private bool isDragging = false;
    private Vector3 initialDragPosition;
    private Collider condimentDroppingCollider;
    /// <summary>
    /// Used as an XML element name, so it must match a child of DishProcedure exactly.
    /// </summary>
    private string currentDishName;
    public IndicationUISetController indicationUISetController;

    /// <summary>
    /// Rolling mat under Result: shown after the rice is placed and given the roll trigger in
    /// AnimationStep.
    /// </summary>
    private Transform zhuqian;

    /// <summary>
    /// Transform.Find returns null for a missing child name, so a renamed child makes the chained
    /// Find or GetComponent calls below throw.
    /// </summary>
    protected void Awake() {
        if (instance != null)
            Destroy(instance.gameObject);
        instance = this;

        base.Awake();
        generalParent = transform.Find("GeneralParent");
        ingredientParent = generalParent.Find("IngredientParent");
        container = generalParent.Find("Container");
        // The same shousilian object is the drop target passed to every draggable ingredient.
        condimentDroppingCollider = container.Find("shousilian").GetComponent<Collider>();

        zhuqian = generalParent.Find("Result").Find("ZhuQian");


    }
    /// <summary>
    /// Empties the sibling CuttingBoardStageController under the grandparent before the base reset,
    /// then points the inherited camera controller at the sushi roll camera.
    /// </summary>
    public override void ResetStage() {
        Debug.Log("transform.parent=" + transform.parent);
        Debug.Log("transform.parent.parent=" + transform.parent.parent);
        Debug.Log("transform.parent.parent.Find=" + transform.parent.parent.Find("CuttingBoardStageController"));

        if (transform.parent.parent.Find("CuttingBoardStageController").childCount != 0) {

            // Destroy only takes effect at the end of the frame, so childCount stays fixed during
            // the loop and every index is visited.
            for (int i = 0; i < transform.parent.parent.Find("CuttingBoardStageController").childCount; i++) {
                Destroy(transform.parent.parent.Find("CuttingBoardStageController").GetChild(i).gameObject);
            }
        }

        base.ResetStage();

        mainCameraController = SuShiRollCameraController.instance;


    }

    /// <summary>
    /// Steps must be numbered from Step0 without gaps: with Step0, Step1 and Step3 the loop stops
    /// at the missing Step2 and only two steps load.
    /// </summary>
    public override IEnumerator LoadStageStepList() {
        stageStepList = new List<StageStepDelegate>();
        XmlDocument xmlDoc = new XmlDocument();
        // The settings file is read as a TextAsset from Resources and parsed from its text.
        xmlDoc.LoadXml(((TextAsset)Resources.Load(resourcesParentDirPath + "/SuShiRollStageSetting")).ToString());
        rollData = xmlDoc.SelectSingleNode("RollData"); //xml里面的data节点
        dishProcedureData = rollData.SelectSingleNode("DishProcedure").SelectSingleNode(currentDishName);


        // Without a node for the dish the coroutine ends here and stageStepList stays empty.
        if (dishProcedureData == null) {
            Debug.LogError("Error while loading dish procedure data");
            yield break;
        }
        int i = 0;
        while (dishProcedureData.SelectSingleNode("Step" + i) != null) {
            // A type not in this switch adds no delegate, while i still advances.
            switch (dishProcedureData.SelectSingleNode("Step" + i).Attributes["type"].Value) {
                case "AddIngredient":
                    stageStepList.Add(AddIngredientStep);
                    break;
                case "AddMutiIngredient":
                    stageStepList.Add(AddMutiIngredientStep);
                    break;
                case "AddPowderCondiment":
                    stageStepList.Add(AddPowderCondimentStep);
                    break;
                case "Animation":
                    stageStepList.Add(AnimationStep);
                    break;
                case "Wait":
                    stageStepList.Add(WaitStep);
                    break;
                case "Cut":
                    stageStepList.Add(CutStep);
                    break;
                case "Drag":
                    stageStepList.Add(DragStep);
                    break;
            }
            // One step is parsed per frame.
            yield return null;
            i++;


        }
    }
    /// <summary>
    /// Shows the drag UI and a lidded plate, then waits frame by frame until some other code
    /// activates the shousi object.
    /// </summary>
    private IEnumerator DragStep() {
        generalParent.Find("DragUI").gameObject.SetActive(true);
        XmlNode Data = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);
        string instantiatedPrefabPath = Data.Attributes["prefab"].Value;
        //实例化食材盘子
        ingredientPlate = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + instantiatedPrefabPath)) as GameObject).transform;
        ingredientPlate.parent = ingredientParent;

        ingredientPlate.localPosition = Vector3.zero;
        //播放食材盘子出现的动画
        ingredientParent.GetComponent<LDFWTweenPosition>().Play();
        //播放盖出来的音效
        AudioManager.Play("audio/sfx/CJ03_03", AudioPlayMode.Multiple, true, -1f);

        //播放盖的动画
        ingredientParent.Find("plate(Clone)").GetComponent<LDFWTweenRotation>().Play();

        while (true) {
            if (generalParent.Find("shousi").gameObject.activeSelf) {
                //隐藏拖动UI
                generalParent.Find("DragUI").gameObject.SetActive(false);
                //停止音效
                AudioManager.Stop("audio/sfx/CJ03_03", true);
                //停止播放盖的动画
                ingredientParent.Find("plate(Clone)").GetComponent<LDFWTweenRotation>().PauseTweener();

                // The 0.6 s move ends before the 1.5 s wait below, so the fill effect has started
                // before the next step begins.
                generalParent.Find("shousi").DOLocalMove(new UnityEngine.Vector3(-0.062f, 0.108f, -0.0463f), 0.6f).OnComplete(() => {
                    if (fillFx != null) {
                        fillFx.gameObject.SetActive(true);
                    }
                });

                yield return new WaitForSeconds(1.5f);
                break;
            }
            yield return null;
        }
    }
    /// <summary>
    /// The base coroutine runs on its own; this one returns after a single frame while the base
    /// keeps going.
    /// </summary>
    public override IEnumerator OnProcedureStart() {

        StartCoroutine(base.OnProcedureStart());

        yield return null;
    }



    public override void StartStageProcedure(string dishName) {
        // LoadStageStepList reads this name to pick the dish node.
        currentDishName = dishName;
        base.StartStageProcedure(dishName);
    }

    /// <summary>
    /// The key is appended to the voice path; delay defaults to 0.
    /// </summary>
    private void PlayVoice(string voiceKey, float delay = 0) {
        AudioManager.Play("audio/voice/$/" + voiceKey, AudioPlayMode.Normal, false, delay);
    }


    /// <summary>
    /// Opens the slider UI and checks SliderController.isSlider every 0.5 s; once set, the flag is
    /// cleared so a later slider step does not finish at once.
    /// </summary>
    private IEnumerator AnimationStep() {
        yield return new WaitForSeconds(0.5f);


        //打开SliderUI
        generalParent.Find("SliderUI").gameObject.SetActive(true);
        indicationUISetController = generalParent.Find("SliderUI").GetComponent<IndicationUISetController>();

        indicationUISetController.UpdateIndex(0);
        indicationUISetController.DisplayIndicationUI();
        indicationUISetController.SwitchIndicationUISetController(true);

        while (true) {
            if (SliderController.isSlider == true) {
                SliderController.isSlider = false;
                AudioManager.Play("audio/sfx/CJ22_03", AudioPlayMode.Multiple, false, -1);
                //SliderUI

                generalParent.Find("SliderUI").gameObject.SetActive(false);
                //关闭滑动的指示UI
                indicationUISetController.SwitchIndicationUISetController(false);

                zhuqian.GetComponent<Animator>().SetTrigger("roll");

                // Every sibling of the mat named IngredientParent gets the roll trigger on its
                // first child, so each such sibling needs at least one child.
                for (int i = 0; i < zhuqian.parent.childCount; i++) {
                    if (zhuqian.parent.GetChild(i).name == "IngredientParent") { //孩子等于饭的
                        zhuqian.parent.GetChild(i).GetChild(0).GetComponent<Animator>().SetTrigger("roll");
                    }
                }



                // Hides ingredientParent's children from last to first, one per 0.1 s: with 3
                // children, indices 2, 1, 0 vanish over 0.3 s.
                int i1 = ingredientParent.childCount - 1;
                while (i1 >= 0) {
                    yield return new WaitForSeconds(0.1f);
                    //隐藏ingredientParent中的子物体
                    ingredientParent.GetChild(i1).gameObject.SetActive(false);
                    i1--;
                }



                yield return new WaitForSeconds(4f);

                ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
                yield return new WaitForSeconds(1f);
                // Destroys the plate stored by the most recent step that set ingredientPlate.
                Destroy(ingredientPlate.gameObject);

                break;
            }
            yield return new WaitForSeconds(0.5f);
        }
    }


    /// <summary>
    /// Handles the active child plates of the prefab one after another; inactive children are
    /// skipped.
    /// </summary>
    private IEnumerator AddMutiIngredientStep() {
        XmlNode Data = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);
        string instantiatedPrefabPath = Data.Attributes["prefab"].Value;
        //实例化食材盘子
        ingredientPlate = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + instantiatedPrefabPath)) as GameObject).transform;
        ingredientPlate.parent = ingredientParent;

        ingredientPlate.localPosition = Vector3.zero;
        //播放食材盘子出现的动画
        ingredientParent.GetComponent<LDFWTweenPosition>().Play();

        yield return new WaitForSeconds(0.8f);
        foreach (Transform child in ingredientPlate) {
            if (child.gameObject.activeSelf) {
                Transform thePlate = child;
                List<SuShiRollStageIngredientController> ingredients = new List<SuShiRollStageIngredientController>();
                foreach (Transform grandSon in thePlate) {
                    // Every grandchild becomes a draggable aimed at shousilian, and the plate
                    // counts as done only when all of them are dropped.
                    SuShiRollStageIngredientController ingredient = grandSon.gameObject.AddComponent<SuShiRollStageIngredientController>();
                    ingredient.Reset(container.Find("shousilian").GetComponent<Collider>(), container.Find("shousilian"));
                    ingredients.Add(ingredient);
                }

                while (true) {
                    bool finished = true;

                    // finished stays true only if no ingredient still lacks a successful drag; a
                    // plate with no grandchildren finishes at once because the list is empty.
                    for (int i = 0; i < ingredients.Count; i++) {
                        if (!ingredients[i].isDraggingSuccessful) {
                            finished = false;
                            break;
                        }
                    }

                    if (finished) {
                        break;
                    }
                    yield return null;
                }

                AudioManager.Play("audio/sfx/CJ22_01_02", AudioPlayMode.Multiple, false, -1);

                // After all its pieces are dropped, this plate's own tween moves it, with a 0.8 s
                // pause before the next plate.
                thePlate.GetComponent<LDFWTweenPosition>().Play();

                yield return new WaitForSeconds(0.8f);
            }
        }
        yield return new WaitForSeconds(0.5f);
        ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        yield return new WaitForSeconds(0.6f);
        Destroy(ingredientPlate.gameObject);
    }


    private IEnumerator AddIngredientStep() {

        // Snaps back to the tween's start value, so after an earlier PlayReverse the plate slides
        // in from the same place.
        ingredientParent.localPosition = ingredientParent.GetComponent<LDFWTweenPosition>().fromValue;

        XmlNode Data = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);
        string instantiatedPrefabPath = Data.Attributes["prefab"].Value;
        //加载实例化食材盘子 "Kitchen/SuShiRollStage"
        ingredientPlate = (Instantiate(Resources.Load(resourcesParentDirPath + "/" + instantiatedPrefabPath)) as GameObject).transform;
        ingredientPlate.parent = ingredientParent;

        ingredientPlate.localPosition = Vector3.zero;

        // HaiTai alone gets an extra 0.8 s before the plate appears.
        if (instantiatedPrefabPath == "HaiTai") {
            yield return new WaitForSeconds(0.8f);
        }

        ingredientParent.GetComponent<LDFWTweenPosition>().Play();
        yield return new WaitForSeconds(0.8f);

        if (Data.Attributes["sound"] != null) {
            PlayVoice(Data.Attributes["sound"].Value);
        }

        // The whole plate is the draggable here, unlike the per-piece dragging in
        // AddMutiIngredientStep.
        var ingredient = ingredientPlate.gameObject.AddComponent<SuShiRollStageIngredientController>();//dragScript
        ingredient.Reset(container.Find("shousilian").GetComponent<Collider>(), container.Find("shousilian")); // shishilian 等于拖动的点


        // 监听到拖动完成 isDraggingSuccessful
        while (!ingredient.isDraggingSuccessful) {
            yield return null;
        }
        AudioManager.Play("audio/sfx/CJ22_01_02", AudioPlayMode.Multiple, false, -1);
        Transform ingredientClone = ingredientPlate.Find("IngredientParent");
        // Reparenting the ingredient to container keeps it in the scene when the plate is
        // destroyed at the end.
        ingredientClone.parent = container;
        // Both transforms are now children of container, so dropPoint's local position is already
        // in the right space.
        ingredientClone.localPosition = container.Find("dropPoint").localPosition;
        ingredientClone.localScale = new Vector3(1.25f, 1, 1);

        // For MiFan the container is hidden and the mat shown while the player spreads the rice;
        // the step waits until blend shape 0 of mifan reaches 100, checking every 0.5 s.
        if (instantiatedPrefabPath == "MiFan") {

            zhuqian.gameObject.SetActive(true);

            container.gameObject.SetActive(false);
            generalParent.Find("InputDetector").gameObject.SetActive(true);
            yield return new WaitForSeconds(0.5f);
            indicationUISetController = generalParent.Find("InputDetector").GetComponent<IndicationUISetController>();

            indicationUISetController.UpdateIndex(0);
            indicationUISetController.DisplayIndicationUI();
            indicationUISetController.SwitchIndicationUISetController(true);

            // 监听到涂的图片满了
            while (true) {
                if (zhuqian.Find("mifan").GetComponent<SkinnedMeshRenderer>().GetBlendShapeWeight(0) >= 100) {
                    break;
                }
                yield return new WaitForSeconds(0.5f);
            }

            // 移除涂的UI
            indicationUISetController.SwitchIndicationUISetController(false);
            generalParent.Find("InputDetector").gameObject.SetActive(false);
            container.gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(1f);

        ingredientParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        yield return new WaitForSeconds(0.6f);

        Destroy(ingredientPlate.gameObject);
    }


    /// <summary>
    /// Condiment prefab placement comes from the step's localPosition, localScale and localRotation
    /// attributes, each parsed into a Vector3.
    /// </summary>
    private IEnumerator AddPowderCondimentStep() {
        yield return null;
        print("AddPowderCondimentStep");
        XmlNode Data = dishProcedureData.SelectSingleNode("Step" + currentStepIndex);
        string instantiatedPrefabPath = Data.Attributes["prefab"].Value;
        //实例化食材盘子
        ingredientPlate = (Instantiate(Resources.Load("Kitchen/Condiments/CondimentV2/" + instantiatedPrefabPath)) as GameObject).transform;
        ingredientPlate.parent = ingredientParent;
        ingredientPlate.localPosition = CommonFunctions.ParseToVector3(Data.Attributes["localPosition"].Value);
        ingredientPlate.localScale = CommonFunctions.ParseToVector3(Data.Attributes["localScale"].Value);
        ingredientPlate.localEulerAngles = CommonFunctions.ParseToVector3(Data.Attributes["localRotation"].Value);

        //播放食材盘子出现的动画
        ingredientParent.GetComponent<LDFWTweenPosition>().Play();

        yield return new WaitForSeconds(1f);

        AudioManager.Play("audio/voice/$/02096", AudioPlayMode.Normal, false, -1f);

        //打开提示UI
        indicationUISetController = ingredientPlate.Find("shala006").GetChild(0).GetComponent<IndicationUISetController>();

        indicationUISetController.UpdateIndex(0);
        indicationUISetController.DisplayIndicationUI();
        indicationUISetController.SwitchIndicationUISetController(true);
        while (true) {


            // Waits for three counts, checked every 0.5 s; the counter is reset to 0 so a later
            // condiment step counts from zero.
            if (ShaLaController.count >= 3) {
                ShaLaController.count = 0;
                break;
            } else {
                yield return new WaitForSeconds(0.5f);
            }

        }


    }


    /// <summary>
    /// Shows the cut canvas under Result and polls CutController.cutFinished every 0.5 s, so a
    /// finished cut is noticed up to half a second late.
    /// </summary>
    private IEnumerator CutStep() {
        generalParent.Find("Result").Find("Canvas").gameObject.SetActive(true);
        while (true) {
            // 手掌切割是否完成
            if (CutController.cutFinished) {
                // Cleared here so the same flag does not end a later cut step immediately.
                CutController.cutFinished = false;
                break;
            } else {
                yield return new WaitForSeconds(0.5f);
            }
        }
    }


    /// <summary>
    /// With time="2" the procedure pauses two seconds before the next step; a missing time
    /// attribute throws.
    /// </summary>
    private IEnumerator WaitStep() {
        // The time is in seconds. float.Parse reads it with the invariant culture's number format.
        yield return new WaitForSeconds(
            float.Parse(dishProcedureData.SelectSingleNode("Step" + currentStepIndex).Attributes["time"].Value, CultureInfo.InvariantCulture)
            );
    }
}
