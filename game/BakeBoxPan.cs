/*
 * Slides an oven tray 0.4 units along world Z out from its starting position and back, over one
 * second with DOTween, with the C key sliding it out and O sliding it in.
 */
using UnityEngine;
using DG.Tweening;

public class BakeBoxPan : MonoBehaviour
{

    private Vector3 oldPoint;

    // Start is called before the first frame update
    void Start()
    {
        // Home position. The out target is always computed from this, so repeated MoveOut calls
        // never push the tray further.
        oldPoint = this.transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.C))
        {
            MoveOut();
        }

        if (Input.GetKeyDown(KeyCode.O))
        {
            MoveIn();
        }
    }

    public void MoveOutImmediate()
    {
        this.transform.position = new Vector3(oldPoint.x, oldPoint.y, oldPoint.z + 0.4f);
    }

    public void MoveOut(System.Action complete = null)
    {
        if (complete != null) {
            // The optional callback runs once the tween finishes.
            this.transform.DOMove(new Vector3(oldPoint.x, oldPoint.y, oldPoint.z + 0.4f), 1f).OnComplete(()=> {
                complete();
            });
        } else {
            this.transform.DOMove(new Vector3(oldPoint.x, oldPoint.y, oldPoint.z + 0.4f), 1f);
        }
    }

    public void MoveIn(System.Action complete = null)
    {
        if (complete != null) {
            this.transform.DOMove(oldPoint, 1f).OnComplete(()=> {
                complete();
            });
        } else {
            this.transform.DOMove(oldPoint, 1f);
        }
    }
}
