/*
 * Adds a stretch to the base roll-and-stir. Once cooking has started, a value grows linearly from
 * 0 to 100 over stretchTime seconds and is written each LateUpdate to blend shape 1 of the skinned
 * renderer.
 */
using Talmenix.Uno;
using UnityEngine;
using XLua;
using DraveTia;
using DG.Tweening;

public class YiMianStretch : KuanfenRollAndStir
{
    public float stretchTime;


    float currentStretchTime;
    float currentStretchVal;



    public override void StartCooking()
    {
        base.StartCooking();
    }




	protected override void Update ()
    {
        base.Update();
        if (!started) return;

        if (currentStretchTime < stretchTime) {
            currentStretchTime = Mathf.Min(currentStretchTime + Time.deltaTime, stretchTime);
            // The elapsed time is clamped to stretchTime, so the value stops at 100; for example,
            // stretchTime 2 with 0.5 s elapsed gives 25.
            currentStretchVal = currentStretchTime * 100f / stretchTime;
        }
    }


    void LateUpdate()
    {
        (renderer as SkinnedMeshRenderer).SetBlendShapeWeight(1, currentStretchVal);
    }


}
