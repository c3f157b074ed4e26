/*
 * Drives a dish's timed cooking steps. Init picks the procedure for the dish type and step index,
 * collects each step's prefab and duration, and sets the timer target to their sum plus 2 seconds.
 * Update spawns the next step prefab once the timer passes nextStepTime, pausing the timer and
 * food cooking until that step calls InitFood back. When every step has been spawned and the
 * target time is reached, the completion callback is invoked. Fire button changes are copied into
 * the timer.
 */
using UnityEngine;
using System.Linq;
using XLua;
using System;
using System.Collections.Generic;


public class StirFryDragFoodIndex : MonoBehaviour, IstirFryInterface
{
    public StirFryTimeControl timer;
    public StirFryProcedureConfig config;
    public Transform foodParent;
    public Transform foodCollider;

    public int index;
    List<GameObject> prefabs;
    List<float> timeList;
    /// <summary>
    /// Running total of step durations: with steps of 3 and 5, step 0 fires at 3 and step 1 at 8,
    /// while the target is 3 + 5 + 2 = 10.
    /// </summary>
    private float nextStepTime = 0;

    public DishesType type;
    public int stepIndex;
    Action complete;

    StirFryController stirFryController;

    public void Init()
    {
        prefabs = new List<GameObject>();
        timeList = new List<float>();
        stirFryController = FindObjectOfType<StirFryController>();
        StirFryProcedureData _data = null;
        // Prefers the entry whose stepIndex matches; otherwise it falls back to the first entry
        // for the dish.
        StirFryProcedureData[] _arrs = config.dataList.Where(a => a.dishName == type).ToArray();
        if (_arrs.Length > 0)
        {
            for (int i = 0; i < _arrs.Length; i++)
            {
                if (_arrs[i].stepIndex == stepIndex)
                {
                    _data = _arrs[i];
                    break;
                }
            }
            if (_data == null)
                _data = _arrs[0];
        }

        if (_data == null)
        {
            Debug.LogError("food procedure not found, name: " + type.ToString());
            return;
        }

        float time = 0f;
        foreach (var item in _data.steps)
        {
            prefabs.Add(item.prefab);
            timeList.Add(item.time);
            time += item.time;
        }
        timer.targetTime = time + 2;

        ProgressBar.Instance.SetSlider(stirFryController.sliderPosition.position,0,1);
        InitFood();
    }

    private void InitFood()
    {
        timer.Resume();
        stirFryController.foodCooking.ReStartFoodCooking();
        // Once past the last step, nextStepTime is left as it is and Update's completion check
        // takes over.
        if(index >= prefabs.Count)
        {
            Debug.Log(prefabs.Count+"食物总量");
            return;
        }
            
        nextStepTime += timeList[index];
    }

    public void StartSteps(Action OnComplete)
    {

        // The timer starts before Init, so it is already running when Init sets its target time.
        timer.StartTimer();
        this.complete = OnComplete;
        Init();
    }


    public void SetFireButton(StirFryFireButton btn)
    {
        // Removing the handler before adding it keeps one subscription if this is called again
        // with the same button.
        btn.FireStateChanged -= Btn_FireStateChanged;
        btn.FireStateChanged += Btn_FireStateChanged;
    }

    void Update()
    {

        // The bar is updated every frame, even while the timer is paused or stopped.
        ProgressBar.Instance.SetSlider(timer.currentTime / timer.targetTime);
        if (!timer.isRunning)
            return;

        if (timer.currentTime >= nextStepTime && prefabs.Count > index)
        {
            CookCurrentStep();
        }
        // Completion needs both conditions: all steps spawned and the target time reached.
        if (timer.currentTime >= timer.targetTime && prefabs.Count <= index)
        {

            timer.StopTimer();

            complete();

        }


    }
    private void CookCurrentStep()
    {

        GameObject go = Instantiate(prefabs[index], prefabs[index].transform.position, prefabs[index].transform.rotation);
        IstirFryInterface item = go.GetComponent<IstirFryInterface>();
        // Only step objects that implement IParentToPan become children of this object; the others
        // keep no parent.
        if(item is IParentToPan)
        {
            go.transform.parent = this.transform;
        }

        stirFryController.foodCooking.StopFoodCooking();
        timer.Pause();
        item.StartSteps(InitFood);
        // Incremented after the step starts, so the next Update checks the following prefab
        // against the new nextStepTime.
        index++;

    }

    private void Btn_FireStateChanged(object sender, EventArgs e)
    {
        StirFryFireButton button = sender as StirFryFireButton;
        // Keeps the timer's fire flag equal to the button state on every change.
        timer.isFireOn = button.IsFireOn;

    }



}
