/*
 * Wires each ingredient to the given bowl and plane at Awake, then starts its operation, so
 * ingredients can be tried without the stage controller.
 */
using UnityEngine;

public class BowlFillingTest : MonoBehaviour
{
    public Bowl bowl;
    public GameObject[] ingregients;
    public Transform plane;

    void Awake()
    {
        foreach (var ingregient in ingregients)
        {
            var dragging = ingregient.GetComponent<IPlaneDragging>();
            if (dragging != null)
            {
                dragging.SetDraggingPlane(plane);
            }

            var filler = ingregient.GetComponent<IBowlFiller>();
            filler.SetBowl(bowl);

            var operation = ingregient.GetComponent<IGeneralOperation>();
            if (operation != null)
                operation.StartOperation();
        }
    }
}
