/*
 * Runs the barbecue cooking stage: a fixed sequence of coroutine steps loads up to five skewered
 * ingredients, heats them in three timed phases, and pauses heating for a brushing phase and a
 * condiment phase. Update advances currentBarbecueTime only while isBeingBarbecued is set, and
 * each heating step stops at a fixed fraction of targetBarbecueTime, so the steps must run in the
 * listed order. The two condiment phases slide condimentParent in and out with one position tween
 * built in ResetStage. DragCondimentBrush and CheckCanIngredientFreeRotate are called from outside
 * and share brushedCount, the renamed ingredient meshes and canIngredientFreeRotate with the
 * steps.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DraveTia;

/// <summary>
/// Stage controller kept as a static singleton; ResetStage must run before the steps, since it
/// creates the brush, the tween and the counters they use.
/// </summary>
public class BarbecueStageSubController : CookingStageBaseController {

    //单例
    public static BarbecueStageSubController instance;
    //烤制时光标经过的 Collider
    public BoxCollider barbecueCollider;
    //食材父节点
    public Transform ingredientParent;
    //食材 LocalPosition
    private Vector3[] ingredientLocalPositions;
    //调味父节点
    public Transform condimentParent;
    //调味碗
    public GameObject condimentBowlPrefab;
    //调味刷
    public GameObject condimentBrushPrefab;
    //调味刷工具状态
    public GameObject brushToolEffectPrefab;
    //调味盘
    public Transform condimentPlate;
    //调味刷动画控制器
    public RuntimeAnimatorController condimentBrushAnimatorController;
    //调味刷
    public Transform condimentBrush;
    //火
    public Transform fireEffect;
    //冒烟特效
    public Transform smokeSmallEffect;
    /// <summary>
    /// Small and medium smoke appear in BarbecueStep1 and large smoke in BarbecueStep2.
    /// BarbecueStep3 shrinks medium and large smoke to zero, and ResetStage hides all three and
    /// restores their scales.
    /// </summary>
    public Transform smokeMediumEffect;
    public Transform smokeLargeEffect;
    //食材
    public GameObject ingredients;
    //是否可以拖动食材 旋转
    public bool canIngredientFreeRotate;
    //当前烤制时间
    private float currentBarbecueTime;
    //目标烤制时间
    public float targetBarbecueTime = 30;
    //是否在烤制中
    private bool isBeingBarbecued;
    //Ingredient名
    private string BBQIngredientName = "BBQIngredientName";
    //刷到Ingredient上的计数
    private int brushedCount;
    /// <summary>
    /// Indication index 0 is shown at the start of each heating step and hidden when that step
    /// ends.
    /// </summary>
    public IndicationUISetController indicationUISetController;

    protected void Awake() {

        // A newer instance replaces the old one by destroying the old instance's whole GameObject.
        if (instance != null) {
            Destroy(instance.gameObject);
        }
        instance = this;

        // One slot per ingredient. LoadIngredientStep indexes this array with 0 to 4, so it
        // handles at most five ingredients.
        ingredientLocalPositions = new Vector3[] {
            new Vector3(0.178f, -0.369f, 0.502f),
            new Vector3(0.036f, -0.369f, 0.502f),
            new Vector3(-0.108f, -0.369f, 0.502f),
            new Vector3(-0.251f, -0.369f, 0.502f),
            new Vector3(-0.398f, -0.369f, 0.502f)
        };
    }

    private void Start() {
        condimentPlate.gameObject.SetActive(false);
    }

    private void Update() {
        // The base Update still runs. Time accumulates only during heating, and a frame's
        // deltaTime can carry it slightly past targetBarbecueTime, but never further.
        base.Update();

        if (this.isBeingBarbecued && this.currentBarbecueTime < this.targetBarbecueTime) {
            this.currentBarbecueTime += Time.deltaTime;
        }
    }

    public override void ResetStage() {
        // The camera controller is assigned before SwitchMainCamera and base.ResetStage, which run
        // next.
        mainCameraController = BarbecueCameraController.instance;

        SwitchMainCamera(true);

        //=============================调味部分
        base.ResetStage();

        var condimentBowl = Instantiate(condimentBowlPrefab);
        condimentBowl.transform.parent = condimentParent;
        condimentBowl.transform.localPosition = Vector3.zero;
        condimentBowl.transform.localEulerAngles = new Vector3(0f, -90f, 0f);

        // Each reset creates a new brush. The condimentBrush field is repointed to it, so
        // BrushStep and DragCondimentBrush act on the current copy.
        var condimentBrush = Instantiate(condimentBrushPrefab);
        condimentBrush.transform.parent = condimentParent;
        condimentBrush.transform.localPosition = new Vector3(0.034f, 0f, 0f);
        condimentBrush.transform.localEulerAngles = new Vector3(-0.005f, -24f, 16f);
        condimentBrush.GetComponent<Animator>().runtimeAnimatorController = condimentBrushAnimatorController;
        condimentBrush.AddComponent<BarbecueStageBrushController>();

        this.condimentBrush = condimentBrush.transform;

        condimentParent.localEulerAngles = new Vector3(0f, 0f, 0f);
        // The tween goes from an off-screen x of -1.1 to -0.6 in 0.5 s. Play slides the condiment
        // group in and PlayReverse slides it back.
        if (condimentParent.GetComponent<LDFWTweenPosition>() == null) {
            condimentParent.gameObject.AddComponent<LDFWTweenPosition>();
        }
        condimentParent.GetComponent<LDFWTweenPosition>().Init(
            new Vector3(-1.1f, -0.46f, 0.453f),
            new Vector3(-0.6f, -0.46f, 0.468f),
            0.5f,
            0,
            false);
        // The brush-stroke count restarts for every run, because BrushStep waits on it.
        brushedCount = 0;

        smokeSmallEffect.gameObject.SetActive(false);
        smokeMediumEffect.gameObject.SetActive(false);
        smokeLargeEffect.gameObject.SetActive(false);
        smokeSmallEffect.localScale = new Vector3(2, 2, 1);
        smokeMediumEffect.localScale = Vector3.one;
        smokeLargeEffect.localScale = Vector3.one;
        // This undoes the end-of-stage tweens in BarbecueStep3, which shrink smoke to zero and
        // flatten the fire's z scale to 0.1.
        fireEffect.transform.localScale = new Vector3(3, 3, 1);
    }

    public override IEnumerator LoadStageStepList() {
        // The heating thresholds assume this order. BarbecueStep1 resets time and stops at 1/3,
        // BarbecueStep2 at 2/3, and BarbecueStep3 at the full target.
        stageStepList = new List<StageStepDelegate>();
        stageStepList.Add(LoadIngredientStep);
        stageStepList.Add(this.BarbecueStep1); //开大火
        stageStepList.Add(this.BrushStep);     //刷调料
        stageStepList.Add(this.BarbecueStep2); //开中火
        stageStepList.Add(this.CondimentStep); //粘调料并烤制
        stageStepList.Add(this.BarbecueStep3); //开小火

        yield break;
    }

    public override IEnumerator OnProcedureStart() {

        AudioManager.Play("audio/sfx/CJ09_02", DraveTia.AudioPlayMode.Multiple, true, 0f);
        yield return StartCoroutine(base.OnProcedureStart());

        // endEffect is set up by the base procedure start, so it is placed only after that
        // coroutine finishes.
        if (endEffect != null) {
            endEffect.parent = generalParent;
            endEffect.localPosition = new Vector3(-0.146f, -0.271f, 0.45f);
            endEffect.localScale = new Vector3(2, 2, 0.1f);
        }
    }

    public override IEnumerator OnProcedureEnd() {
        yield return StartCoroutine(base.OnProcedureEnd());
    }

    public override void StartStageProcedure(string dishName=null) {
        base.StartStageProcedure(dishName);
    }

    //加载食材的流程
    private IEnumerator LoadIngredientStep() {
        Debug.Log("LoadIngredientStep is called");

        // Children named "0", "1" and so on are taken in order, and the loop stops at the first
        // missing name. Moving each one under ingredientParent is what lets the heating steps find
        // them by the same names.
        for(int i= 0; i < 5; i++) {
            if(ingredients.transform.Find(i.ToString()) == null) {
                break;
            }
            Transform ingredient = ingredients.transform.Find(i.ToString());
            ingredient.name = i.ToString();
            ingredient.parent = ingredientParent;
            ingredient.localScale = Vector3.one * 1.4f;
            ingredient.localEulerAngles = Vector3.zero;

            // Brushing counts only hits on transforms named BBQIngredientName, which is the child
            // meshes' name, not the root's.
            Destroy(ingredient.GetComponent<BoxCollider>());
            foreach (Transform child in (ingredient.GetComponent<Transform>())) {
                child.gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find("Unlit/StirFryFood");
                child.name = BBQIngredientName;
            }
            ingredient.gameObject.AddComponent<BarbecueStageRotateToothpick>();

            // Each ingredient drops 1 unit onto its slot in 0.7 s, starting i × 0.5 s late. The
            // fifth (i = 4) starts at 2.0 s and lands at 2.7 s, inside the 3 s wait below.
            ingredient.gameObject.AddComponent<LDFWTweenPosition>()
                .InitAutoDestroyComponent(ingredientLocalPositions[i] + new Vector3(0,1,0), ingredientLocalPositions[i], 0.7f, i * 0.5f, true);
            AudioManager.Play("audio/sfx/TY00_06", AudioPlayMode.Multiple, false, i * 0.5f);
        }

        yield return new WaitForSeconds(3);
    }

    private IEnumerator BarbecueStep1() {
        canIngredientFreeRotate = true;
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        smokeSmallEffect.gameObject.SetActive(true);
        smokeMediumEffect.gameObject.SetActive(true);

        currentBarbecueTime = 0;
        yield return new WaitForSeconds(1f);
        // The bar runs for the whole targetBarbecueTime, across all three heating steps. The
        // brushing and condiment steps pause it with SetSpeed(0).
        ProgressBar.Instance.StartMove(generalParent.Find("ProgressBarPosition").position, targetBarbecueTime, 1,mainCameraController.mCamera);
        this.isBeingBarbecued = true;
        // With targetBarbecueTime = 30, this ends once time reaches 10 and the meat's _Degree is
        // about 0.33. The check runs only between full sweeps, so it can overshoot by a few
        // frames.
        while (currentBarbecueTime < targetBarbecueTime / 3) {
            for (int i = 0; (ingredientParent.Find(i.ToString()) != null); i++) {
                // GetComponentsInChildren includes the ingredient root, so every transform here,
                // root included, must carry a MeshRenderer.
                Transform[] childTransforms = ingredientParent.Find(i.ToString()).GetComponentsInChildren<Transform>();
                for (int j = 0; j < childTransforms.Length; j++) {
                    Transform child = childTransforms[j];
                    child.GetComponent<MeshRenderer>().material.SetFloat("_Degree", currentBarbecueTime / targetBarbecueTime);
                }
                // One ingredient is updated per frame. With five ingredients a sweep takes six
                // frames, while Update keeps adding time.
                yield return null;
            }
            yield return null;
        }

        // Clearing the flag freezes time until the next step sets it again.
        this.isBeingBarbecued = false;
        indicationUISetController.SwitchIndicationUISetController(false);
        indicationUISetController.HideCurrentIndicationUI();
    }

    private IEnumerator BarbecueStep2() {

        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        this.isBeingBarbecued = true;
        smokeLargeEffect.gameObject.SetActive(true);
        
        // With a target of 30, this step continues from about 10 until time reaches 20.
        while (currentBarbecueTime < targetBarbecueTime * 2 / 3) {
            for (int i = 0; (ingredientParent.Find(i.ToString()) != null); i++) {
                Transform[] childTransforms = ingredientParent.Find(i.ToString()).GetComponentsInChildren<Transform>();
                for (int j = 0; j < childTransforms.Length; j++) {
                    Transform child = childTransforms[j];
                    child.GetComponent<MeshRenderer>().material.SetFloat("_Degree", currentBarbecueTime / targetBarbecueTime);
                }
                yield return null;
            }
            yield return null;
        }
        
        this.isBeingBarbecued = false;
        indicationUISetController.SwitchIndicationUISetController(false);
        indicationUISetController.HideCurrentIndicationUI();
    }

    private IEnumerator BarbecueStep3() {
        indicationUISetController.UpdateIndex(0);
        indicationUISetController.SwitchIndicationUISetController(true);
        this.isBeingBarbecued = true;
        smokeLargeEffect.gameObject.SetActive(true);
        
        // The loop ends because Update raises time up to, and no further than, the target.
        while (currentBarbecueTime < targetBarbecueTime) {
            for (int i = 0; (ingredientParent.Find(i.ToString()) != null); i++) {
                Transform[] childTransforms = ingredientParent.Find(i.ToString()).GetComponentsInChildren<Transform>();
                for (int j = 0; j < childTransforms.Length; j++) {
                    Transform child = childTransforms[j];
                    child.GetComponent<MeshRenderer>().material.SetFloat("_Degree", currentBarbecueTime / targetBarbecueTime);
                }
                yield return null;
            }
            yield return null;
        }

        this.isBeingBarbecued = false;
        // Heat fades out. The fire flattens over 5 s and the smoke shrinks to nothing over 10 s,
        // and each tween removes itself when done.
        fireEffect.gameObject.AddComponent<LDFWTweenScale>().
            InitAutoDestroyComponent(fireEffect.localScale, new Vector3(3, 3, 0.1f), 5f, 0, true);
        smokeMediumEffect.gameObject.AddComponent<LDFWTweenScale>().
            InitAutoDestroyComponent(smokeMediumEffect.localScale, Vector3.zero, 10f, 0, true);
        smokeLargeEffect.gameObject.AddComponent<LDFWTweenScale>().
            InitAutoDestroyComponent(smokeLargeEffect.localScale, Vector3.zero, 10f, 0, true);
        indicationUISetController.SwitchIndicationUISetController(false);
        indicationUISetController.HideCurrentIndicationUI();
        canIngredientFreeRotate = false;
    }

    //拖动刷子刷烤肉
    private IEnumerator BrushStep() {
        this.isBeingBarbecued = false;
        // The bar and the heating timer stay frozen for the whole brushing phase.
        ProgressBar.Instance.SetSpeed(0);
        condimentParent.GetComponent<LDFWTweenPosition>().Play();
        AudioManager.Play("audio/voice/$/02055", AudioPlayMode.Normal, false, 0.5f);
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);
        yield return new WaitForSeconds(1);

        GameObject brushToolEffect = Instantiate(brushToolEffectPrefab);
        brushToolEffect.transform.parent = condimentBrush;
        brushToolEffect.transform.localPosition = new Vector3(0,0.094f,0);

        // Rotation runs beside this step and can continue after it returns, until 20 strokes are
        // counted and the pointer is up.
        StartCoroutine(BrushStepRandomRotateToothpick());

        // Polled every 0.5 s. Each ingredient mesh adds at most one stroke, since
        // DragCondimentBrush renames it.
        while(brushedCount < 14)
            yield return new WaitForSeconds(0.5f);
        BarbecueStageBrushController barbecueStageBrushController = condimentBrush.GetComponent<BarbecueStageBrushController>();
        // The tool effect is not removed while the player is still holding the brush.
        while (barbecueStageBrushController.IsPointerDown())
            yield return null;
        Destroy(brushToolEffect);
    
        yield return new WaitForSeconds(0.2f);
        condimentParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);
        yield return new WaitForSeconds(0.5f);

        ProgressBar.Instance.SetSpeed(1);
        this.isBeingBarbecued = true;
        // The parent is cleared before Destroy. Destroy takes effect only at the end of the frame,
        // so without this childCount would never drop and the loop would never end. On a replay
        // the plate is still under condimentParent from CondimentStep, so it is detached but not
        // destroyed here.
        while (condimentParent.childCount > 0) {
            Transform child = condimentParent.GetChild(0);
            child.parent = null;
            if (child != condimentPlate) {
                Destroy(child.gameObject);
            }
        }
    }

    //拖动盘子至调料碗，旋转调味碗 粘到肉上并烤制
    private IEnumerator CondimentStep() {
        this.isBeingBarbecued = false;
        ProgressBar.Instance.SetSpeed(0);
        // The plate rides on condimentParent so that it slides in and out with the tween.
        // BrushStep later detaches it without destroying it.
        condimentPlate.parent = condimentParent;
        condimentPlate.localPosition = new Vector3(-0.11f, 0.07f, 0);
        condimentPlate.gameObject.SetActive(true);
        condimentParent.GetComponent<LDFWTweenPosition>().Play();
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);
        
        // The step waits until every condiment item has left the plate, however they are removed.
        while(condimentPlate.childCount > 0) {
            yield return null;
        }
        condimentParent.GetComponent<LDFWTweenPosition>().PlayReverse();
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple, false, -1f);
        yield return new WaitForSeconds(0.5f);

        ProgressBar.Instance.SetSpeed(1);
        this.isBeingBarbecued = true;
    }

    private IEnumerator BrushStepRandomRotateToothpick() {
        int angle = 1;
        BarbecueStageBrushController barbecueStageBrushController = condimentBrush.GetComponent<BarbecueStageBrushController>();
        // When the pointer is down, all skewers turn 180° one way and the next turn goes the other
        // way. Each skewer starts 0.2 s after the previous one. With five skewers the wait is 5 +
        // 1.0 + 0.5 = 6.5 s before the next turn can start.
        while (brushedCount < 20 || barbecueStageBrushController.IsPointerDown()) {
            if(barbecueStageBrushController.IsPointerDown()) {
                for (int i = 0; i < ingredientParent.childCount; i++) {
                    ingredientParent.GetChild(i).GetComponent<BarbecueStageRotateToothpick>().
                        RotateToothpick(180 *angle, 5, i * 0.2f);
                }
                angle *= -1;
                yield return new WaitForSeconds(5 + ingredientParent.childCount * 0.2f + 0.5f);
            }
            else
                yield return null;
        }    
    }

    //按住调料刷并拖动产生粘调料的效果
    public void DragCondimentBrush(Vector2 currentPosition,Vector2 previousPosition) {
        // The brush moves only where the ray meets barbecueCollider, within farClipPlane distance.
        // It sits 0.05 off that point on each axis.
        Ray ray = mainCameraController.mCamera.ScreenPointToRay(new Vector3(currentPosition.x, currentPosition.y, mainCameraController.mCamera.farClipPlane));
        if (barbecueCollider.Raycast(ray, out RaycastHit raycastHitInMesh, mainCameraController.mCamera.farClipPlane)) {
            condimentBrush.position = raycastHitInMesh.point + new Vector3(0.05f, 0.05f, 0.05f);
            // A second, unrestricted raycast tests whether the first object under the pointer is
            // an unbrushed ingredient mesh.
            if (Physics.Raycast(ray, out RaycastHit raycastHit)) {
                if (raycastHit.transform.name == BBQIngredientName) {
                    // The mesh tints from white toward (255, 191, 122)/255 over 1.5 s.
                    LDFWTweenColor tweenColor = raycastHit.transform.gameObject.AddComponent<LDFWTweenColor>();
                    tweenColor.Init(Vector3.one, new Vector3(255 / 255f, 191 / 255f, 122 / 255f), 1.5f, 0, true);
                    // Adding "Brushed" to the name stops later passes over the same mesh from
                    // counting again. Five skewers whose meshes add up to 14 can therefore finish
                    // BrushStep.
                    raycastHit.transform.name += "Brushed";
                    brushedCount += 1;
                }
            }
        }
    }

    public void CheckCanIngredientFreeRotate() {
        // Free rotation is off while any condiment on the plate is being dragged, and on
        // otherwise. Every plate child must have a BarbecueStageCondimentController.
        for (int i = 0; i < condimentPlate.childCount; i++) {
            if (condimentPlate.GetChild(i).GetComponent<BarbecueStageCondimentController>().isDragging) {
                canIngredientFreeRotate = false;
                return;
            }
        }
        canIngredientFreeRotate = true;
    }
}
