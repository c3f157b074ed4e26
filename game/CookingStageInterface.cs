using UnityEngine.Events;

/// <summary>
/// Entry of a cooking stage: callers set isFinalStage, call StartStage, and CleanUp once the next
/// stage takes over.
/// </summary>
public interface CookingStageInterface
{
    bool isFinalStage { get; set; }

    void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack);

    void CleanUp();
}
