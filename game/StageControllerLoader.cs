/*
 * Stage wrapper that, on StartStage, instantiates controllerPrefab as a child and copies
 * isFinalStage to its CookingStageInterface. It then forwards the start call. CleanUp forwards to
 * that controller, so it needs StartStage first.
 */
using UnityEngine;
using UnityEngine.Events;

public class StageControllerLoader : MonoBehaviour, CookingStageInterface
{
    public GameObject controllerPrefab;

    public bool isFinalStage { get; set; }

    private CookingStageInterface controller;

    public void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        GameObject go = Instantiate(controllerPrefab, transform);
        controller = go.GetComponent<CookingStageInterface>();
        controller.isFinalStage = isFinalStage;
        controller.StartStage(type, stepIndex, OnCompleteCallBack);
    }

    public void CleanUp()
    {
        controller.CleanUp();
    }

}
