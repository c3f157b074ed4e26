/*
 * Holds two references set in the editor: MovePoint and foodCollider.
 */
using UnityEngine;
using XLua;

[Hotfix]
public class StirFryObjs : MonoBehaviour
{
    public GameObject MovePoint;
    public Transform foodCollider;

    void Start ()
    {

    }

    void Update ()
    {
    }
}
