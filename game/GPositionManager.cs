/*
 * Returns the world position of the move point picked by StaticManager.flyId, ignoring veg and
 * setting flyPos to 0.
 */
using UnityEngine;

public class GPositionManager : KSingleton<GPositionManager>
{
    public GameObject[] _movePos;
    public Vector3 MoveRelevantPos(string veg, out int flyPos)
    {
        flyPos = 0;
        return _movePos[StaticManager.flyId].transform.position; ;
    }
}
