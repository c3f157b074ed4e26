/*
 * Component holding a public progress value that starts at zero.
 */
using UnityEngine;

public class PlayCookies : MonoBehaviour
{
    public float progress = 0;

    void Start()
    {


    }
    void Update()
    {


    }

}
