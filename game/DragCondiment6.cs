/*
 * Handles a liquid container with Unity's event system drag interfaces instead of the shared drag
 * base. A drag is measured only as the pointer's world x, and the container does not follow the
 * pointer. Once the pointer has moved right by more than the width of the first child's box
 * collider, the container snaps to pourPos. It then plays its pour animation and effect, rises and
 * sends the end notification. isDragOver blocks every later drag.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.EventSystems;


public class DragCondiment6 : MonoBehaviour, IBeginDragHandler, IDragHandler
{
    public bool isDragOver;
    public ParticleSystem effect;
    private Vector3 startPosi;
    private Quaternion startQua;
    public Vector3 pourPosition;
    public Transform pourPos;
    public event EventHandler OnComplete;
    public float distance;
    public float offset;
    public float width;
    public GameObject _liquid;
    public GameObject _guild;
    public float fxDelay;
    public bool PlayWaterAnimator = false;

    // Use this for initialization
    void Start()
    {
        // The local x size of the first child's box collider is the sideways travel needed to
        // start pouring.
        width = transform.GetChild(0).GetComponent<BoxCollider>().size.x;
        pourPosition = pourPos.position;
        // The object's z is used as the depth for every screen-to-world conversion of the pointer.
        offset = transform.position.z;
    }

    void IBeginDragHandler.OnBeginDrag(PointerEventData eventData)
    {
        if (isDragOver)
        {
            return;
        }
        Vector2 mousePosition = eventData.position;
        // The pointer's world x at drag start is the baseline for the travel test.
        distance = Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, offset)).x;
    }

    void IDragHandler.OnDrag(PointerEventData eventData)
    {
        if (isDragOver)
        {
            return;
        }
        Vector2 mousePosition = eventData.position;
        float x = Camera.main.ScreenToWorldPoint(new Vector3(mousePosition.x, mousePosition.y, offset)).x;
        // Only rightward travel counts: with width 0.5 and a start x of 1.0, a pointer x of 1.6
        // gives 0.6 and starts the pour.
        if (x - distance > width)
        {
            MoveToPourOver();
            isDragOver = true;
            _guild.SetActive(false);
            return;
        }
    }

    private void MoveToPourOver()
    {
        transform.DOMove(pourPosition, 0.15f).OnComplete(delegate { PourAction(); });
    }

    public void PourAction()
    {
        Debug.Log("fuck!fuck!fuck!");
        // Activates the effect if it is inactive, then plays it, with the call scheduled through
        // InvokeWaitForSeconds using fxDelay.
        this.InvokeWaitForSeconds(() =>
        {
            if (!effect.gameObject.activeSelf)
                effect.gameObject.SetActive(true);
            effect.Play();
        }, fxDelay);


        GetComponent<Animator>().SetTrigger("Play");
        PlayWaterAnimator = true;
        // After a 3.2 s delay the container rises one unit over 1 s, and the notification is sent
        // only when that move finishes.
        transform.DOMove(transform.position + Vector3.up, 1).OnComplete(delegate { GNotify.GAME.Send("倒入", "end"); }).SetDelay(3.2f);
    }
}
