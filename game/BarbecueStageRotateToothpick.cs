/*
 * Turns this object half a turn about its local z axis when the pointer sweeps sideways across it,
 * but only while the barbecue controller allows free rotation. Pointer enter stores the x position
 * and plays a throttled slide sound; pointer exit compares x positions and starts a tween. Update
 * runs a countdown that clears the rotating flag.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.EventSystems;

public class BarbecueStageRotateToothpick : BaseInputDetector
{
    private Vector2 pointerDownPosition;

    private bool isDragging;

    /// <summary>
    /// Static, so the 0.4 second sound throttle is shared by every instance.
    /// </summary>
    private static float slideEffectSoundDuration = 0.4f;

    private LDFWTweenRotation rotationTweener;

    private float targetRotation;

    private bool isRotating;

    private Vector2 pointerEnterPosition;

    private static float lastSlideEffectSoundPlayTime;

    private float rotatingCountdown;

    protected void Awake()
    {
        base.Awake();

        // UGUI 适配
        gameObject.AddComponent<BoxCollider>();

        var box1 = GetComponent<BoxCollider>();

        // Doubles the collider's width along x and keeps its height and depth.
        box1.size = new Vector3(box1.size.x * 2, box1.size.y, box1.size.z);

        rotationTweener = gameObject.AddComponent<LDFWTweenRotation>();
        SwitchIsRotating(false);
        rotatingCountdown = 0;
    }

    void Update()
    {
        // The countdown, not the tween itself, decides when the rotating flag clears.
        if (rotatingCountdown <= 0)
        {
            if (isRotating)
            {
                SwitchIsRotating(false);
            }
        }
        else
        {
            rotatingCountdown -= Time.deltaTime;
        }
    }

    public override void OnPointerEnter(PointerEventData eventData)
    {
        float currentTime = Time.realtimeSinceStartup;

        if (BarbecueStageSubController.instance.canIngredientFreeRotate)
        {
            if (currentTime - lastSlideEffectSoundPlayTime > slideEffectSoundDuration)
            {
                AudioManager.Play("audio/sfx/CJ09_04", AudioPlayMode.Multiple, false, 0);
                lastSlideEffectSoundPlayTime = currentTime;
            }

            pointerEnterPosition = eventData.position;
        }
    }

    public override void OnPointerExit(PointerEventData eventData)
    {
        if (BarbecueStageSubController.instance.canIngredientFreeRotate)
        {
            Vector2 pointerExitPosition = eventData.position;

            float distance = pointerExitPosition.x - pointerEnterPosition.x;
            // The sweep must be more than 1 unit: entering at x 100 and leaving at 105 gives 5, so
            // it turns +180; leaving at 100.5 does nothing.
            if (distance > 1 && !isRotating)
            {
                targetRotation += 180;
                RotateToothpick(180f, 1f, 0);
            }
            else if (distance < -1 && !isRotating)
            {
                targetRotation -= 180;
                RotateToothpick(-180f, 1f, 0);
            }
        }
    }

    public void RotateToothpick(float zRotation, float time, float delay)
    {
        // A request made during a turn is dropped, not queued.
        if (!isRotating)
        {
            SwitchIsRotating(true);
            rotationTweener.Init(transform.localEulerAngles, transform.localEulerAngles + new Vector3(0, 0, zRotation), time, delay, true);
            // With time 1 and delay 0, the flag clears after about one second.
            rotatingCountdown = time + delay;
        }
    }

    public void SwitchIsRotating(bool state)
    {
        isRotating = state;
    }
}
