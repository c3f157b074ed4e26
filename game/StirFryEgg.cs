/*
 * Runs the egg step as one coroutine in two phases. First the breaking helper drops in, the code
 * waits for its OnEggBroken event, and the raw content is tweened to the drop pose. Then, after
 * one second, the fried product and the content slide together over four seconds to their final
 * positions. The product is reparented under the drag-food index's food parent, and its cooking
 * starts if it has an unmovable-ingredient component. Finally completion is reported and this
 * object destroyed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DraveTia;
using UnityEngine;
using XLua;

public class StirFryEgg : MonoBehaviour, IstirFryInterface
{
    public GameObject eggContent;

    [SerializeField] StirFryEggBreaking eggBreaking;
    [SerializeField] Transform eggContentDropPos;
    [SerializeField] GameObject eggProduct;
    [SerializeField] Transform eggProductFinalPos;
    [SerializeField] Transform eggContentFinalPos;

    private Action onComplete;

    public void StartSteps(Action OnComplete)
    {
        onComplete = OnComplete;
        StartCoroutine(StirFryEggCoroutine());
    }


    IEnumerator StirFryEggCoroutine()
    {
        yield return EggBreakingCoroutine();

        yield return EggFryingCoroutine();
    }

    IEnumerator EggBreakingCoroutine()
    {
        var origPos = eggBreaking.transform.position;
        // The helper is lifted half a unit and tweened back to its placed position, so it appears
        // to drop in.
        eggBreaking.transform.position += Vector3.up * 0.5f;
        yield return eggBreaking.transform.DOMove(origPos, 0.5f).WaitForCompletion();

        AudioManager.Play("audio/voice/$/02008", false);
        eggBreaking.StartStep();

        bool eggBroken = false;
        // The handler hides the shell and shows the content; the loop below polls the local flag
        // once per frame until it is set.
        eggBreaking.OnEggBroken += (sender, e) => {
            eggBroken = true;
            eggBreaking.gameObject.SetActive(false);
            eggContent.SetActive(true);
        };

        while(!eggBroken)
            yield return null;

        eggContent.transform.DOMove(eggContentDropPos.position, 0.3f).SetEase(Ease.Linear);
        eggContent.transform.DORotate(eggContentDropPos.eulerAngles, 0.3f).SetEase(Ease.Linear);
        // Move, rotate and scale share the same 0.3 s linear timing, so waiting on the scale tween
        // also waits for the other two.
        yield return eggContent.transform.DOScale(eggContentDropPos.localScale, 0.3f).SetEase(Ease.Linear).WaitForCompletion();
    }


    IEnumerator EggFryingCoroutine()
    {
        yield return new WaitForSeconds(1f);
        eggProduct.SetActive(true);

        var eggProductPos = eggProduct.transform.position;
        var eggPorductPos = eggContent.transform.position;
        SimpleTimer timer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);
        timer.Start(4f);
        while(timer.IsRunning) {
            timer.Update();
            // Both objects lerp from the start positions captured above using the same timer
            // progress, so they arrive together when the four-second timer ends.
            eggProduct.transform.position = Vector3.Lerp(eggProductPos, eggProductFinalPos.position, timer.Progress);
            eggContent.transform.position = Vector3.Lerp(eggPorductPos, eggContentFinalPos.position, timer.Progress);
            yield return null;
        }

        var index = FindObjectOfType<StirFryDragFoodIndex>();
        eggProduct.transform.SetParent(index.foodParent);

        var step = eggProduct.GetComponent<IStirfryUnmovableIngredient>();
        // Cooking is started only when the product carries an unmovable-ingredient component;
        // otherwise the step still completes.
        if (step != null)
            step.StartCooking();

        onComplete();
        Destroy(gameObject);
    }
}
