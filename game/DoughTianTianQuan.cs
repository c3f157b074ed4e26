/*
 * Runs a two-stage dough step: first the player drags each item from the ingredient plate into the
 * bowl and then onto the product plate, and afterwards shakes sugar over the product with the
 * sugar bottle. Execute must be called first, since it sets the anchor and the target count and
 * wires the drag areas before starting the coroutine chain. The coroutines wait on flags that the
 * drop handlers set, and Update reads one of those flags. Done turns true only after both stages
 * finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DoughTianTianQuan : MonoBehaviour, IFlow
{
    public Transform dragPlane;

    public DoughIngredientContainer ingredientPlate;

    public DoughIngredientContainer productPlate;

    public DoughIngredientContainer bowl;

    public Transform bowlDounutPosition;

    public Transform productDecoPosition;

    public DounutSugarBottle sugarBottle;

    public ParticleSystem completeFx;

    private Transform anchor;

    /// <summary>
    /// Number of items already placed on the product plate, which is also passed to
    /// PlaceToProductPlate as the slot index.
    /// </summary>
    private int currentIndex;

    /// <summary>
    /// Taken from the count of drag areas under the ingredient plate; if it is zero, the dip loop
    /// is skipped entirely.
    /// </summary>
    private int targetCount;

    /// <summary>
    /// Set by Dounut_OnDrop and polled by DipCoroutine, then reset at the start of each round.
    /// </summary>
    private bool dounutInPlace;

    private bool dounutInProductPlace;

    private DoughDounut currentDounut;

    public bool Done
    {
        get;
        private set;
    }

    public string Name
    {
        get
        {
            return "DoughTianTianQuan";
        }
    }

    public void Execute()
    {
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("面团0"));
        // The first child marks where the product plate returns at the very end of DecoCoroutine.
        this.anchor = base.transform.GetChild(0);
        IngredientDragDropArea[] componentsInChildren = this.ingredientPlate.GetComponentsInChildren<IngredientDragDropArea>();
        this.targetCount = componentsInChildren.Length;
        foreach (IngredientDragDropArea ingredientDragDropArea in componentsInChildren)
        {
            ingredientDragDropArea.SetDraggingPlane(this.dragPlane);
            // Every drag area targets the bowl's collider, so a drop counts as being inside the
            // bowl.
            ingredientDragDropArea.targetRegion = this.bowl.GetComponent<Collider>();
        }
        base.StartCoroutine(this.ExecuteCoroutine());
    }

    private IEnumerator ExecuteCoroutine()
    {
        yield return this.DipCoroutine();
        yield return this.DecoCoroutine();
        this.Done = true;
    }

    private IEnumerator DipCoroutine()
    {
        this.bowl.MoveIn();
        this.ingredientPlate.MoveIn();
        yield return new WaitForSeconds(0.5f);
        while (this.currentIndex < this.targetCount)
        {
            this.currentDounut = null;
            this.dounutInPlace = false;
            this.dounutInProductPlace = false;
            // Fetched again each round, so only items still under the ingredient plate become
            // draggable.
            DoughDounut[] dounuts = this.ingredientPlate.GetComponentsInChildren<DoughDounut>();
            foreach (DoughDounut dounut in dounuts)
            {
                dounut.Draggable = true;
                dounut.OnDrop += new EventHandler(this.Dounut_OnDrop);
            }
            // Waits one frame at a time until a drop on the bowl sets the flag and currentDounut.
            while (!this.dounutInPlace)
            {
                yield return null;
            }
            // All items are locked again so nothing else can be moved during the dip animation.
            foreach (DoughDounut dounut in dounuts)
            {
                dounut.Draggable = false;
            }
            yield return this.currentDounut.MoveToDipPositionYield(this.bowlDounutPosition);
            yield return new WaitForSeconds(0.2f);
            yield return this.currentDounut.DoDipActionYield();
            yield return new WaitForSeconds(0.2f);
            // The product plate comes in only once, the first time it is still out.
            if (this.productPlate.IsOut)
            {
                this.productPlate.MoveIn();
                yield return new WaitForSeconds(0.5f);
            }
            this.currentDounut.Draggable = true;
            // The dipped item is now aimed at the product plate and gets a second, separate drop
            // handler.
            this.currentDounut.targetRegion = this.productPlate.GetComponent<Collider>();
            this.currentDounut.OnDrop += new EventHandler(this.Dounut_OnProductDrop);
            while (!this.dounutInProductPlace)
            {
                yield return null;
            }
            this.currentDounut.Draggable = false;
            this.currentDounut.PlaceToProductPlate(this.productPlate.transform, this.currentIndex);
            this.currentIndex++;
        }
        yield return new WaitForSeconds(0.5f);
    }

    private IEnumerator DecoCoroutine()
    {
        CameraUtil.MoveCameraTween(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("面团1"), 1f, true);
        this.ingredientPlate.MoveOut();
        this.bowl.MoveOut();
        yield return new WaitForSeconds(0.5f);
        this.sugarBottle.GetComponent<DoughIngredientContainer>().MoveIn();
        this.productPlate.transform.DOScale(this.productDecoPosition.localScale, 0.5f);
        yield return this.productPlate.transform.DOMove(this.productDecoPosition.position, 0.5f, false).WaitForCompletion();
        this.sugarBottle.SetDraggingPlane(this.dragPlane);
        this.sugarBottle.Draggable = true;
        // The pour has to end with the bottle released and with at least 60% of the particle
        // capacity spawned.
        while (this.sugarBottle.IsDragging || !this.sugarBottle.HaveEnoughSugarParticles)
        {
            yield return null;
        }
        this.sugarBottle.Draggable = false;
        yield return new WaitForSeconds(1.2f);
        this.sugarBottle.GetComponent<DoughIngredientContainer>().MoveOut();
        yield return new WaitForSeconds(0.5f);
        CameraUtil.MoveCameraTween(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("面团0"), 1f, true);
        // The plate is moved back to the anchor position that Execute captured.
        yield return this.productPlate.transform.DOMove(this.anchor.position, 0.5f, false).WaitForCompletion();
        this.completeFx.Play(true);
        DraveTia.AudioManager.Play("audio/sfx/TY00_02", DraveTia.AudioPlayMode.Multiple, false, -1f);
    }

    private void Dounut_OnDrop(object sender, EventArgs e)
    {
        this.dounutInPlace = true;
        // The sender is taken as the dropped item; the handler is detached only from that item.
        this.currentDounut = (sender as DoughDounut);
        this.currentDounut.OnDrop -= new EventHandler(this.Dounut_OnDrop);
    }

    private void Dounut_OnProductDrop(object sender, EventArgs e)
    {
        this.dounutInProductPlace = true;
        DoughDounut doughDounut = sender as DoughDounut;
        doughDounut.OnDrop -= new EventHandler(this.Dounut_OnProductDrop);
    }

    private void Update()
    {
        // While no item is in the bowl yet, a click that hits the bowl shakes the ingredient plate
        // along the forward axis.
        if (!this.dounutInPlace && Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(this.bowl.gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
            this.ingredientPlate.Shake(Vector3.forward);
        }
    }

    public void CleanUp()
    {
        UnityEngine.Object.Destroy(base.gameObject);
    }
}
