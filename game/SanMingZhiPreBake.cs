/*
 * Runs the dough-pressing process. After a one second pause, each of three steps shows a tour hint
 * and waits for a press on this object followed by a slide that the detector accepts. It then
 * fires the dough's step trigger and waits for the dough to report the next step. After the last
 * step it moves the camera to the oven view over one second and sets Complete.
 */
using System.Collections;
using Talmenix.Uno;
using UnityEngine;

public class SanMingZhiPreBake : BakeProcessBase
{
    [SerializeField] SanMingZhiDough mianTuan;
    [SerializeField] TourObj[] tours;
    [SerializeField] Vector3[] slideDirections;
    private MouseSlideDetector msd = new MouseSlideDetector();

    public override void StartProcess()
    {
        mianTuan.gameObject.SetActive(true);
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("烤箱2"));
        StartCoroutine(PressDoughCoroutine());
    }

    IEnumerator PressDoughCoroutine()
    {
        yield return new WaitForSeconds(1);
        
        for (; mianTuan.CurrentStep < 3; )
        {
            var currentStep = mianTuan.CurrentStep;
            var didTourUp = false;
            // tours and slideDirections are indexed by CurrentStep, so each needs an entry for
            // every step below 3.
            tours[currentStep].StartTour();
            while (!didTourUp)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    tours[currentStep].Suppress();
                    if (FFU.DoRaycastFromMouse(gameObject))
                    {
                        msd.Start(slideDirections[currentStep]);
                    }
                }
                else if (Input.GetMouseButtonUp(0) && msd.Started)
                {
                    if (msd.Stop())
                    {
                        mianTuan.Animator.SetTrigger("step");
                        tours[currentStep].StopTour();
                        didTourUp = true;
                    }
                }

                yield return null;
            }

            // CurrentStep is not set in this class, so the loop only resumes once the dough itself
            // advances it.
            while (currentStep==mianTuan.CurrentStep)
            {
                yield return null;
            }
        }
        Debug.Log("complete");
        yield return new WaitForSeconds(1.5f);
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("烤箱"), 1f, false);
        Complete = true;
        yield break;
    }
}
