/*
 * Runs an optional pan tutorial before handing control back. It sets pan movement from enableDrag
 * and waits a frame. If dragging is allowed, it shows at most one tour per run: the move tour the
 * first time, then the shake tour the next time, each remembered in PlayerPrefs. It then calls the
 * callback and destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;
using DG.Tweening;

public class DragPanEnabler : MonoBehaviour, IstirFryInterface
{
    public bool enableDrag;
    public StirFryShakeTour shakeTour;
    private Action complete;
    private bool tourComplete;

    private const string STF_TOUR_0 = "STF_TOUR_0";
    private const string STF_TOUR_1 = "STF_TOUR_1";

    public void StartSteps(Action OnComplete)
    {
        complete = OnComplete;
        StartCoroutine(StepsCouroutine());
    }

    IEnumerator StepsCouroutine()
    {
        StirFryController sfc = FindObjectOfType<StirFryController>();
        sfc.moveDisabled = !enableDrag;

        yield return null;
        if(enableDrag)
        {
            if(PlayerPrefs.GetInt(STF_TOUR_0)==0)
            {
                // The flag is saved before the tour shows, so the tour counts as seen even if it
                // is left unfinished.
                PlayerPrefs.SetInt(STF_TOUR_0, 1);
                StirFryController sfc1 = FindObjectOfType<StirFryController>();
                sfc1.ShowTour();
                GNotify.GAME.Watch("stf_pan_move", TourComplete, true); //移动锅
                while (!tourComplete)
                    yield return null;
            }
            else if (PlayerPrefs.GetInt(STF_TOUR_1) == 0)
            {
                PlayerPrefs.SetInt(STF_TOUR_1, 1);
                shakeTour.gameObject.SetActive(true);
                shakeTour.StartSteps(TourComplete);
                while (!tourComplete)
                    yield return null;
            }
        }
        complete();
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        // Removes the notification handler registered for the move tour.
        GNotify.GAME.Unwatch("stf_pan_move", TourComplete);       //移动锅
    }

    private void TourComplete()
    {
        tourComplete = true;
    }
}
