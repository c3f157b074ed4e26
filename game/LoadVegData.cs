/*
 * Holds an empty component and a serializable pairing of a GameObject with a vegetable name.
 */
using UnityEngine;

public class LoadVegData : MonoBehaviour
{

}

[System.Serializable]
public class VegData
{
    public GameObject id;
    public string vegName;
}
