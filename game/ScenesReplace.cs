using UnityEngine;

public class ScenesReplace : MonoBehaviour
{
    public static ScenesReplace instance;

    // Start is called before the first frame update
    private void Start()
    {
        // The first instance survives scene loads. A copy arriving with the next scene destroys
        // itself in its own Start.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            DestroyImmediate(gameObject);
        }
    }

    // Update is called once per frame
    private void Update()
    {
    }
}
