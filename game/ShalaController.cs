/*
 * Waits for the sauce bottle's animation to finish, then replaces the bottle with a freshly loaded
 * copy and counts the round in a static count. In rounds one and two the copy slides into place
 * and its indication UI is shown half a second later. In the third round the copy flies to a fixed
 * point and is destroyed. Upward slides set the animator's speed parameter, and isEnd stops each
 * instance from handling more than one finish.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;

public class ShaLaController : MonoBehaviour
{
    /// <summary>
    /// Static, so it totals finished rounds across all instances: rounds 1 and 2 spawn a
    /// replacement, and round 3 or later ends the sequence.
    /// </summary>
    public static float count = 0;
    private Transform shala;
    private Transform shala2;
    private Animator anim;
    private bool isEnd;
    private Vector3 pos;

    private IndicationUISetController indicationUISetController;
    private bool isAdd;

    // Use this for initialization
    void Start()
    {
        Debug.Log("count="+count);
        // The bottle is this object's grandparent. It lacks PutShaLaController in the add case,
        // which picks the prefab path and the offset direction below.
        shala = transform.parent.parent;
        anim = shala.GetComponent<Animator>();
        if (shala.GetComponent<PutShaLaController>() != null)
        {
            isAdd = false;
        }
        else
        {
            isAdd = true;
        }

    }

    // Update is called once per frame
    void Update()
    {
        AnimatorStateInfo animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // A normalizedTime of 1 or more means layer 0's current state has played through once.
        if (animatorStateInfo.normalizedTime >= 1 && !isEnd)
        {
            count++;
            Debug.Log("count="+count);
            AudioManager.Play("audio/sfx/CJ22_02",AudioPlayMode.Multiple,false);
            isEnd = true;
            Debug.Log("播放结束");
            pos = shala.position;
            if (count < 3)
            {



                shala.Find("shala006").gameObject.SetActive(false);
                if (isAdd)
                    shala2 = (Instantiate(Resources.Load("Kitchen/Condiments/CondimentV2/ShaLa")) as GameObject)
                        .transform;
                else
                    shala2 = (Instantiate(Resources.Load("Kitchen/BowlFillingStage/sanmingzhi/ShaLa")) as GameObject)
                        .transform;

                shala2.parent = shala.parent;
                shala2.localScale = shala.localScale;
                shala2.localRotation = shala.localRotation;
                Debug.Log("isAdd="+isAdd);

                // The copy starts 0.1 along x from the old bottle and tweens to the old local
                // position shifted 0.04 along z; isAdd flips the sign of both shifts.
                if (isAdd)
                {
                    shala2.localPosition = shala.localPosition + new Vector3(0.1f,0f,0f);
                    shala2.DOLocalMove(shala.localPosition + new Vector3(0f, 0f, -0.04f), 0.5f);

                }
                else
                {
                    shala2.localPosition = shala.localPosition + new Vector3(-0.1f,0f,0f);
                    shala2.DOLocalMove(shala.localPosition + new Vector3(0f, 0f, 0.04f), 0.5f);
                }

                // From here on shala points at the copy, so the delayed call below finds shala006
                // on the copy, not on the hidden original.
                shala = shala2;



                DOVirtual.DelayedCall(0.5f, () =>
                {

                    indicationUISetController = shala.Find("shala006").GetChild(0).GetComponent<IndicationUISetController>();
                    indicationUISetController.UpdateIndex(0);
                    indicationUISetController.DisplayIndicationUI();
                    indicationUISetController.SwitchIndicationUISetController(true);


                });
            }
            else
            {
                shala.Find("shala006").gameObject.SetActive(false);
                // This branch loads the CondimentV2 prefab whatever isAdd is.
                shala2 = (Instantiate(Resources.Load("Kitchen/Condiments/CondimentV2/ShaLa")) as GameObject).transform;
                shala2.parent = shala.parent;
                shala2.localScale = shala.localScale;
                shala2.localRotation = shala.localRotation;
                if (isAdd)
                {
                    shala2.localPosition = shala.localPosition + new Vector3(0.1f, 0f, 0f);
                    shala = shala2;
                    // The lambdas read the shala field when they run, and by then it holds the
                    // copy.
                    DOVirtual.DelayedCall(0.1f, () => {
                        shala.DOLocalMove(new Vector3(-0.14f, 0.7f, -0.3f), 0.5f).OnComplete(() =>
                        {
                            Destroy(shala.gameObject);
                        });
                    });
                   
                }
                else
                {
                    shala2.localPosition = shala.localPosition + new Vector3(-0.1f, 0f, 0f);
                    shala = shala2;
                    DOVirtual.DelayedCall(0.1f, () => {
                        shala.DOLocalMove(new Vector3(-0.14f, 0.7f, -0.3f), 0.5f).OnComplete(() =>
                        {
                            Destroy(shala.gameObject);
                        });
                    });
                }

               
            }
        }

    }

    public   void OnShaLaSliderInputReceived(SlideInputReceiver inputReceiver)
    {
        if (inputReceiver.lastDragDistance.y > 0)
        { 
            anim.SetFloat("speed",1f);
        }
    }
}
