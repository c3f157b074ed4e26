using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Puts a camera on a reference camera's pose and field of view, at once or over time.
/// </summary>
public static class CameraUtil
{
    public static void SetCamera(Camera camera, Camera reference)
    {
        camera.transform.position = reference.transform.position;
        camera.transform.rotation = reference.transform.rotation;
        camera.fieldOfView = reference.fieldOfView;
    }

    // unscaled: the move ignores Time.timeScale.
    public static Tween MoveCameraTween(Camera camera, Camera reference, float duration, bool unscaled = false)
    {
        Transform t = camera.transform;
        Sequence sequence = DOTween.Sequence();
        sequence.Join(t.DOMove(reference.transform.position, duration));
        sequence.Join(t.DORotateQuaternion(reference.transform.rotation, duration));
        sequence.Join(DOTween.To(() => camera.fieldOfView, v => camera.fieldOfView = v, reference.fieldOfView, duration));
        return sequence.SetUpdate(unscaled);
    }

    public static IEnumerator MoveCameraYield(Camera camera, Camera reference, float duration, bool unscaled = false)
    {
        yield return MoveCameraTween(camera, reference, duration, unscaled).WaitForCompletion();
    }
}
