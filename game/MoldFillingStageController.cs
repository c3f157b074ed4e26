/*
 * Instantiates the dish type's mold-filling prefab from Resources under this object and starts its
 * ICommonStep. Update polls that step each frame, and once it reports completion, StageComplete
 * runs 1.5 seconds later and hands the stored callback to Util.StageComplete with isFinalStage.
 */
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;

public class MoldFillingStageController : MonoBehaviour, CookingStageInterface
{
    public bool isFinalStage { get; set; }

    ICommonStep commonStep;
    UnityAction onComplete;

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        onComplete = OnCompleteCallBack;

        var go = Resources.Load<GameObject>("Kitchen/" + "MoldFillingStage/" + type);
        var p = Instantiate(go, transform);

        commonStep = p.GetComponent<ICommonStep>();

        commonStep.StartStep(null);
    }

    bool complete;

    void Update()
    {
        if (!complete && commonStep != null && commonStep.StepCompleted)
        {
            Invoke("StageComplete", 1.5f);
            // Setting the flag keeps later frames from scheduling StageComplete again.
            complete = true;
        }
    }

    void StageComplete()
    {
        Util.StageComplete(() =>
        {
            onComplete();
        }, isFinalStage);
    }


    public void CleanUp()
    {
        Destroy(gameObject);
    }
}
