/*
 * On a left mouse press, raycasts the UI under the pointer and checks whether the topmost hit is
 * named xuqiudiban1, 2 or 3. If so, it plays a click sound and runs a 0.8 second scale pulse on
 * that object. It then calls Notifiers on the INotifys component found upward from it. blockTime
 * ignores further presses until that callback clears it, and IsBlockUi lets other code turn the
 * handling off.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;
using DG.Tweening;
using DraveTia;


public class UiClick : MonoBehaviour {

    //记录点击坐标
    List<RaycastResult> raycastResults = new List<RaycastResult>();
    public bool blockTime;

    bool _isBlockUi = false;
    public bool IsBlockUi
    {
        get { return _isBlockUi; }
        set { _isBlockUi = value; }
    }

    EventSystem eventSys;
    void Start()
    {
        eventSys = FindObjectOfType<EventSystem>();
    }

    public void Update()
    {
        if (!blockTime && !_isBlockUi)
            if (Input.GetMouseButtonDown(0))
            {
                PointerEventData pointData = new PointerEventData(eventSys);
                pointData.position = Input.mousePosition;
                // The list is reused across clicks, so it is cleared before each raycast.
                raycastResults.Clear();
                eventSys.RaycastAll(pointData, raycastResults);

                GameObject go = null;
                if (raycastResults.Count > 0)
                {
                    for (int c = 1; c <= 3;c++)
                    { 
                        // Only the first, topmost result is compared, so a matching object under
                        // another UI element is ignored.
                        if (raycastResults[0].gameObject.name == "xuqiudiban" + c)
                        {
                            go = raycastResults[0].gameObject;
                            AudioManager.Play("audio/sfx/TY00_01", AudioPlayMode.Multiple);
                            break;
                        }
                    }
                }

                if (go != null && go.activeSelf)
                {
                    blockTime = true;
                    // Scales to 0.5525 over 0.3s, to 0.715 over 0.3s, then back to 0.65 over 0.2s.
                    // The object ends at 0.65 whatever scale it had before.
                    Vector3 scale = Vector3.one * 0.65f;
                    Sequence s = DOTween.Sequence ();
                    s.Append (go.transform.DOScale (scale * 0.85f, 0.3f).SetEase(Ease.Linear));
                    s.Append (go.transform.DOScale (scale * 1.1f, 0.3f).SetEase (Ease.Linear));
                    s.Append (go.transform.DOScale (scale * 1, 0.2f).SetEase (Ease.Linear));
                    s.AppendCallback(() =>
                    {
                        go.GetComponentInParent<INotifys>().Notifiers();
                        blockTime = false;
                    });
                }
            }
    }

}
