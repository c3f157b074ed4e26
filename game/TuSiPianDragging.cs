/*
 * A drop variant that moves into the bowl, then tweens the main camera to a named kitchen camera
 * and shows the bowl's Canvas child. It then polls every half second until the bowl's sanmingzhi
 * child becomes active, freezes two nested Rigidbodies, slides that child to a fixed local
 * position and raises OnComplete.
 */
using DraveTia;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class TuSiPianDragging : SingleFoodDragging
{
    protected override void OnDragging()
    {
        // Unlike the base drop, there is no rotation or scale tween and no restore of physics or
        // the animator; a tweenDuration of zero still goes through DOMove.
        if (FFU.DoRaycastFromMouseAll((bowl as MonoBehaviour).gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
       
            isDragging = false;
            Draggable = false;
            DraveTia.AudioManager.Play("audio/sfx/CJ04_04_01", DraveTia.AudioPlayMode.Multiple, false);
            Transform fillPosition = null;
            fillPosition = bowl.GetFillPosition(fillPositionIndex);

            base.transform.SetParent((bowl as MonoBehaviour).transform);
            if (dropScale != Vector3.zero)
            {
                base.transform.localScale = dropScale;
            }
            (transform.DOMove(fillPosition.position, tweenDuration, false))
                .OnComplete(delegate ()
              {
                  // The target camera is looked up by name on the GKitchen singleton, and the main
                  // camera tweens to it over 0.5 seconds.
                  Camera camerass = KSingleton<GKitchen>.Instance.GetCamera("切三明治");
                  CameraUtil.MoveCameraTween(Camera.main, camerass,0.5f).OnComplete(delegate()
                  {
                      transform.parent.Find("Canvas").gameObject.SetActive(true);
                      Debug.Log("canvas");
                      // This parameterless StartCoroutine is the class's own method, which starts
                      // WaitCut.
                      StartCoroutine();
                  });
                  
              });
        }
    }
    IEnumerator WaitCut()
    {
        // Checks every 0.5 seconds and leaves the loop only after the sanmingzhi child is found
        // active.
        while (true)
        {
            if (transform.parent.Find("sanmingzhi").gameObject.activeSelf)
            {

                // Both Rigidbodies are reached by child index, so this depends on the child order
                // inside sanmingzhi.
                transform.parent.Find("sanmingzhi").GetChild(0).GetChild(0).GetChild(0).GetComponent<Rigidbody>().isKinematic = true;
                transform.parent.Find("sanmingzhi").GetChild(0).GetChild(0).GetChild(1).GetComponent<Rigidbody>().isKinematic = true;
                transform.parent.Find("sanmingzhi").DOLocalMove(new Vector3(0, 0.099f, 0.05f), 0.6F).OnComplete(delegate
                {
                    Debug.Log("移动到中间");
                    CompleteEvent();
                });

                break;
            }
            yield return new WaitForSeconds(0.5f);
        }

    }
    public void StartCoroutine()
    {
        StartCoroutine(WaitCut());
    }
}
