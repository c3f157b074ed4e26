/*
 * Implements the oil-melting step. StartStep places the step and the oil under foodParent, drops
 * the oil in from one unit above and starts the tour hint. In Update, pressing on the oil starts a
 * drag. Holding the button moves the oil on a plane through the pan and melts it while it moves,
 * and releasing ends the drag.
 */
using DG.Tweening;
using UnityEngine;

public class SteakOil : SteakCookingStep
{
    [SerializeField]    private TourObj tour;
    [SerializeField]    private GameObject oilObj;
    [SerializeField]    private float oilMoveRadius;
    [SerializeField]    private float oilMeltTime;
    [SerializeField]    private OilColor fluidOil;

    private float oilOriginScale;
    private bool isDragging;
    private Vector3 lastOilPosition;
    private Plane dragPlane;
    private float currentOilMeltTime;
    private bool complete;

    public override void StartStep(object controller)
    {
        base.StartStep(controller);
        // Runs after base.StartStep because ctrl is only set there.
        transform.SetParent(ctrl.foodParent, false);
        transform.localPosition = Vector3.zero;
        ParticleSystem par = oilObj.GetComponentInChildren<ParticleSystem>();
        par.gameObject.SetActive(false);
        oilObj.transform.SetParent(ctrl.foodParent);
        oilOriginScale = oilObj.transform.localScale.x;
        oilObj.transform.localPosition += Vector3.up;
        oilObj.transform.DOLocalMove(Vector3.zero, 0.35f)
            .OnComplete(() => { par.gameObject.SetActive(true); });
        fluidOil.transform.SetParent(ctrl.foodParent);
        tour.StartTour();
        // The plane's normal is foodParent's up direction in world space, so dragging follows the
        // pan even if it is tilted.
        dragPlane = new Plane(ctrl.foodParent.TransformDirection(Vector3.up), ctrl.foodParent.position);
    }

    private void Update()
    {
        if (!stepStarted || StepCompleted)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            if (FFU.DoRaycastFromMouse(oilObj))
            {
                isDragging = true;
                lastOilPosition = oilObj.transform.localPosition;
                tour.Suppress();
            }
        }
        else if(Input.GetMouseButton(0))
        {
            if(isDragging)
            {
                tour.Suppress();
                var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                var worldPoint = FFU.WorldPointFromRay(dragPlane, ray, out bool success);
                if(success)
                {
                    var dir = worldPoint - ctrl.foodParent.position;
                    // yaw is the pointer's angle around the pan. sx and sz are the x and z of the
                    // rim point at that angle, so clamping keeps the oil inside radius
                    // oilMoveRadius. For example, with radius 1 and dir (2,0,0), yaw is 0, sx is 1
                    // and sz is 0, giving (1,0,0).
                    var yaw = Mathf.Atan2(dir.z, dir.x);
                    var sx = Mathf.Cos(yaw) * oilMoveRadius;
                    var sz = Mathf.Sin(yaw) * oilMoveRadius;
                    dir.x = Mathf.Clamp(dir.x, Mathf.Min(-sx, sx), Mathf.Max(-sx, sx));
                    dir.z = Mathf.Clamp(dir.z, Mathf.Min(-sz, sz), Mathf.Max(-sz, sz));
                    oilObj.transform.localPosition = dir;
                    // Melting only advances on frames where the oil actually moved.
                    if(dir != lastOilPosition)
                    {
                        currentOilMeltTime += Time.deltaTime;
                        float sca = oilOriginScale - oilOriginScale * Mathf.Clamp01(currentOilMeltTime / oilMeltTime);
                        sca = Mathf.Max(0.3f * oilOriginScale, sca);
                        oilObj.transform.localScale = Vector3.one * sca;
                        fluidOil.SetAlphaInstantly(currentOilMeltTime / oilMeltTime);
                        if(currentOilMeltTime > oilMeltTime)
                        {
                            StepCompleted = true;
                            Destroy(oilObj);
                        }
                    }
                }
			}
            // Updated on every held frame, so the next frame compares against the latest position.
            lastOilPosition = oilObj.transform.localPosition;
        }
        else if(Input.GetMouseButtonUp(0))
        {
            isDragging = false;
        }
    }
}
