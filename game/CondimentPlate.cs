/*
 * Spawns one condiment object per prefab into the matching slot, slides the plate in from the
 * left, and slides it back out and destroys it once every spawned condiment has reported
 * completion. Start subscribes to each condiment's completion event and passes the drag and pour
 * components the pour collider and pour point. Each completion event decrements nothing but raises
 * completeCount, and the last one fires the callback stored by StartSteps. StartSteps must run
 * before the last condiment completes, or the null onComplete is invoked.
 */
using System;
using DG.Tweening;
using UnityEngine;
using DraveTia;
using XLua;

public class CondimentPlate : MonoBehaviour, IstirFryInterface
{
    public Transform pourPoint;
    public Collider pourDetectionCollider;
    [SerializeField]
    protected GameObject[] condimentPrefabs;
    [SerializeField]
    protected Transform[] condimentPositions;
    protected GameObject[] condiments;
    protected int completeCount;
    protected Action onComplete;
    protected float xOffset = 0.5f;

    protected virtual void Start()
    {
        // Each prefab needs its own slot, while extra slots are allowed and stay empty; returning
        // here leaves condiments null.
        if (condimentPrefabs.Length > condimentPositions.Length)
        {
            Debug.LogError("调料瓶数量不能大于调料瓶位置信息数量.");
            return;
        }

        condiments = new GameObject[condimentPrefabs.Length];

        for (int i = 0; i < condiments.Length; i++)
        {
            GameObject go = Instantiate(condimentPrefabs[i]);
            // Passing false keeps the prefab's local position and rotation, now relative to the
            // slot, so it sits exactly at the slot.
            go.transform.SetParent(condimentPositions[i], false);
            ICondiment c = go.GetComponentInChildren<ICondiment>();
            if (c != null)
            {
                c.OnComplete += Condiment_OnComplete;
                // Dragging stays off until the slide-in tween below finishes and turns it back on.
                c.CanDrag = false;
            }
            ICondimentDrag icd = go.GetComponentInChildren<ICondimentDrag>();
            if (icd != null)
            {
                icd.SetPourPosition(pourDetectionCollider);
            }
            ICondimentPour icp = go.GetComponentInChildren<ICondimentPour>();
            if (icp != null)
            {
                icp.SetPourPosition(pourPoint.position);
            }
        }

        Vector3 originalPos = transform.position;
        // With xOffset 0.5 the plate starts 0.5 units left of where it was placed and tweens back
        // there over 0.5 seconds.
        transform.position = originalPos - Vector3.right * xOffset;
        transform.DOMove(originalPos, 0.5f).OnComplete(() =>
        {
            ICondiment[] cs = GetComponentsInChildren<ICondiment>();
            foreach (ICondiment c in cs)
            {
                c.CanDrag = true;
            }
        });
        AudioManager.Play("audio/sfx/TY00_03", AudioPlayMode.Multiple);
    }

    protected virtual void Condiment_OnComplete(object sender, EventArgs e)
    {
        completeCount++;
        ICondiment c = sender as ICondiment;
        // Unsubscribing means each condiment is counted at most once, even if it raises its event
        // again.
        c.OnComplete -= Condiment_OnComplete;

        // With three prefabs, the third distinct completion makes the count equal the length and
        // ends the plate.
        if (completeCount == condiments.Length)
        {
            onComplete();
            // Slides out by the same offset it slid in, and OnAllComplete destroys the plate only
            // after that tween ends.
            transform.DOMove(transform.position - Vector3.right * xOffset, 0.5f).OnComplete(OnAllComplete);
            AudioManager.Play("audio/sfx/TY00_06", AudioPlayMode.Multiple);
        }
    }

    public void StartSteps(Action OnComplete)
    {
        onComplete = OnComplete;
    }

    protected virtual void OnAllComplete()
    {
        Destroy(gameObject);
    }
}
