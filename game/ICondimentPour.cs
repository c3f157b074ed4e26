/*
 * Takes a point as the position where the condiment pours.
 */
using UnityEngine;

public interface ICondimentPour
{
    void SetPourPosition(Vector3 position);
}
