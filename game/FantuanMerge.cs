/*
 * Drives a shader-based merge effect from mouse scrubbing. Each StartMerge call moves to the next
 * stage and resets progress. While the left button is held over the collider and the pointer
 * moves, Update raises progress toward 1 at mergeSpeed per second. "_Degree" receives stage plus
 * progress, so stage 2 at progress 0.4 sets 2.4.
 */
using UnityEngine;

public class FantuanMerge : MonoBehaviour, IIngredientMerger
{
    public int stages = 1;
    public Collider collider;
    public Renderer rend;
    public float mergeSpeed;
    public float Progress
    {
        get
        {
            return currentProgress;
        }
    }

    private Material mat;
    private bool started;
    private Vector3 lastPosition;
    /// <summary>
    /// Starts at -1 so that the first StartMerge call lands on stage 0.
    /// </summary>
    private int currentStage = -1;
    private float currentProgress;
    private void Start()
    {
        if (stages < 1)
        {
            stages = 1;
        }
        mat = rend.material;
    }

    public void StartMerge()
    {
        started = true;
        currentProgress = 0;
        currentStage++;
        mat.SetFloat("_Degree", currentStage + currentProgress);
    }

    private void Update()
    {
        if (!started || currentStage > stages)
        {
            return;
        }

        if (Input.GetMouseButton(0))
        {
            var mousePos = Input.mousePosition;
            if (FFU.DoRaycastFromMouseAll(collider, Mathf.Infinity, Physics.DefaultRaycastLayers) && mousePos != lastPosition)
            {
                currentProgress = Mathf.Clamp(currentProgress + mergeSpeed * Time.deltaTime, 0, 1);
                mat.SetFloat("_Degree", currentStage + currentProgress);
            }
            lastPosition = mousePos;
        }
    }
}
