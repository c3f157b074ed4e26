/*
 * Writes one float shader property to every listed renderer's material.
 */
using UnityEngine;

public class DoughTextureChanging : MonoBehaviour
{
    public Renderer[] rends;
    public bool sharedMaterial;
    public string propertyName;
    void Start()
    {

    }
    public void SetValue(float val)
    {
        foreach (var rend in rends)
        {
            // The shared material affects every renderer using it; .material edits a per-renderer
            // instance.
            if (sharedMaterial)
                rend.sharedMaterial.SetFloat(propertyName, val);
            else
                rend.material.SetFloat(propertyName, val);
        }
    }
}
