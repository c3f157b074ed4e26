/*
 * Lets the player drag a food item and drop it on a customer. Begin-drag lifts the item onto the
 * food layer and stores its pointer offset, and drag follows the pointer at a fixed screen depth.
 * End-drag raycasts under the pointer: a matching customer takes the food and the item is
 * destroyed; otherwise the item tweens back to the position and scale cached in Start and returns
 * to the Default layer.
 */
using System;
using System.Collections.Generic;
using Talmenix;
using DG.Tweening;
using DraveTia;
using UnityEngine;
using UnityEngine.EventSystems;

public class DragFood : EventTrigger
{

    public float nearZ;
    public Vector3 _distance;//拖拽物和鼠标的距离;
    public Vector3 localScale;//原始缩放比
    public Vector3 originPos;
    PropAtrribute PropAttr;

    private void Start()
    {
        PropAttr = GetComponent<PropAtrribute>();
        localScale = transform.localScale;
        originPos = transform.position;
    }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        SoundData.PlaySoundByKey(PropAttr.type, true);

        gameObject.layer = LayerMask.NameToLayer("食物层");
        gameObject.transform.SetChildrenLayer(LayerMask.NameToLayer("食物层"));
        Vector3 objPos = transform.position;
        // 转为屏幕坐标，只取z轴，合并拖拽对象与鼠标的偏移
        nearZ = Camera.main.WorldToScreenPoint(objPos).z;
        // Offset from the pointer's world point to the object, so the item keeps its grip instead
        // of jumping under the pointer; e.g. object at (2,0,5) and pointer at (1.5,0.2,5) give
        // (0.5,-0.2,0).
        _distance = -Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, nearZ)) + objPos;
        transform.DOScale(localScale * 1.2f, 0.1f);
    }
    public override void OnDrag(PointerEventData eventData)
    {
        // Reuses the depth and offset taken at drag start, so the item slides in a plane parallel
        // to the screen.
        transform.position = Camera.main.ScreenToWorldPoint(new Vector3(eventData.position.x, eventData.position.y, nearZ)) + _distance;
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(eventData, results);

        // RaycastResult is a struct, so when nothing matches Find returns a default whose
        // gameObject is null; a hit tagged Player wins over one whose name starts with xuqiudiban.
        var hitResult = results.Find(x => x.gameObject.tag == "Player");
        GameObject hitObj = hitResult.gameObject;

        if (hitObj == null)
        {
            var xuqiuRes = results.Find(x => x.gameObject.name.StartsWith("xuqiudiban"));
            hitObj = xuqiuRes.gameObject;
        }

        bool isHit = hitObj != null;

        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(transform.DOScale(localScale, 0.5f));
        mySequence.Join(transform.DOMove(originPos, 0.2f));
        if (isHit)
        {
            var npc = hitObj.GetComponentInParent<Npc>();
            // Because of &&, NpcAnimator only runs once MatchFood has accepted the food type.
            if (npc.MatchFood(PropAttr.type.ToString()) && npc.NpcAnimator(PropAttr.type.ToString()))
            {
                npc.TotalEatTime();
                DraveTia.AudioManager.Play("audio/sfx/TY00_01", DraveTia.AudioPlayMode.Multiple, false, -1f);
                Sequence star = DOTween.Sequence();
                star.Append(transform.DOScale(localScale, 0.5f));
                // The item heads for the drop position looked up with seatId - 1, nudged by (0,
                // 0.1, -0.01).
                star.Join(transform.DOMove(KSingleton<DropPosManager>.Instance.SearchPos(npc.seatId - 1) + new Vector3(0, 0.1f, -0.01f), 0.2f));
                GetComponent<PropAtrribute>().SoldFood();
                Destroy(gameObject);
            }
            else
            {
                DraveTia.AudioManager.Play("audio/sfx/CJ01_02", DraveTia.AudioPlayMode.Multiple, false, -1f);
                npc.NpcAnimator(PropAttr.type.ToString());
                transform.DOMove(originPos, 0.5f);
                transform.DOScale(localScale, 0.5f)
                    .OnComplete(() =>
                    {
                        // The layer goes back to Default only when the return tween ends, so the
                        // item stays on the food layer while it travels home.
                        gameObject.layer = LayerMask.NameToLayer("Default");
                        gameObject.transform.SetChildrenLayer(LayerMask.NameToLayer("Default"));
                    });
            }
        }
        else
        {
            transform.DOMove(originPos, 0.5f)
                .OnComplete(() =>
                {
                    gameObject.layer = LayerMask.NameToLayer("Default");
                    gameObject.transform.SetChildrenLayer(LayerMask.NameToLayer("Default"));
                });
        }
    }
}
