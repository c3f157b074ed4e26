/*
 * Runs a dish's cooking demonstration as a chain of stage controllers. Each dish method records
 * the dish type, resets the stage index to -1, refills stageList with singleton stage instances in
 * order, and calls StartNextStage. StartNextStage advances the index, flags the last stage as
 * final, and routes the start through the ControlUV.Ins In animation. Every stage gets
 * StartNextStage as its completion callback, so the chain only moves on when the running stage
 * calls back. With autoStart set, Start picks the dish method from dishName after a two-second
 * wait.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;

public class CookingProcessSimulation : MonoBehaviour
{
    /// <summary>
    /// When true, Start launches the dish named by dishName after the delay; when false, some
    /// caller must invoke one of the dish methods directly.
    /// </summary>
    public bool autoStart;
    /// <summary>
    /// Ordered stages for the current dish, rebuilt by every dish method; one controller instance
    /// can appear more than once, as DoughStageMainController does in ChunJuan.
    /// </summary>
    public List<CookingStageInterface> stageList;
    /// <summary>
    /// Index of the running stage; it is -1 before the first StartNextStage call, so the first
    /// increment selects stage 0.
    /// </summary>
    int currentStageIndex;

    /// <summary>
    /// Passed to every stage's StartStage; each dish method overwrites it, so the inspector value
    /// only matters for the autoStart switch.
    /// </summary>
    public DishesType dishName;

    IEnumerator Start()
    {
        // autoStart is read after the wait, so a change made to it during these two seconds still
        // takes effect.
        yield return new WaitForSeconds(2.0f);
        if (autoStart)
        {
            // Each handled enum value maps to one dish method; any other value only logs, and no
            // stage starts.
            switch (dishName)
            {
                case DishesType.chaodan:
                XiHongShiChaoDan();
                    break;
                case DishesType.doufu:
                MaPoDouFu();
                    break;
                case DishesType.shaokao:
                ShaoKao();
                    break;
                case DishesType.dunfentiao:
                ZhuRouDunFenTiao();
                    break;
                case DishesType.yidalimian:
                YiDaLiMian();
                    break;
                case DishesType.chunjuan:
                ChunJuan();
                    break;
                case DishesType.yancongtan:
                YangCongTang();
                    break;
                case DishesType.shousi:
                ShouSi();
                    break;
                case DishesType.yerongqiu:
                HuangJinYeRongQiu();
                    break;
                case DishesType.quqi:
                KeKeQuQi();
                    break;
                default:
                    Debug.Log("Dish data not set up properly: " + dishName);
                    break;
            }
        }
    }

    /*
     * Demonstrate the cooking process of the egg tomato dish
     */ 
    public void XiHongShiChaoDan()
    {
        dishName = DishesType.chaodan;
        // Starting at -1 lets the increment in StartNextStage land on index 0.
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        // Order is cutting board, egg stir, stir fry; StirFryController sits at index 2, the last
        // one, so it gets flagged as final.
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(EggStirMainController.instance);
        stageList.Add(StirFryController.instance);
        
        StartNextStage();
    }

    public void ZhuRouDunFenTiao()
    {
        dishName = DishesType.dunfentiao;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(StirFryController.instance);

        StartNextStage();
    }

    /*
     * Demonstrate the cooking process of the Mapo Doufu dish
     */ 
    public void MaPoDouFu()
    {
        dishName = DishesType.doufu;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(MixerMainController.instance);
        stageList.Add(StirStageMainController.instance);
        stageList.Add(StirFryController.instance);

        StartNextStage();
    }


    /*
     * Demonstrate the cooking process of the Italian Spaghetti
     */ 
    public void YiDaLiMian()
    {
        dishName = DishesType.yidalimian;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(NoodlePressMainController.instance);
        stageList.Add(PotStageMainController.instance);
        stageList.Add(CuttingBoardMainController.instance);

        StartNextStage();
    }

    /*
     * Demonstrate the cooking process of the Fried Spring Roll
     */
    public void ChunJuan()
    {
        dishName = DishesType.chunjuan;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(DoughStageMainController.instance);
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(MixerMainController.instance);
        stageList.Add(StirStageMainController.instance);
        // The dough controller sits at index 0 and again at index 4; only index 5, the fryer,
        // equals Count - 1, so neither dough entry is flagged final.
        stageList.Add(DoughStageMainController.instance);      
        stageList.Add(FryerStageMainController.instance);      

        StartNextStage();
    }

    /*
     * Demonstrate the cooking process of the BBQ
     */
    public void ShaoKao()
    {
        dishName = DishesType.shaokao;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(ToothPickStageMainController.instance);
        stageList.Add(BarbecueStageMainController.instance);

        StartNextStage();
    }

    public void YangCongTang()
    {
        dishName = DishesType.yancongtan;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(CuttingBoardMainController.instance);
        stageList.Add(StirFryController.instance);


        StartNextStage();
    }

    public void ShouSi()
    {
        dishName = DishesType.shousi;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        // With a single stage, index 0 already equals Count - 1 on the first call, so the cutting
        // board is flagged final immediately.
        stageList.Add(CuttingBoardMainController.instance);


        StartNextStage();
    }

    public void HuangJinYeRongQiu()
    {
        dishName = DishesType.yerongqiu;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(MixerMainController.instance);


        StartNextStage();
    }

    /*
     * Demonstrate the cooking process of the KeKeQuqi
     */
    public void KeKeQuQi()
    {
        dishName = DishesType.quqi;
        currentStageIndex = -1;

        stageList = new List<CookingStageInterface>();
        stageList.Add(MixerMainController.instance);
        stageList.Add(StirStageMainController.instance);

        StartNextStage();
    }


    /*
     * Start the next cooking stage. 
     */ 
    public void StartNextStage()
	{
        // Trace with three stages: successive calls give index 0, 1, 2; at 2, which equals Count -
        // 1, that stage is flagged final; a fourth call gives 3, which the guard in
        // StartNextStageAnimation stops.
        currentStageIndex++;
        if (currentStageIndex == stageList.Count - 1)
        {
            stageList[currentStageIndex].isFinalStage = true;
        }
        // Takes the animated path; StartNextStageNormal performs the same start without the
        // animation.
        StartNextStageAnimation();
    }

    /// <summary>
    /// Starts the current stage at once and passes StartNextStage as its completion callback;
    /// nothing runs once the index passes the last stage.
    /// </summary>
    private void StartNextStageNormal()
    {
        if (currentStageIndex < stageList.Count)
        {
            stageList[currentStageIndex].StartStage(dishName, currentStageIndex, StartNextStage);
        }
    }

    private void StartNextStageAnimation()
    {
        if (currentStageIndex < stageList.Count)
        {
            // The stage starts from the callback handed to StartQiQiAnima, not right away; the
            // lambda reads currentStageIndex when it runs.
            ControlUV.Ins.StartQiQiAnima(UVAnimaType.In, () =>
            {
                stageList[currentStageIndex].StartStage(dishName, currentStageIndex, StartNextStage);
            });
        }
    }

}
