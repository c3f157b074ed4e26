/*
 * Settings holder that lasts across scenes. The first instance becomes the static Instance,
 * survives scene loads and builds a match list and a store from the food configuration, while
 * later copies destroy themselves. LoadGameData finds the menu canvas and shows its first child,
 * and ExitReleaseData destroys that canvas.
 */
using UnityEngine;

public class GameSetting : MonoBehaviour {

    public PFStore store;
    GameObject menuCanvas;
    public MatchFoodMessage matchList;
    public MakeConfigure makeConfigure;
    public FoodConfigure foodConfigure;
    public static GameSetting Instance;
    private void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
            matchList = new MatchFoodMessage(5);
            // foodConfigure must be assigned before Awake runs, or reading foodList throws.
            store = new PFStore(foodConfigure.foodList);
        }
        else if (Instance != this)
        {
            Destroy(gameObject);
        }
        
    }
    public void LoadGameData()
    {
        menuCanvas = GameObject.Find("CanvasMenu");
        if(menuCanvas == null)
        {
            Debug.Log("Load Data failure");
            return;
        }
        var child = menuCanvas.transform.GetChild(0).gameObject;

        child.SetActive(true);
    }
    public void SaveGameData()
    { }

    public void ExitReleaseData()
    {
        // menuCanvas is set only by LoadGameData, so without that call nothing is destroyed here.
        if (menuCanvas != null)
        {
            Destroy(menuCanvas);
        }
    }

}
