/*
 * Runs the beef-pounding stage, in which the player swipes down on a mallet six times and then the
 * stage reports completion. StartStage switches to the stage camera, shows the scene under the
 * first child and caches the mallet, the beef and their Animators. After a short delay it turns on
 * the swipe hint. OnSliderDown counts each accepted swipe and plays the mallet, particle, sound
 * and beef effects. It then moves the mallet to the next spot and re-enables input. The sixth
 * swipe instead sends the mallet away, destroys it and invokes the callback given to StartStage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening;
using DraveTia;

public class BeatBeefMainController : UnityEngine.MonoBehaviour, CookingStageInterface
{
    private Animator rouchuiAnim;
    private Animator beefAnim;
    private int count;
    public bool isFinalStage { get; set; }
    private Transform rouchui;
    private Transform beef;
    private IndicationUISetController indicationUISetController;

    private bool isBeat;

    private Vector3 oriPos;

    private int sum;
    private UnityAction onCompleteCallBack;

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        this.onCompleteCallBack = OnCompleteCallBack;
        Camera cameraMain = GKitchen.Instance.GetCamera("锤牛肉界面镜头");
        CameraUtil.SetCamera(Camera.main, cameraMain);
        transform.GetChild(0).gameObject.SetActive(true);
        rouchui = transform.GetChild(0).Find("rouchui");
        // The mallet's starting local position, kept so it can return there after every third
        // beat.
        oriPos = rouchui.localPosition;
        beef = transform.GetChild(0).Find("beef");
        rouchuiAnim = rouchui.GetComponent<Animator>();
        beefAnim = beef.GetComponent<Animator>();
    
        // The indication controller is looked up and shown only after half a second, so the hint
        // appears after the camera switch rather than with it.
        DOVirtual.DelayedCall(0.5f, () => {
            indicationUISetController = transform.GetChild(0)
                .Find("rouchui").Find("InputDetector")
                .GetComponent<IndicationUISetController>();
            indicationUISetController.UpdateIndex(0);
            indicationUISetController.DisplayIndicationUI();
            indicationUISetController.SwitchIndicationUISetController(true);
            
        });
    }

    public void OnSliderDown(SlideInputReceiver inputReceiver)
    {
        // Only a downward drag counts, only when no beat is playing and only until six beats are
        // done; isBeat blocks input until the delayed reset runs.
        if (inputReceiver.lastDragDistance.y < 0f && !isBeat && sum < 6)
        {
            isBeat = true;
            sum++;
            count++;
            // count cycles 1, 2, 3 and wraps 4 to 1, so swipes one to six give counts 1, 2, 3, 1,
            // 2, 3, which pick the beef trigger and the mallet's next spot.
            if (count > 3)
            {
                count = count % 3;
            }

            // Hiding the input detector stops new swipes from registering while the beat animation
            // plays.
            transform.GetChild(0).Find("rouchui").Find("InputDetector").gameObject.SetActive(false);
            rouchuiAnim.SetTrigger("beat");
            rouchui.Find("拍打肉渣").GetComponent<ParticleSystem>().Play(true);
         
            AudioManager.Play("audio/sfx/CJ25_01");
            DOVirtual.DelayedCall(.4f, () => { 
                // The beef trigger fires 0.4 s after the mallet's, which lines the beef's reaction
                // up with the hit.
                beefAnim.SetTrigger("beat" + count); 
            });
            
            if (count == 1)
            {
                DOVirtual.DelayedCall(1f, () =>
                {
                    rouchui.DOLocalMove(new Vector3(-0.493f, 0.546f, 2.428f), 0.5f);


                    transform.GetChild(0).Find("rouchui").Find("InputDetector").gameObject.SetActive(true);
                    isBeat = false;
                });
            }
            else if (count == 2)
            {
                
                DOVirtual.DelayedCall(1f, () =>
                {
                    rouchui.DOLocalMove(new Vector3( -0.366f,0.474f, 2.36f), 0.5f);


                    transform.GetChild(0).Find("rouchui").Find("InputDetector").gameObject.SetActive(true);
                    isBeat = false;
                });
            }
            else if (count == 3)
            {
                // On the sixth beat count is 3 but the mallet is not reset and isBeat stays true,
                // so input stays closed while the finishing branch below runs.
                if (sum != 6)
                {
                    DOVirtual.DelayedCall(1f, () =>
                    {
                        rouchui.DOLocalMove(oriPos, 0.5f);


                        transform.GetChild(0).Find("rouchui").Find("InputDetector").gameObject.SetActive(true);
                        isBeat = false;
                    });
                }
            }

            if (sum == 6)
            {
                DOVirtual.DelayedCall(.5f, () => {
                    rouchui.DOLocalMove(new Vector3(-0.355f, 0.967f,2.351f), 0.5f)
                    .OnComplete(() => {
                        // The mallet is destroyed only after its exit tween ends, and the
                        // completion callback is invoked only if one was supplied.
                        Destroy(rouchui.gameObject);
                        if(onCompleteCallBack!=null)
                        {
                            onCompleteCallBack.Invoke();
                        }
                    });

                });

            }
        }
    }

    /// <summary>
    /// Polls the mallet's state each frame until it is half played, then fires the beef trigger for
    /// the current count.
    /// </summary>
    private IEnumerator PlayBeef()
    {

        AnimatorStateInfo beefAnimInfo = rouchuiAnim.GetCurrentAnimatorStateInfo(0);
        while (beefAnimInfo.normalizedTime < 0.5f)
        {
            yield return null;
            beefAnimInfo = rouchuiAnim.GetCurrentAnimatorStateInfo(0);
        }
        beefAnim.SetTrigger("beat" + count);
    }

    public void CleanUp()
    {
        Destroy(this.gameObject);
    }
}
