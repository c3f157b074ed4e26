/*
 * Debug helper: applies the inspector value TIME to Time.timeScale at start, lets V pause and L
 * resume, and wipes PlayerPrefs on destroy. SetDebug clears saved preferences, then purchases five
 * dishes through the store and adds the same five to the match list.
 */
using UnityEngine;
using DraveTia;
using DG.Tweening;

public class DebugTest : MonoBehaviour
{
    public static DishesType myTest;

    public static float TIMESCALE;
    public DishesType dish;

    public float TIME;
    // Use this for initialization
     void Start()
    {
        // A TIME of 0 freezes everything that uses scaled time from the first frame.
        Time.timeScale = TIME;
    }

    void Update()
    {
      if (Input.GetKeyDown(KeyCode.V))
            Time.timeScale = 0;
      if(Input.GetKeyDown(KeyCode.L))
            Time.timeScale = 1;
    }

    public void OnDestroy()
    {
        PlayerPrefs.DeleteAll();
    }

    public void SetDebug()
    {
        // Every PlayerPrefs key is erased before the dishes are granted.
        PlayerPrefs.DeleteAll();
        GlobalIns.store.Purchase(DishesType.dunfentiao.ToString());
        GlobalIns.store.Purchase(DishesType.shaokao.ToString());
        GlobalIns.store.Purchase(DishesType.shousi.ToString());
        GlobalIns.store.Purchase(DishesType.quqi.ToString());
        GlobalIns.store.Purchase(DishesType.chaodan.ToString());

        GlobalIns.matchList.AddFoodName(DishesType.dunfentiao);
        GlobalIns.matchList.AddFoodName(DishesType.shaokao);
        GlobalIns.matchList.AddFoodName(DishesType.shousi);
        GlobalIns.matchList.AddFoodName(DishesType.quqi);
        GlobalIns.matchList.AddFoodName(DishesType.chaodan);
    }
}
