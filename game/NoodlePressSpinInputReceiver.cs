/*
 * Forwards spin and pointer input from SpinInputReceiver to the assigned NoodlePressSubController
 * and drops the spin angles. Awake, Start and Update only call the base versions. mainController
 * must be set before input arrives.
 */
using UnityEngine;

public class NoodlePressSpinInputReceiver : SpinInputReceiver
{
    public NoodlePressSubController mainController;

    protected void Awake()
    {
        base.Awake();
    }

    protected void Start()
    {
        base.Start();
    }

    protected void Update()
    {
        base.Update();
    }

    public override void OnSpinInputReceived(float lastSpinAngle, float accumulatedSpinAngle)
    {
        mainController.OnSpinInputReceived();
    }

    public override void OnPointerInputReceived(bool isDown)
    {
        mainController.OnPointerInputReceived(isDown);
    }
}
