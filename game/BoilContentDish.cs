/*
 * Slides a dish panel in from the side, runs the first child step it holds, and slides it back out
 * before marking itself complete. The coroutine parents the dish under the controller's dish
 * transform one unit to the right and picks the first child with an ICommonStep. It plays the
 * entry sounds and tweens the dish to the centre. It then polls the child step until that step is
 * complete. If no child has a step, the dish simply slides in and out.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using DraveTia;

public class BoilContentDish : BoilingStepBase
{
    [SerializeField]
    private string soundKey;

    public override void StartStep(object controller)
    {
        base.StartStep(controller);
        StartCoroutine(StartStepCoroutine());
    }

    private IEnumerator StartStepCoroutine()
    {
        //设置到panel下位置，播放动画，移动到指定位置
        transform.SetParent(boilCtrl.dishTrans, false);
        transform.localPosition = new Vector3(1f, 0f, 0f);
        ICommonStep step = null;
        for (int i = 0; i < transform.childCount; i++)
        {
            step = transform.GetChild(i).GetComponent<ICommonStep>();
            if (step != null)
            {
                break;
            }
        }

        AudioManager.Play("audio/sfx/TY00_03");
        AudioManager.Play("audio/voice/$/" + soundKey, false, -1f);
        yield return transform.DOLocalMove(Vector3.zero, 0.5f)
            .WaitForCompletion();

        //开始交互
        if (step != null)
        {
            step.StartStep(controller);
            // The child step is polled once per frame; the dish slides back out only after that
            // step reports completion.
            while (!step.StepCompleted)
            {
                yield return null;
            }
        }

        //播放收回动画，设置完成
        AudioManager.Play("audio/sfx/TY00_06");
        yield return transform.DOLocalMove(new Vector3(1f, 0f, 0f), 0.5f)
            .WaitForCompletion();
        StepCompleted = true;
    }
}
