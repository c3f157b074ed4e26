/*
 * Runs a multi-stage cooking sequence as one coroutine. Execute looks up two named cameras,
 * initializes the sibling placement and roller components with this flow, and starts the
 * coroutine. The coroutine polls those components until each stage reports progress. It then has
 * the player drag each roll onto the final plate, switches camera, and has the player pour a
 * condiment onto the product. Finally it blends the product's texture, plays effects and sets
 * Done.
 */
using DG.Tweening;
using DraveTia;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DoughSuanNiBaiRou : MonoBehaviour, IFlow
{
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    bool done;
    public Transform dragPlane;
    public Collider dropArea;
    public DoughIngredientContainer finalPlate;
    public GameObject product;
    Transform anchor;
    [HideInInspector]
    public SuanNiIngredientPlacement ingPlacement;
    [HideInInspector]
    public DoughMeatRoller meatRoller;
    [SerializeField]
    ParticleSystem completeFx;
    [SerializeField]
    DoughIngredientContainer condimentBowl;
    Camera cam0, cam1;
    int targetCount;
    int currentIndex;
    bool rollAdded;
    /// <summary>
    /// Done is set true only as the coroutine's last step; CleanUp does nothing.
    /// </summary>
    public bool Done { get => done; private set => done = value; }
    public string Name => "DoughSuanNiBaiRou";
    public void Execute()
    {
        cam0 = GKitchen.Instance.GetCamera("面团0");
        cam1 = GKitchen.Instance.GetCamera("面团1");
        CameraUtil.SetCamera(Camera.main, cam0);

        anchor = transform.GetChild(0);
        ingPlacement = GetComponent<SuanNiIngredientPlacement>();
        meatRoller = GetComponent<DoughMeatRoller>();
        ingPlacement.Init(this);
        meatRoller.Init(this);

        // One roll is served per child of roupian; with no children the serving loop is skipped
        // entirely.
        targetCount = ingPlacement.roupian.transform.childCount;
        StartCoroutine(ExecuteCoroutine());
    }
    IEnumerator ExecuteCoroutine()
    {
        yield return ingPlacement.Step0();
        // Polls every frame until the placement component's step reaches 1 before starting Step1.
        while (ingPlacement.CurrentStep < 1)
        {
            yield return null;
        }
        yield return ingPlacement.Step1();
        while (!ingPlacement.PlacementComplete)
        {
            yield return null;
        }

        // 卷饼所有步骤
        yield return ingPlacement.HidePlates();
        meatRoller.Step(DoughMeatRoller.STEP_SPAWN_BEGIN_ROLL);
        while (!meatRoller.RollComplete)
        {
            yield return null;
        }
        yield return new WaitForSeconds(1.5f);

        // The end of each pass moves the plate out, so the next pass moves it back in before
        // offering the next roll.
        while (currentIndex < targetCount)
        {
            // 骰饼上菜
            if (finalPlate.IsOut)
            {
                finalPlate.MoveIn();
            }

            var roll = meatRoller.CurrentRoll;
            PrepareRollDrag(roll);
            // Cleared before waiting so that only a drop made after this roll's drag setup
            // releases the loop.
            rollAdded = false;
            while (!rollAdded)
            {
                yield return null;
            }

            rollAdded = false;
            // Incremented only after the drop, so RollOnDrop uses the pre-increment index: the
            // first roll goes under plate child 0. The plate needs at least targetCount children.
            currentIndex += 1;
            yield return new WaitForSeconds(0.5f);
            finalPlate.MoveOut();
            yield return new WaitForSeconds(1f);
        }
        // 转换镜头
        CameraUtil.MoveCameraTween(Camera.main, cam1, 1f);
        // The product slides to its parent's origin while the camera tweens, both over one second.
        product.transform.DOLocalMove(Vector3.zero, 1);
        yield return new WaitForSeconds(1);

        // 撒料面
        condimentBowl.MoveIn();
        yield return new WaitForSeconds(0.5f);
        var idda = condimentBowl.GetComponent<IngredientDragDropArea>();
        idda.Draggable = true;
        idda.SetDraggingPlane(dragPlane);
        idda.targetRegion = product.GetComponent<Collider>();
        // Ends when the bowl's Draggable turns false, as SuanNiCondiment's drop handler does for
        // its own object.
        while (idda.Draggable)
        {
            yield return null;
        }
        yield return new WaitForSeconds(0.5f);
        var tc = product.GetComponent<DoughTextureChanging>();
        float stepC = 0f;
        // Ramps the texture value over about one second of frame time. The clamp caps an overshoot
        // such as 0.98 + 0.05 = 1.03 at 1.
        while (stepC < 1)
        {
            stepC += Time.deltaTime;
            tc.SetValue(Mathf.Clamp01(stepC / 1f));
            yield return null;
        }
        yield return new WaitForSeconds(0.2f);

        condimentBowl.transform.DOMove(condimentBowl.transform.position + Vector3.up, 0.5f);
        yield return new WaitForSeconds(0.8f);
        completeFx.Play(true);
        AudioManager.Play("audio/sfx/TY00_02");
        yield return new WaitForSeconds(0.7f);
        Done = true;
    }
    /// <summary>
    /// Unsubscribes first, so a roll counts once. It kills tweens so none moves the roll after it
    /// snaps to the plate slot.
    /// </summary>
    void RollOnDrop(object sender, EventArgs e)
    {
        var idda = sender as IngredientDragDropArea;
        idda.OnDrop -= RollOnDrop;
        idda.Draggable = false;
        idda.transform.DOKill();
        // With false, local values are kept relative to the new parent, so zeroing localPosition
        // centers the roll in its slot.
        idda.transform.SetParent(finalPlate.transform.GetChild(currentIndex), false);
        idda.transform.localPosition = Vector3.zero;
        rollAdded = true;
    }

    void PrepareRollDrag(GameObject roll)
    {
        var idda = roll.GetComponent<IngredientDragDropArea>();
        idda.SetDraggingPlane(dragPlane);
        idda.targetRegion = finalPlate.GetComponent<Collider>();
        idda.Draggable = true;
        // RollOnDrop sets the roll's slot and releases the waiting loop.
        idda.OnDrop += RollOnDrop;
    }
    public void CleanUp()
    {

    }
}
