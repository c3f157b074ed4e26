/*
 * Runs the step as a coroutine over the dounuts array in order. For each entry, the player presses
 * on the bowl and finishes a slide that msd accepts. The bowl then pours while the entry rises to
 * localFillPosition, and the loop waits for the pour to end. After the last entry the bowl lifts
 * and StepCompleted turns true.
 */
using Talmenix.Uno;
using DraveTia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class TianTianQuanMoldFilling : MonoBehaviour, ICommonStep
{
    public bool StepCompleted { get; private set; }

    [SerializeField]
    float localFillPosition;
    [SerializeField]
    GameObject[] dounuts;
    [SerializeField]
    GameObject fillingBowl;
    [SerializeField]
    ParticleSystem pourFx;
    [SerializeField]
    TourObj tourObj;


    int dounutIndex;
    Vector3 fillingBowlOffset;

    MouseSlideDetector msd = new MouseSlideDetector();

    public void StartStep(object controller)
    {
        // The offset is measured from the first entry, so the bowl keeps the same relative
        // position over each later one. dounuts needs at least one element.
        fillingBowlOffset = fillingBowl.transform.position - dounuts[0].transform.position;
        Debug.Log(fillingBowlOffset.ToPreciseString());
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("面团0"));
        StartCoroutine(MoldFillingCoroutine());
    }

    IEnumerator MoldFillingCoroutine()
    {
        var dir = new Vector3(-1, -1).normalized;
        tourObj.StartTour();
        while (dounutIndex < dounuts.Length)
        {
            if (dounutIndex > 0)
            {
                yield return fillingBowl.transform.DOMove(dounuts[dounutIndex].transform.position + fillingBowlOffset, 0.6f).WaitForCompletion();
            }

            var modelCompleted = false;
            while (!modelCompleted)
            {
                // A press that misses the bowl starts no slide, and a release is ignored unless a
                // slide has started.
                if (Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(fillingBowl, float.PositiveInfinity, Physics.DefaultRaycastLayers))
                {
                    msd.Start(dir);
                    tourObj.Suppress();
                }
                else if (Input.GetMouseButtonUp(0) && msd.Started)
                {
                    if (msd.Stop())
                    {
                        // If Stop rejects the slide, the loop keeps waiting for another press and
                        // release.
                        modelCompleted = true;
                    }
                }

                yield return null;
            }

            var animator = fillingBowl.GetComponent<Animator>();
            animator.Play("pour");
            pourFx.Play(true);
            AudioManager.Play("audio/sfx/CJ20_01");
            yield return null;
            yield return new WaitForSeconds(1);
            dounuts[dounutIndex].transform.DOLocalMoveY(localFillPosition, 1);

            // Polls layer 0 each frame until its current state is named empty, which holds back
            // the next move until the pour has played out.
            while (!animator.GetCurrentAnimatorStateInfo(0).IsName("empty"))
            {
                yield return null;
            }
            tourObj.Suppress();
            yield return new WaitForSeconds(1.5f);
            tourObj.Suppress();
            dounutIndex++;
        }

        tourObj.StopTour();
        // After every entry is filled, the bowl rises 0.5 units over 0.5 seconds before completion
        // is reported.
        yield return fillingBowl.transform.DOMove(fillingBowl.transform.position + Vector3.up * 0.5f, 0.5f).WaitForCompletion();
        StepCompleted = true;
    }
}
