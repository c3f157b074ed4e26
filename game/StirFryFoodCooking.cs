/*
 * Tracks whether food is cooking and whether the fire is on, and shows one smoke effect from
 * smokeEffects to match. SetFireButton subscribes to the button's FireStateChanged, and each
 * change copies IsFireOn and replays the current smoke. StartCooking and ReStartFoodCooking attach
 * StirFryFoodColorChange to child renderers whose shader name starts with "Unlit/StirFryFood".
 */
using UnityEngine;
using XLua;

[Hotfix]
public class StirFryFoodCooking : MonoBehaviour
{
    public ParticleSystem[] smokeEffects;

    public float foodTime = 10f;

    int cookingState;

    bool isCooking = false;
    bool isStart = false;
    float nowTime;

    bool isFireOn = false;

    ParticleSystem currentSmoke;

    StirFryFireButton btn;

    // Use this for initialization
    void Start ()
    {
        // Needs at least one element; the first effect is used until the stage advances.
        currentSmoke = smokeEffects[0];
    }

    void GetFood()
    {
        Renderer[] getRenderer = GetComponentsInChildren<Renderer>();
        for (int i = 0; i < getRenderer.Length; i++)
        {
            if (getRenderer[i].sharedMaterial.shader.name.StartsWith("Unlit/StirFryFood"))
            {
                // Prevents repeated calls from StartCooking and ReStartFoodCooking from stacking
                // components, each of which would run its own color timer.
                if (getRenderer[i].gameObject.GetComponent<StirFryFoodColorChange>() == null)
                {
                    getRenderer[i].gameObject.AddComponent<StirFryFoodColorChange>();
                }
            }
        }
    }


    public void StartCooking()
    {
        GetFood();
        isStart = true;
        isCooking = true;
    }

    public void StopFoodCooking()
    {
        isCooking = false;
    }

    public void ReStartFoodCooking()
    {
        GetFood();
        isCooking = true;
        if (isFireOn)
        {
            PlaySmokeEffect();
        }
    }

    private void OnDestroy()
    {
        if (btn != null)
        {
            btn.FireStateChanged -= Btn_FireStateChanged;
        }
    }

    public void SetFireButton(StirFryFireButton btn)
    {
        this.btn = btn;
        // Removing before adding keeps the handler subscribed only once, even if the same button
        // is passed in again.
        btn.FireStateChanged -= Btn_FireStateChanged;
        btn.FireStateChanged += Btn_FireStateChanged;
    }

    private void Btn_FireStateChanged(object sender, System.EventArgs e)
    {
        StirFryFireButton btn = sender as StirFryFireButton;

        isFireOn = btn.IsFireOn;
        PlaySmokeEffect();
    }

    private void SelectSmokeEffect()
    {
        if (cookingState == (int)ProgressBar.Instance.nowFoodState)
        {
            foreach (ParticleSystem smoke in smokeEffects)
            {
                smoke.Stop(true);
            }
            // Runs only when ProgressBar's food state equals the current stage; for example, stage
            // 0 matching selects smokeEffects[1] and moves on to stage 1.
            currentSmoke = smokeEffects[(cookingState) + 1];
            cookingState += 1;
            PlaySmokeEffect();
        }
    }

    private void PlaySmokeEffect()
    {
        
        // Stops every effect first, so afterwards only currentSmoke can be playing.
        foreach (ParticleSystem smoke in smokeEffects)
        {
            smoke.Stop(true);
        }

        if (isFireOn)
        {
            currentSmoke.Play(true);
        }
        else
        {
            currentSmoke.Stop(true);
        }
    }
}
