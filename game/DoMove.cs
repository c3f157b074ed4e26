using UnityEngine;

public class DoMove : MonoBehaviour
{
    public Transform originPos, endPos;
    public Vector3 offset;

    // Start is called before the first frame update
    private void Start()
    {
        // The offset is captured once, in Start. Update then pins endPos to originPos plus that
        // offset, so moving endPos directly is overwritten every frame.
        offset = endPos.position - originPos.position;
    }

    // Update is called once per frame
    private void Update()
    {
        endPos.position = offset + originPos.position;
    }
}
