/*
 * Toggles the pour effects held under the first child: turning on shows its first child, then
 * after 0.7 seconds its second; turning off hides both at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DraveTia;

public class NiuNaiCondimentTween : CondimentTween
{
    protected override IEnumerator SwitchPourParticle(bool state)
    {
        if (state)
        {
            this.transform.GetChild(0).GetChild(0).gameObject.SetActive(true); // 顶液特效
            yield return new WaitForSeconds(0.7f);
            this.transform.GetChild(0).GetChild(1).gameObject.SetActive(true); // 冰块掉落
        }
        else
        {
            this.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
    }
}
