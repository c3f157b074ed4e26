/*
 * Runs two timed stirring stages on a bowl, driven by dragging over its collider. StartCooking
 * makes it ready. Stir begins stage one and records start positions and the container rotation.
 * Stir2 begins stage two only after stage one completes. During a stage, each frame with the
 * button held and the pointer moving over the collider adds one frame of time to the stir clock.
 * Releasing past autoPercentage lets the clock run on to the end by itself.
 */
using DG.Tweening;
using UnityEngine;

public class MeltingBowl : MonoBehaviour, IStirfryUnmovableIngredient
{
    public Collider collider;
    public Transform container;

    public GameObject[] thingsToMelt;
    public GameObject[] liquidToRaise;

    public Vector3 hideOffset;
    public Vector3 raiseOffset;

    public Vector3 targetRotation;

    public float stirTime;

    public MeltingBowlLiquidModifier liquidMod;
    public TourObj stirTour;

    public bool IsReady { get; private set; }
    public bool StirComplete { get; private set; }
    public bool Stir2Complete { get; private set; }

    public float autoPercentage = 0.7f;
    bool autoCompleteOn;

    Vector3[] originTTM;
    Vector3[] originLTR;
    Vector3 containerOriginRot;

    float currentStirTime;
    int stirStep;
    bool stirMouseDown;
    Vector3 lastMouse;
    void Start()
    {
        if (collider == null)
        {
            collider = GetComponent<Collider>();
        }
    }

    public void StartCooking()
    {
        IsReady = true;
    }

    public void Stir()
    {
        if (IsReady)
        {
            stirStep = 1;
            currentStirTime = 0;
            stirTour.StartTour();

            // StirProgress adds offsets to these start positions rather than to the current ones,
            // so movement does not build up across frames.
            originTTM = new Vector3[thingsToMelt.Length];
            for ( int i = 0; i < originTTM.Length; i++ )
            {
                originTTM[i] = thingsToMelt[i].transform.localPosition;
            }

            originLTR = new Vector3[liquidToRaise.Length];
            for ( int i = 0; i < originLTR.Length; i++ )
            {
                originLTR[i] = liquidToRaise[i].transform.localPosition;
            }

            containerOriginRot = container.rotation.eulerAngles;
        }
    }

    public void Stir2()
    {
        if (IsReady && StirComplete)
        {
            stirStep = 2;
            currentStirTime = 0;
            stirTour.StartTour();
            // Recapturing the rotation makes stage two turn the container a further targetRotation
            // from where stage one left it.
            containerOriginRot = container.rotation.eulerAngles;
        }
    }

    void Update()
    {
        // stirStep 0 means idle, and 1 and 2 are the two stages. Setting it back to 0 is what
        // stops all input handling here.
        if (stirStep > 0)
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (FFU.DoRaycastFromMouseAll(collider, Mathf.Infinity, Physics.DefaultRaycastLayers))
                {
                    stirMouseDown = true;
                    lastMouse = Input.mousePosition;
                    stirTour.Suppress();
                }
            }
            else if (Input.GetMouseButton(0))
            {
                var mouse = Input.mousePosition;
                if (mouse != lastMouse)
                {
                    // The tour hint is suppressed on any pointer movement during a stage, even off
                    // the bowl, but progress needs a hit on the collider.
                    stirTour.Suppress();
                    if (FFU.DoRaycastFromMouseAll(collider, Mathf.Infinity, Physics.DefaultRaycastLayers))
                    {
                        StirProgress();
                    }
                }
                lastMouse = mouse;
            }
            else if (Input.GetMouseButtonUp(0))
            {
                stirMouseDown = false;
                // With stirTime 4 and autoPercentage 0.7, a release after 3 seconds of stirring
                // (0.75) turns auto completion on, while a release at 2.5 seconds leaves it off.
                if (currentStirTime / stirTime > autoPercentage)
                {
                    autoCompleteOn = true;
                }
            }
            else if (autoCompleteOn)
            {
                StirProgress();
            }
        }
    }

    void StirProgress()
    {
        // Clamping caps percentage at 1, so the offsets and rotation never overshoot their
        // targets.
        currentStirTime = Mathf.Clamp(currentStirTime + Time.deltaTime, 0f, stirTime);
        var percentage = currentStirTime / stirTime;
        if (stirStep == 1)
        {
            for ( int i = 0; i < thingsToMelt.Length; i++ )
            {
                // Stage one is linear. At percentage 0.5 each melting object sits halfway along
                // hideOffset, each liquid piece halfway along raiseOffset, and the container has
                // turned half of targetRotation.
                thingsToMelt[i].transform.localPosition = originTTM[i] + percentage * hideOffset;
            }

            for ( int i = 0; i < liquidToRaise.Length; i++ )
            {
                liquidToRaise[i].transform.localPosition = originLTR[i] + percentage * raiseOffset;
            }

            container.rotation = Quaternion.Euler(containerOriginRot + percentage * targetRotation);

            if (percentage >= 1)
            {
                StirComplete = true;
            }
        }
        else if (stirStep == 2)
        {
            liquidMod.Stir(percentage);

            if (percentage >= 1)
            {
                Stir2Complete = true;
            }

            // OutSine front-loads the turn. At half the stir time the container has rotated about
            // 0.71 of targetRotation, while the liquid swirl above gets the raw 0.5.
            var easedPercentage = DOVirtual.EasedValue(0, 1, percentage, Ease.OutSine);
            container.rotation = Quaternion.Euler(containerOriginRot + easedPercentage * targetRotation);
        }

        // Finishing either stage returns to idle and turns off auto completion and the tour. The
        // completion flags set above stay true.
        if (percentage >= 1)
        {
            autoCompleteOn = false;
            stirStep = 0;
            stirTour.StopTour();
        }
    }
}
