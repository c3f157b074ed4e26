/*
 * Shows baking on a set of objects. Start optionally collects the direct children and caches each
 * renderer's starting material color. BakeProgress writes the progress into each material's
 * _Degree float and, if changeColor is set, blends the color from that cached start toward
 * finalColor.
 */
using UnityEngine;

public class ChildrenTextureProgress : MonoBehaviour,IBakeProgress
{
    public GameObject[] children;
    public bool autoFindChildren;
    public Color finalColor;
    public bool changeColor;
    
    private Color[] startColors;
    
    // Start is called before the first frame update
    void Start()
    {
        if (autoFindChildren)
        {
            children = new GameObject[transform.childCount];
            for (int i = 0; i < children.Length; i++)
            {
                children[i] = transform.GetChild(i).gameObject;
            }
        }

        startColors = new Color[children.Length];
        for (int i = 0; i < startColors.Length; i++)
        {
            startColors[i] = children[i].GetComponent<Renderer>().material.color;
        }
    }

    public void BakeProgress(float progress)
    {
        for (int i = 0; i < children.Length; i++)
        {
            GameObject child = children[i];
            child.GetComponent<Renderer>().material.SetFloat("_Degree",progress);
            if(changeColor)
            child.GetComponent<Renderer>().material.color = Color.Lerp(startColors[i], finalColor, progress);
        }
    }
}
