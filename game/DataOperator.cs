using UnityEngine;

/// <summary>
/// Has no behaviour yet; both callbacks are empty.
/// </summary>
public class DataOperator : MonoBehaviour
{

    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
}
