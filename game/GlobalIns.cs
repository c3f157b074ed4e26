/*
 * Keeps one persistent object whose Awake fills static store, match and mention lists for global
 * access, while duplicates destroy themselves. On destroy it looks for the PlayerPrefs key named
 * after LoadVeg.VegName and only logs when that key exists.
 */
using UnityEngine;

public class GlobalIns : MonoBehaviour {
    public static PFStore store;
    public static MatchFoodMessage matchList;
    public static MentionList mentionList;
    public FoodConfigure foodConfigure;
    public static GlobalIns Instance;
    private void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
            // The statics are assigned only by the first instance, so they keep their values
            // across scene loads.
            mentionList = new MentionList();
            matchList = new MatchFoodMessage(5);
            store = new PFStore(foodConfigure.foodList);
            DontDestroyOnLoad(gameObject);
        }
        else if(Instance != this)
        {
            Destroy(gameObject);
        }
    }
    
    
    protected void Exit()
    {
        
        LoadVeg index = LoadVeg.VegName;
        
        if(PlayerPrefs.HasKey(index.ToString()))
        {
            Debug.Log("Delete True");
        }
    }


    /// <summary>
    /// This also runs for duplicates destroyed in Awake, so Exit can run more than once.
    /// </summary>
    public void OnDestroy()
    {
        Exit();
    }

    
    private void Update()
    {
        
    }


  
}
