/*
 * Drives the steak cooking stage. StartStage looks up the dish for the requested type, hides any
 * stir-fry controller, switches to the wok camera and starts a coroutine. The coroutine
 * instantiates each step prefab of the dish in order, starts it with this controller, polls
 * StepCompleted every frame, waits one second, destroys it and advances. After the last step it
 * reports stage completion, and CleanUp re-enables the stir-fry controller.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

public class SteakCookingStageController : MonoBehaviour, CookingStageInterface
{
    public SteakCookingProcedureData config;
    public Transform foodParent;

    private StirFryControllerWrapper stirFry;
    private SteakCookingDish currentDish;
    /// <summary>
    /// Only ever incremented, so the coroutine resumes from wherever this index stands rather than
    /// from the first step.
    /// </summary>
    private int currentIndex;
    private UnityAction onComplete;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private bool _isFinalStage;
    public bool isFinalStage { get => _isFinalStage; set { _isFinalStage = value; } }

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        onComplete = OnCompleteCallBack;
        stirFry = FindObjectOfType<StirFryControllerWrapper>();
        if (stirFry != null) stirFry.gameObject.SetActive(false);
		var currentSetting = GetDish(type);
		if (currentSetting!=null)
        {
            currentDish = currentSetting;
        }
        else
        {
            // With no matching dish, the callback runs at once, without a camera change or
            // coroutine.
            OnCompleteCallBack();
            return;
        }
        CameraUtil.SetCamera(UnityEngine.Camera.main, KSingleton<GKitchen>.Instance.GetCamera("炒锅"));
        StartCoroutine(SteakCookingCoroutine());
    }

    private IEnumerator SteakCookingCoroutine()
    {
        while (currentIndex < currentDish.steps.Length)
        {
            var step = currentDish.steps[currentIndex];
            var stepObj = Instantiate(step);
            var stepInterface = stepObj.GetComponent<ICommonStep>();
            stepInterface.StartStep(this);
            // Polled once per frame until the step instance reports completion.
            while (!stepInterface.StepCompleted)
                yield return null;
            yield return new WaitForSeconds(1);
            Destroy(stepObj);
            currentIndex++;
        }
        yield return StageEndCoroutine();
    }

    private IEnumerator StageEndCoroutine()
    {
        yield return null;
        // isFinalStage is passed along so Util.StageComplete can treat the last stage differently.
        Util.StageComplete(onComplete, isFinalStage);
    }

    private SteakCookingDish GetDish(DishesType type)
    {
        foreach (var item in config.dishes)
        {
            // The first dish whose dishName matches wins; null means none matches.
            if (item.dishName == type)
                return item;
        }
        return null;
    }
    public void CleanUp()
    {
        if (stirFry != null) stirFry.gameObject.SetActive(true);
    }
}
