/*
 * Takes a collider as the place where a dragged condiment pours.
 */
using UnityEngine;

public interface ICondimentDrag
{
    void SetPourPosition(Collider collider);
}
