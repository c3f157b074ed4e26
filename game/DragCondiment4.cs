/*
 * Drags a condiment jar onto the food, then pours its child pieces into the dish in three timed
 * batches before lifting the jar away. DragBegin records the start position and plays the jar
 * animation. Each drag frame moves the jar and raycasts from the mouse against
 * foodIndex.foodCollider; the first hit sets isDragOver, which stops any later drag. Over tweens
 * to pourPos, then Rota raises Pour and triggers PutDown. The drop coroutine empties the
 * doubanjiang container and calls RotaBack, which raises OperationComplete.
 */
using DG.Tweening;
using DraveTia;
using System.Collections;
using UnityEngine;

public class DragCondiment4 : DragCondimentBase
{
    /// <summary>
    /// Set once the jar reaches the food; every later DragBegin then cancels the drag.
    /// </summary>
    [HideInInspector] public bool isDragOver;
    /// <summary>
    /// Container whose children are the pieces poured into the dish; it stays hidden, and each
    /// piece is activated as it drops.
    /// </summary>
    public GameObject doubanjiang;

    private Vector3 startPosi;

    private StirFryDragFoodIndex foodIndex;
    private Quaternion startQua;
    public float angel = -90;

    private void Start()
    {
        base.Start();
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        doubanjiang.SetActive(false);
    }

    void Update()
    {
        base.Update();
    }
    
    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        if (isDragOver)
        {
            isDrag = false;
            return;
        }
        SetDragObjLayer("食物层");
        startPosi = transform.position;
        // The animator triggers here, in Rota and in DragOver are Play, PutDown and Restart.
        GetComponent<Animator>().SetTrigger("Play");
    }

    public override void OnDraging(Vector3 posi)
    {
        transform.position = posi;
        Ray();
    }

    void Ray()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        foreach (RaycastHit item in hits)
        {
            // Only the food collider ends the drag; other hits along the ray are ignored.
            if (item.collider.transform == foodIndex.foodCollider)
            {
                Over();
                isDragOver = true;
                isDrag = false;
                return;
            }
        }
    }

    private void Over()
    {
        // Pour runs only after the 0.35 s move completes, while the jar grows to 1.3 times its x
        // scale.
        transform.DOMove(pourPos, 0.35f).OnComplete(delegate { Rota(); });
        transform.DOScale(transform.localScale.x * 1.3f, 0.35f);
    }

    void Rota()
    {
        Pour();
        GetComponent<Animator>().SetTrigger("PutDown");
    }

    void OnDoubanjiangDrop()
    {
        StartCoroutine(DoubanjiangDropCoroutine());
    }

    IEnumerator DoubanjiangDropCoroutine()
    {
        // The container is moved to the food parent at local zero so each piece keeps its place
        // relative to the dish.
        FFU.Shuffle(doubanjiang.transform);
        doubanjiang.transform.SetParent(foodIndex.foodParent);
        doubanjiang.transform.localPosition = Vector3.zero;
        // Integer division gives the batch size, for example 10 pieces give 3 per batch.
        int count = doubanjiang.transform.childCount / 3;

        for (int i = 0; i < 3; i++)
        {
            // Each batch waits 32/120 s, about 0.27 s.
            yield return new WaitForSeconds(32f / 120);
            int dropCount = count;
            if (i == 2)
            {
                // The last batch takes every remaining piece: with 10 pieces the rounds drop 3, 3,
                // then max(4, 3) = 4.
                dropCount = Mathf.Max(doubanjiang.transform.childCount, dropCount);
            }
            for (int j = 0; j < dropCount; j++)
            {
                // Index 0 is always taken because reparenting removes the child and shifts the
                // rest down.
                Transform trans = doubanjiang.transform.GetChild(0);
                trans.SetParent(foodIndex.foodParent.parent);
                trans.gameObject.SetActive(true);
            }
            AudioManager.Play("audio/sfx/CJ04_08", AudioPlayMode.Multiple);
        }
        yield return new WaitForSeconds(1);
        RotaBack();
    }

    void RotaBack()
    {
        transform.DOMove(transform.position + Vector3.up, 1).OnComplete(delegate { OperationComplete(); });
        // Moves the parent's second child one unit along negative x while the jar rises one unit.
        transform.parent.GetChild(1).DOMove(transform.parent.GetChild(1).position - Vector3.right, 1);
    }

    public override void DragOver()
    {
        // Puts the animator, render layer and position back to their state before the drag.
        GetComponent<Animator>().Play("Restart");
        SetDragObjLayer("Default");
        transform.position = startPosi;
    }
}
