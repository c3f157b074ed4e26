using UnityEngine;

/// <summary>
/// A flow that takes the objects the previous flow put out, and hands its own on.
/// </summary>
public interface IFlowIO
{
    GameObject[] Output();

    void Input(GameObject[] data);
}
