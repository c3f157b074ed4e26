/*
 * Turns the transform about one chosen axis to an angle set by progress, between minRot and
 * maxRot, and keeps the other two Euler angles unchanged.
 */
using UnityEngine;

public class FreezerIndicator : MonoBehaviour
{
    public enum Axis
    {
        X,
        Y,
        Z
    }

    [SerializeField] private Axis axis;
    [SerializeField] private float minRot;
    [SerializeField] private float maxRot;

    public void SetProgress(float progress)
    {
        // Lerp clamps progress to 0..1. With minRot 0, maxRot 180 and progress 0.25, the angle is
        // 45.
        var tRot = Mathf.Lerp(minRot, maxRot, progress);
        var tTargetEulerAngle = new Vector3();
        if (axis == Axis.X)
            tTargetEulerAngle = new Vector3(tRot, transform.eulerAngles.y, transform.eulerAngles.z);
        else if (axis == Axis.Y)
            tTargetEulerAngle = new Vector3(transform.eulerAngles.x, tRot, transform.eulerAngles.z);
        else if (axis == Axis.Z)
            tTargetEulerAngle = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, tRot);
        transform.eulerAngles = tTargetEulerAngle;
    }
}
