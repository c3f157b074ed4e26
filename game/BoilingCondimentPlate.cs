/*
 * Condiment plate used as a boiling step; its base setup is deferred until StartStep has placed it
 * under the controller's dish and set a -0.5 x offset.
 */
using UnityEngine;

public class BoilingCondimentPlate : CondimentPlate, ICommonStep
{
    private bool stepCompleted;

    public bool StepCompleted
    {
        get { return stepCompleted; }
        private set { stepCompleted = value; }
    }

    private BoilingStageController ctrl;

    protected override void Start()
    {
        // base.Start is deliberately not called here, so the plate stays idle until StartStep runs
        // it.
        onComplete = () => { };
    }

    public void StartStep(object controller)
    {
        this.ctrl = (BoilingStageController)controller;
        transform.SetParent(ctrl.dishTrans, false);
        transform.localPosition = Vector3.zero;

        xOffset = -0.5f;

        base.Start();
    }


    protected override void OnAllComplete()
    {
        StepCompleted = true;
    }
}
