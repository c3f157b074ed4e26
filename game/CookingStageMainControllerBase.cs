/*
 * Entry point of a stage that hands the run to a sub controller. It wraps the completion callback
 * and toggles a set of scene objects around the run. Awake shows the listed objects and zeroes
 * local position and world rotation. StartStage hides them when the procedure starts and shows
 * them again on teardown. CleanUp starts that teardown.
 */
using UnityEngine;
using UnityEngine.Events;
public class CookingStageMainControllerBase : MonoBehaviour, CookingStageInterface
{

    //需要隐藏的树枝等
    public GameObject[] hiddenObjects;

    public CookingStageBaseController subController;

    //zoomOut相机
    public Camera zoomOutCamera;
    //zoomIn相机
    public Camera zoomInCamera;

    //是否是最后一个步骤
    public bool isFinalStage { get; set; }

    private void Awake()
    {
        isFinalStage = false;
        EnableHiddenObjects();
        transform.localPosition = Vector3.zero;
        transform.eulerAngles = Vector3.zero;
    }

    public void EnableHiddenObjects()
    {
        if(hiddenObjects != null)
        {
            for(int i=0;i< hiddenObjects.Length; i++)
            {
                if (hiddenObjects[i] != null)
                {
                    hiddenObjects[i].SetActive(true);
                }
            }
        }
    }
    public void DisableHiddenObjects()
    {
        if (hiddenObjects != null)
        {
            for (int i = 0; i < hiddenObjects.Length; i++)
            {
                if (hiddenObjects[i] != null)
                {
                    hiddenObjects[i].SetActive(false);
                }
            }
        }
    }

    public virtual void StartStage(DishesType type, int stepIndex, UnityAction OnCompleteCallBack)
    {
        // The lambda reads isFinalStage when the stage completes, so a change made after
        // StartStage still counts; the start and end actions pair hiding with the procedure start
        // and showing with DestroyAll.
        subController.StartStageInSubController(type, new UnityAction(() => { Util.StageComplete(OnCompleteCallBack, isFinalStage); }),
            new UnityAction(DisableHiddenObjects), new UnityAction(EnableHiddenObjects), stepIndex, isFinalStage);
    }

    public void CleanUp()
    {
        // Runs the sub controller's end action first, so the hidden objects are shown again before
        // that controller destroys itself.
        subController.DestroyAll();
    }
}
