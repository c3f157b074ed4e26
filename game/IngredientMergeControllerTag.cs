/*
 * Removes tagged pieces one by one as a merge advances. StartSteps finds the IIngredientMerger
 * under the food parent and completes at once if there is none. Otherwise it starts the merge and
 * splits progress into one equal step per object tagged specialTag. Update destroys a random
 * remaining target each time merger progress crosses the next threshold, and once progress passes
 * 1 it destroys the rest and calls the callback.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 配合item使用的功能，实现随机删除指定物件
/// </summary>
public class IngredientMergeControllerTag : MonoBehaviour, IstirFryInterface
{
    public bool isFinalStage { get; set; }
    public string specialTag;

    bool started;
    float stepSize;
    float nextStep;
    List<StirFrySpecialTag> targets;
    IIngredientMerger merger;
    System.Action OnComplete;

    public void StartSteps(System.Action OnComplete)
    {
        this.OnComplete = OnComplete;

        var dragIndex = FindObjectOfType<StirFryDragFoodIndex>();
        merger = dragIndex.foodParent.GetComponentInChildren<IIngredientMerger>();
        if (merger == null)
        {
            OnComplete();
            return;
        }

        merger.StartMerge();
        targets = StirFrySpecialTag.FindManyWithTag(dragIndex.foodParent, specialTag).ToList();
        // With four targets stepSize is 0.25, so removals happen at progress 0.25, 0.5, 0.75 and
        // 1.
        stepSize = 1f / targets.Count;
        started = true;
        nextStep = stepSize;
    }

    void Update()
    {
        if (!started)
        {
            return;
        }

        var progress = merger.Progress;

        if (progress >= nextStep)
        {
            // Only the local copy grows here, so a crossing near 1 can also pass the 1.0001 check
            // below on the same frame.
            progress += stepSize;
            var target = Random.Range(0, targets.Count);
            var go = targets[target];
            targets.RemoveAt(target);
            Destroy(go.gameObject);
            nextStep += stepSize;
        }

        // Clearing targets and setting started to false stop Update, so OnComplete runs once.
        if (progress > 1.0001f)
        {
            foreach (var t in targets)
            {
                Destroy(t.gameObject);
            }
            targets.Clear();
            OnComplete();
            started = false;
        }
    }
}
