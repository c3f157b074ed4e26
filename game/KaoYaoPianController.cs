/*
 * Adds a BoxCollider to this object at start, then logs the MeshRenderer's bounds size on every
 * frame.
 */
using UnityEngine;
using XLua;

/// <summary>
/// 烤药片的设置
/// </summary>
public class KaoYaoPianController : MonoBehaviour
{
    void Start()
    {
        
        transform.gameObject.AddComponent<BoxCollider>();
        
    }

    void Update()
    {
        // Renderer bounds are world-space, so the logged sizes include scale and rotation.
        float x = transform.GetComponent<MeshRenderer>().bounds.size.x;
        float y = transform.GetComponent<MeshRenderer>().bounds.size.y;
        float z = transform.GetComponent<MeshRenderer>().bounds.size.z;
        Debug.Log("x=" + x);
        Debug.Log("y=" + y);
        Debug.Log("z=" + z);
    }
    
}
