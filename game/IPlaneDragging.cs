/*
 * Takes the Transform of the plane that dragging moves along.
 */
using UnityEngine;

public interface IPlaneDragging
{
    void SetDraggingPlane(Transform plane);
}
