/*
 * Drives one dish through its cooking steps. Start loads the step table, registers each dish's
 * step count with a MakeEngineering, picks the dish name, and runs MakeDish directly or as the
 * intro's callback. Then UnCompleteBack asks the engineer for the current step and shows its icon,
 * OnNextStageProcess starts that step's stage, and the stage's finish calls SNextStage, which
 * returns control to UnCompleteBack or, after the last step, to OnCompleteBack.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ProecessDic
{
    public DishesType vegName;
    public List<GameObject> stageList = new List<GameObject>();
}

public class GProgressManager : KSingleton<GProgressManager>
{
    #region KitchenStep

    public DishesType vegType;

    /// <summary>
    /// 是否测试
    /// </summary>
    public bool isTest;
    /// <summary>
    /// 播班小厨师介绍
    /// 0：查看是否已经播放过；1，播放小厨师(每次都播放)
    /// </summary>
    public int PlayIntroFlag = -1;

    public MakeEngineering Engineer = null;

    private CookingStageInterface lastProcess = null;
    private GameObject miaomiao;
    private string VegName;
    private int processId = 0;

    private GProcessDict procDict;
    private KitchenStepCollection stepCollection;

    void Start()
    {
        stepCollection = FindObjectOfType<KitchenStepCollection>();

        var fileName = "Release";
        isTest = false;
        PlayIntroFlag = 0;
        if (isTest && Time.time > 0.5f)
            isTest = false;
        if (isTest)
            fileName = "Debug";
        // With isTest set to false just above, the Release table is loaded.
        procDict = Resources.Load<GProcessDict>("Kitchen/Data/GProcessDict_" + fileName);

        Engineer = new MakeEngineering();

        foreach (var item in procDict.dishes)
            Engineer.InitProcessCount(item.dishType.ToString(), item.stepIdList.Length);

        // A name left in PlayerPrefs is used once and deleted, so later runs fall back to the
        // inspector's vegType.
        if (!isTest && PlayerPrefs.HasKey("VegName"))
        {
            VegName = PlayerPrefs.GetString("VegName");
            PlayerPrefs.DeleteKey("VegName");
            StaticManager.vegName = null;
        }
        else
            VegName = vegType.ToString();

        // && binds tighter than ||: the intro plays when the flag is 0 and it has not played yet,
        // or whenever the flag is above 0.
        if (PlayIntroFlag == 0 && !MiaoMiaoKitchen.PlayedAlready || PlayIntroFlag > 0)
        {
            var introPrefab = Resources.Load<GameObject>("Kitchen/MiaoMiaoKitchen");
            miaomiao = GameObject.Instantiate(introPrefab);
            var MMscr = miaomiao.GetComponentInChildren<MiaoMiaoKitchen>();
            MMscr.PlayIntro(MakeDish);
        }
        else
        {
            MakeDish();
        }
    }

    private void MakeDish()
    {
        Talmenix.Product.Analytics.EventBegin(VegName, false, "null", "null");

        GameObject _vegObj = Instantiate(Resources.Load("DiningHall/VegCanvas/" + VegName)) as GameObject;

        IBingVegProcess();
        UnCompleteBack();

        if (miaomiao != null)
        {
            DOVirtual.DelayedCall(0.5f, () =>
            {
                Destroy(miaomiao);
            });
        }
    }

    public void Update()
    {
        if (Input.GetKeyDown(KeyCode.L))
        {
            OnCompleteBack();
        }
    }

    public void IBingVegProcess()
    {
        // Enum.Parse throws ArgumentException when VegName is not a DishesType member, so VegName
        // must name both a prefab under DiningHall/VegCanvas and an enum value.
        vegType = (DishesType)Enum.Parse(typeof(DishesType), VegName);

        KSingleton<ProcessManager>.Instance.DishName = vegType.ToString();

        Debug.Log(VegName);
    }

    public void SNextStage()
    {
        Engineer.NextProcess(VegName, this.UnCompleteBack, this.OnCompleteBack);
    }

    public void UnCompleteBack()
    {
        processId = Engineer.GetMakeProcess(VegName);
        // The step index is kept in the field because OnNextStageProcess, run later as the icon
        // callback, reads it to choose the step.
        KSingleton<ProcessManager>.Instance.ShowProcessIcon(processId, this.OnNextStageProcess);
    }

    public void OnCompleteBack()
    {
        Talmenix.Product.Analytics.EventEnd(VegName, false, "null", "null");

        KSingleton<ProcessManager>.Instance.OnCompleteBack();
    }

    public void OnNextStageProcess()
    {
        foreach (var item in procDict.dishes)
        {
            if (item.dishType == vegType)
            {
                if (lastProcess != null)
                    lastProcess.CleanUp();

                ControlUV.Ins.StartQiQiAnima(UVAnimaType.Out, () => { });

                var step = stepCollection.GetStepFromId(item.stepIdList[processId]);
                var stepProcess = step.GetComponent<CookingStageInterface>();
                // True only for the last id in stepIdList, e.g. index 2 of three steps.
                stepProcess.isFinalStage = processId == item.stepIdList.Length - 1;
                // SNextStage is the stage's completion callback, which closes the step loop.
                stepProcess.StartStage(vegType, processId, SNextStage);

                lastProcess = stepProcess;
            }
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    private bool CheckProcessIds()
    {
        bool result = false;

        for (int i = 0; i < 2; i++)
        {
            string fileSubName = i == 0 ? "Debug" : "Release";

            GProcessDict procDict = Resources.Load<GProcessDict>("Kitchen/Data/GProcessDict_" + fileSubName);

            foreach (var dish in procDict.dishes)
                foreach (var processId in dish.stepIdList)
                {
                    // Any ArgumentException from GetStepFromId is logged with the dish and file
                    // name and marks the check failed; the loop's processId and the local procDict
                    // shadow the fields and leave them unchanged.
                    try
                    {
                        stepCollection.GetStepFromId(processId);
                    }
                    catch (ArgumentException ex)
                    {
                        Debug.LogError(ex.Message + ", dishName: " + dish.dishType + ", fileName: " + "GProcessDict_" + fileSubName);
                        result = true;
                    }
                }
        }

        if (result)
            Debug.LogError("There is one or more invalid ProcessIds, please correct them before you run the game!");
        else
            Debug.Log("process check success!");

        // True only when every id in both the Debug and Release tables resolves.
        return !result;
    }
    #endregion
}
