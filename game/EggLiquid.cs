/*
 * Pours the egg liquid. The hidden liquid grows from zero to its set scale and fades in over three
 * seconds with a particle effect, and after five seconds the callback runs and the liquid fades
 * out.
 */
using DG.Tweening;
using System;
using UnityEngine;

public class EggLiquid : MonoBehaviour, IstirFryInterface
{
    public GameObject eggLiquid;        //鸡蛋液

    public ParticleSystem effect;

    void Start()
    {
        eggLiquid.SetActive(false);
    }

    void Update()
    {

    }

    public void StartSteps(Action OnComplete)
    {
        eggLiquid.SetActive(true);
        // Taken before zeroing, so the tween grows back to the authored size.
        Vector3 targetScale = eggLiquid.transform.localScale;

        eggLiquid.transform.localScale = Vector3.zero;
        eggLiquid.transform.DOScale(targetScale, 3f);


        eggLiquid.transform.GetComponent<Renderer>().material.SetFloat("_alpha", 0);
        eggLiquid.transform.GetComponent<Renderer>().material.DOFloat(1, "_alpha", 3);
        effect.gameObject.SetActive(true);
        effect.Play();

        DOVirtual.DelayedCall(5, delegate
        {
            OnComplete();
            eggLiquid.transform.GetComponent<Renderer>().material.DOFloat(0, "_alpha", 2);
        });
    }

}
