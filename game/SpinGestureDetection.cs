using System;
using UnityEngine;
using UnityEngine.EventSystems;
using DraveTia;
using DG.Tweening;

/// <summary>
/// Turns this object around one axis by following a circular drag of the mouse or finger around the
/// pivot's screen position.
/// </summary>
public class SpinGestureDetection : MonoBehaviour
{
    public enum Axis
    {
        X,
        Y,
        Z
    }

    public Axis rotationAxis = Axis.Z;
    public Transform pivot;
    public Collider targetCollider;
    public float radius;
    public bool gestureClockwise;
    public bool doLocalRotation;
    public float rotationMultiplier = 1; // This can be useful to get a nice gesture feeling
    /// <summary>
    /// Positive or negative sets the direction of the cap, and 0 means there is no cap.
    /// </summary>
    public float maxRotation;// the max degree, between 0 and 360
    public bool doSpinScale;


    private bool fingerDown;
    private Vector2 centerPosition; // Center position of the gizmo in screen space, scaled for different resolutions
    private float radiusInScreenSpace; // The gizmo radius in screen space, scaled for different resolutions
    private float angle; // Current angle
    private float initZ; // Initial angle
    private float lastAngle; // Last angle

    private Vector3 originScale;
    private float rotation; //rotation value;
    private bool isEnabled = false;

    Tween scaleTween;

    public event EventHandler PointerDown;
    public event EventHandler PointerUp;
    public event EventHandler<SpinEventArgs> Rotates;

    public float Rotation { get { return rotation; } }

    public void ResetRotation()
    {
        rotation = 0;
    }

    void Awake()
    {
        originScale = transform.localScale;
        // Check if there is a pivot object
        if (pivot == null)
        {
            pivot = this.transform;
        }

        // Small fractions of a degrees makes the gestures feels weird, so we make sure we always have at least a value of 1;
        if (rotationMultiplier == 0)
            rotationMultiplier = 1;

        if (targetCollider == null)
        {
            targetCollider = GetComponent<Collider>();
        }
    }

    void OnDisable()
    {
        // Releasing here means a disable in the middle of a drag doesn't leave the object scaled
        // up or the finger marked down.
        OnPointerUp(null);
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        fingerDown = true;
        centerPosition = Camera.main.WorldToScreenPoint(pivot.position);

        // A little hack to determine the screen size of the pivot
        Vector2 g = Camera.main.WorldToScreenPoint(pivot.position + new Vector3(radius, 0, 0));
        // Only the x difference is used, so the radius is measured along the screen's horizontal
        // axis. With a side view the screen radius can be smaller or zero.
        radiusInScreenSpace = (g - centerPosition).x;

        Vector2 f = centerPosition - new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        angle = Mathf.Atan2(f.y, f.x) * Mathf.Rad2Deg;

        lastAngle = angle;
        initZ = CurrentAxisAngle();

        if (doSpinScale)
        {
            // The scale-up is skipped once the capped rotation has already reached its limit.
            if (maxRotation == 0 || (maxRotation != 0 && rotation != maxRotation))
            {
                if (scaleTween != null)
                    scaleTween.Kill();
                scaleTween = transform.DOScale(originScale + Vector3.one * 0.2f, 0.25f);
            }
        }

        if (PointerDown != null)
        {
            PointerDown(this, new EventArgs());
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        fingerDown = false;

        if (scaleTween != null)
            scaleTween.Kill();
        scaleTween = transform.DOScale(originScale, 0.25f);

        if (PointerUp != null)
        {
            PointerUp(this, new EventArgs());
        }
    }

    void Update()
    {
        // The lines below makes this compatible with mouse/keyboard on a computer
        if (Input.GetMouseButton(0))
        {
            if (Input.GetMouseButtonDown(0))
            {
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (Physics.Raycast(ray, out hit, 10) && hit.transform == targetCollider.transform)
                {
                    OnPointerDown(null);
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            if (fingerDown)
            {
                OnPointerUp(null);
            }
        }

        if (!fingerDown)
            return;

        Vector2 f = centerPosition - new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // Inside 20% of the radius the angle changes sharply with small moves, so the gesture
        // starts again from here instead.
        if (f.magnitude < radiusInScreenSpace * 0.2f)
        {
            // Resets the angle when the finger moves too close to the pivot of the gizmo so you can't go further in the current rotation direction without lifting the finger and starting a new gesture
            angle = Mathf.Atan2(f.y, f.x) * Mathf.Rad2Deg;
            initZ = CurrentAxisAngle();
            return;
        }

        float a = Mathf.Atan2(f.y, f.x) * Mathf.Rad2Deg;
        float b = a;
        // Atan2 jumps between -180 and 180. For example, going from 170 to -175 gives -345, which
        // becomes 15 after adding 360.
        if (b - lastAngle < -300f)
        {
            b += 360f;
        }
        else if (b - lastAngle > 300f)
        {
            b -= 360f;
        }
        // Only movement in the chosen direction adds to rotation. Movement the other way goes to
        // the else branch below.
        if ((b - lastAngle > 0 && gestureClockwise) || (b - lastAngle < 0f && !gestureClockwise))
        {
            rotation += b - lastAngle;
            if (maxRotation > 0 && rotation > maxRotation)
            {
                // After the cap is passed, rotation is held at the cap and the object is snapped
                // to it.
                rotation = Mathf.Clamp(rotation, 0, maxRotation);
                ApplyRotation(maxRotation);
            }
            else if (maxRotation < 0 && rotation < maxRotation)
            {
                rotation = Mathf.Clamp(rotation, maxRotation, 0);
                ApplyRotation(maxRotation);
            }
            else
            {
                float num = a - angle;
                // The object follows the total angle swept since the gesture started, scaled. For
                // example, initZ 30, a sweep of 20 and multiplier 2 give 70.
                float finalAngle = initZ + num * rotationMultiplier;
                ApplyRotation(finalAngle);

                if (Rotates != null)
                {
                    Rotates(this, new SpinEventArgs(b - lastAngle));
                }
            }
        }
        else
        {
            if (a - lastAngle != 0)
            {
                // Moving backwards re-anchors the gesture at the current angle, so the next
                // forward move doesn't jump back.
                angle = a;
                initZ = CurrentAxisAngle();
                if (Rotates != null)
                {
                    Rotates(this, new SpinEventArgs(b - lastAngle));
                }
            }
        }
        lastAngle = a;

        // Reaching the cap exactly ends the gesture, so no further turning is possible until the
        // next press.
        if (maxRotation != 0 && rotation == maxRotation)
        {
            OnPointerUp(null);
        }
    }

    private void ApplyRotation(float finalAngle)
    {
        // Only the chosen axis is replaced, and the other two keep their current Euler values.
        Vector3 currentRotation = doLocalRotation ? transform.localRotation.eulerAngles : transform.rotation.eulerAngles;

        Quaternion quaternion;
        // Apply the same rotation to the right axis
        switch (rotationAxis)
        {
            case Axis.X:
                quaternion = Quaternion.Euler(finalAngle, currentRotation.y, currentRotation.z);
                break;
            case Axis.Y:
                quaternion = Quaternion.Euler(currentRotation.x, finalAngle, currentRotation.z);
                break;
            case Axis.Z:
            default:
                quaternion = Quaternion.Euler(currentRotation.x, currentRotation.y, finalAngle);
                break;
        }
        if (doLocalRotation)
            transform.localRotation = quaternion;
        else
            transform.rotation = quaternion;
    }

    private float CurrentAxisAngle()
    {
        Vector3 e = doLocalRotation ? transform.localRotation.eulerAngles : transform.rotation.eulerAngles;
        switch (rotationAxis)
        {
            case Axis.X:
                return e.x;
            case Axis.Y:
                return e.y;
            default:
                return e.z;
        }
    }
}

public class SpinEventArgs : EventArgs
{
    public float angle;
    public SpinEventArgs(float angle)
    {
        this.angle = angle;
    }
}
