/*
 * Wraps the pot's stirring: Stir resets progress, starts the tour and hands a completion callback
 * to the BoilingPotStirer on the same object, and Update copies that stirrer's progress each frame
 * while stirring.
 */
using UnityEngine;
using DG.Tweening;
using XLua;
using UnityEngine.Events;
using UnityEngine.Purchasing;
using UnityEngine.UI;

public class BoilingPot : MonoBehaviour
{
    [LabelText("接菜口")]
    [Tooltip("接菜口")]
    public Collider dropCollider;

    [Tooltip("大锅的水")]
    public StirFryWater water;

    [SerializeField]
    private TourObj tour;

    private BoilingPotStirer stirer;

    public float StirProgress { get; private set; }

    [XLua.BlackList]
    void Start ()
    {
        stirer = GetComponent<BoilingPotStirer>();
    }

    [XLua.BlackList]
    public void Stir(Transform trans)
    {
        StirProgress = 0;
        tour.StartTour();
        stirer.Stir(() => {
            // Set to exactly 1 on completion, which is what BoilingPotStir compares against to end
            // its step.
            StirProgress = 1;
            tour.StopTour();
        }, trans);
    }

    [XLua.BlackList]
    void Update ()
    {
        if (stirer.IsStiring)
        {
            StirProgress = stirer.StirProgress;
            if (Input.GetMouseButton(0))
            {
                tour.Suppress();
            }
        }
    }
}
