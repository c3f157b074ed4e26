/*
 * Collects static helpers: mouse raycast tests against a collider or GameObject, a child shuffle,
 * a five-decimal Vector3 string and a ray-plane intersection.
 */
using UnityEngine;

/// <summary>
/// Pointer helpers: rays from Camera.main through the mouse. The "All" tests pass if any hit along
/// the ray is the target, the others only if the first hit is.
/// </summary>
public static class FFU
{
    static Ray MouseRay()
    {
        return Camera.main.ScreenPointToRay(Input.mousePosition);
    }

    public static bool DoRaycastFromMouse(GameObject target, float maxDistance = Mathf.Infinity, int layerMask = Physics.DefaultRaycastLayers)
    {
        RaycastHit hit;
        // Compares with the hit collider's own GameObject, so a hit on a child's collider doesn't
        // count for its parent.
        return Physics.Raycast(MouseRay(), out hit, maxDistance, layerMask) && hit.collider.gameObject == target;
    }

    public static bool DoRaycastFromMouse(Collider target, float maxDistance = Mathf.Infinity, int layerMask = Physics.DefaultRaycastLayers)
    {
        RaycastHit hit;
        return DoRaycastFromMouse(target, out hit, maxDistance, layerMask);
    }

    public static bool DoRaycastFromMouse(Collider target, int layerMask)
    {
        return DoRaycastFromMouse(target, Mathf.Infinity, layerMask);
    }

    public static bool DoRaycastFromMouse(Collider target, out RaycastHit hit, float maxDistance, int layerMask)
    {
        // hit holds the first hit whether or not it is the target.
        return Physics.Raycast(MouseRay(), out hit, maxDistance, layerMask) && hit.collider == target;
    }

    public static bool DoRaycastFromMouseAll(GameObject target, float maxDistance = Mathf.Infinity, int layerMask = Physics.DefaultRaycastLayers)
    {
        // Checks every hit along the ray, so a target behind other colliders still counts; only
        // maxDistance and layerMask limit what is seen.
        foreach (RaycastHit hit in Physics.RaycastAll(MouseRay(), maxDistance, layerMask))
        {
            if (hit.collider.gameObject == target)
            {
                return true;
            }
        }
        return false;
    }

    public static bool DoRaycastFromMouseAll(GameObject target, int layerMask)
    {
        return DoRaycastFromMouseAll(target, Mathf.Infinity, layerMask);
    }

    public static bool DoRaycastFromMouseAll(Collider target, float maxDistance = Mathf.Infinity, int layerMask = Physics.DefaultRaycastLayers)
    {
        foreach (RaycastHit hit in Physics.RaycastAll(MouseRay(), maxDistance, layerMask))
        {
            if (hit.collider == target)
            {
                return true;
            }
        }
        return false;
    }

    public static bool DoRaycastFromMouseAll(Collider target, int layerMask)
    {
        return DoRaycastFromMouseAll(target, Mathf.Infinity, layerMask);
    }

    // Puts the children in a random order.
    public static void Shuffle(Transform parent)
    {
        // Fills positions from the last one down: a random child among the first i moves to slot
        // i-1, and the others shift left. With 3 children, i=3 picks one of 0..2 for the last
        // slot, then i=2 picks one of the remaining two.
        for (int i = parent.childCount; i > 1; i--)
        {
            parent.GetChild(Random.Range(0, i)).SetSiblingIndex(i - 1);
        }
    }

    public static string ToPreciseString(this Vector3 v)
    {
        // Gives five decimals per part, e.g. (1.00000, 0.50000, -2.00000); the decimal separator
        // follows the current culture.
        return "(" + v.x.ToString("F5") + ", " + v.y.ToString("F5") + ", " + v.z.ToString("F5") + ")";
    }

    public static Vector3 WorldPointFromRay(Plane plane, Ray ray, out bool success)
    {
        float distance;
        // On a miss, success is false and the point is Vector3.zero, which is also a valid point,
        // so callers must check success. A plane that is parallel to the ray or lies behind its
        // origin counts as a miss.
        success = plane.Raycast(ray, out distance);
        return success ? ray.GetPoint(distance) : Vector3.zero;
    }
}
