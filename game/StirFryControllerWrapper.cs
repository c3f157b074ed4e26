/*
 * Forwards stage calls to a StirFryController and copies isFinalStage to it first, so the
 * controller passes that flag on when the stage completes.
 */
using UnityEngine;
using UnityEngine.Events;
using XLua;

public class StirFryControllerWrapper : MonoBehaviour, CookingStageInterface {
    public StirFryController sfc;
    public bool isFinalStage { get; set; }

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        sfc.isFinalStage = this.isFinalStage;
        sfc.StartStage(type, stepIndex, OnCompleteCallBack);
    }
    public void CleanUp()
    {
        sfc.CleanUp();
    }
}
