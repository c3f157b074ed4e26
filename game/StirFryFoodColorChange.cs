/*
 * Ramps the material's "_Degree" float from 0 towards 1 over a per-object time, then stops writing
 * it.
 */
using UnityEngine;
using XLua;
using DG.Tweening;

[Hotfix]
public class StirFryFoodColorChange : MonoBehaviour
{
    public const float TOTAL_TIME = 9f, CHANGE_DIFF = 1f;

    Renderer rend;
    Material mat;
    float targetTime;
    float time;

    void Start ()
    {
        rend = this.GetComponent<Renderer>();
        
        mat = rend.material;
        // The range is 8 to 10 seconds; for example, a roll of 0.4 gives 9.4.
        targetTime = TOTAL_TIME + Random.Range(-CHANGE_DIFF, CHANGE_DIFF);
    }

    void Update ()
    {
        if (time < targetTime)
        {
            mat.SetFloat("_Degree", Mathf.Clamp01(time / targetTime));
            time += Time.deltaTime;
        }
    }
}
