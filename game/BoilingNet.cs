/*
 * Drives the boiling net's two interactions: stirring the contents, then lifting the net out with
 * an upward swipe. Stir starts the stir phase: it enables the stir collider, shows a progress bar
 * and collects the food materials whose shader it tints. PullUp starts the lift phase. Update runs
 * both phase handlers every frame. Each handler does nothing unless its flag is set. Completion is
 * exposed through StirComplete and PullUpComplete, which other code polls. Both phases share
 * currentTourDisplayTime. When the mouse is idle long enough, they show a hint object, either
 * spinTour or pullUpTour.
 */
using UnityEngine;
using System.Collections.Generic;
using DraveTia;

public class BoilingNet : MonoBehaviour
{
    public Transform contentRoot;

    public Collider dropCollider;

    [SerializeField]
    private Collider stirCollider;

    [SerializeField]
    private float stirTime;

    [SerializeField]
    private float tourDisplayTime;

    [SerializeField]
    private GameObject spinTour;

    [SerializeField]
    private GameObject pullUpTour;

    private bool stirComplete;
    public bool StirComplete
    {
        get { return stirComplete; }
        private set { stirComplete = value; }
    }

    private bool pullUpComplete;
    public bool PullUpComplete
    {
        get { return pullUpComplete; }
        private set { pullUpComplete = value; }
    }

    private Animator anim;

    private bool isStiring;
    private Vector3 lastMouse;
    private float currentStirTime;
    private float stirCoolDown;

    private bool isPullingUp;
    private Vector3 pullUpPosition;
    private bool pullUpMouseDown;

    private float currentTourDisplayTime;

    private List<Material> foodMats;

    void Start()
    {
        anim = GetComponent<Animator>();
        // The stir collider starts inactive and is enabled only during the stir and lift phases,
        // so raycasts hit it only while an interaction is active.
        stirCollider.gameObject.SetActive(false);
    }

    public void Stir(Transform progressBarPos)
    {
        isStiring = true;
        currentStirTime = 0f;
        stirCollider.gameObject.SetActive(true);
        ProgressBar.Instance.SetSlider(progressBarPos.position, 0f, 1f);
        currentTourDisplayTime = 0f;

        foodMats = new List<Material>();
        for (int i = 0; i < dropCollider.transform.childCount; i++)
        {
            Transform child = dropCollider.transform.GetChild(i);
            Renderer ren = child.GetComponentInChildren<Renderer>();
            if (ren != null)
            {
                // Only renderers whose shared shader name starts with the stir-fry food prefix are
                // collected; reading ren.material gives each renderer its own material instance,
                // so setting _Degree affects only this net's food.
                if (ren.sharedMaterial.shader.name.StartsWith("Unlit/StirFryFood"))
                {
                    foodMats.Add(ren.material);
                }
            }
        }
    }

    public void PullUp()
    {
        isPullingUp = true;
        currentTourDisplayTime = 0f;
        stirCollider.gameObject.SetActive(true);
    }

    void Update()
    {
        UpdateStirFunction();
        UpdatePullUpFunction();
    }

    private void UpdateStirFunction()
    {
        if (isStiring)
        {
            Vector3 thisMouse = Input.mousePosition;
            // Progress advances only while the button is held, the mouse moved since last frame
            // and the ray hits the stir collider, so holding still adds nothing.
            if (Input.GetMouseButton(0) && lastMouse != thisMouse)
            {
                if (FFU.DoRaycastFromMouse(stirCollider, 10.0f, 1 << stirCollider.gameObject.layer))
                {
                    currentTourDisplayTime = 0f;
                    // Each qualifying frame adds its delta time, clamped to stirTime; with
                    // stirTime 3 at 60 fps, about 180 moving frames fill the bar.
                    currentStirTime = Mathf.Clamp(currentStirTime + Time.deltaTime, 0f, stirTime);
                    float time = (currentStirTime / stirTime);
                    ProgressBar.Instance.SetSlider(time);
                    spinTour.SetActive(false);

                    foreach (Material mat in foodMats)
                    {
                        // _Degree receives the same 0 to 1 ratio as the progress bar, so the food
                        // shading tracks stir progress.
                        mat.SetFloat("_Degree", time);
                    }

                    if (currentStirTime >= stirTime)
                    {
                        isStiring = false;
                        StirComplete = true;
                        stirCollider.gameObject.SetActive(false);
                        ProgressBar.Instance.Hide();
                    }

                    // The cooldown counts down only in qualifying stir frames. When it reaches
                    // zero and the animator is in its empty state, one stir animation plays, every
                    // ingredient is notified and the cooldown is reset to 0.5 s.
                    if (stirCoolDown <= 0f)
                    {
                        AnimatorStateInfo stir = anim.GetCurrentAnimatorStateInfo(0);
                        if (stir.IsName("empty"))
                        {
                            anim.SetTrigger("stir");
                            IBoilingDetailedIngredient[] ingredients = contentRoot.GetComponentsInChildren<IBoilingDetailedIngredient>();
                            foreach (IBoilingDetailedIngredient ingredient in ingredients)
                            {
                                ingredient.OnStir();
                            }

                            stirCoolDown = 0.5f;
                        }
                    }
                    else
                    {
                        stirCoolDown -= Time.deltaTime;
                    }
                }
            }

            // Idle time accumulates only while the button is up; once it reaches tourDisplayTime
            // the stir hint appears, and a qualifying stir frame hides it and clears the timer.
            if (!Input.GetMouseButton(0))
            {
                if (currentTourDisplayTime < tourDisplayTime)
                {
                    currentTourDisplayTime += Time.deltaTime;
                    if (currentTourDisplayTime >= tourDisplayTime)
                    {
                        spinTour.SetActive(true);
                    }
                }
            }

            lastMouse = thisMouse;
        }
    }

    private void UpdatePullUpFunction()
    {
        if (isPullingUp)
        {
            if (!Input.GetMouseButton(0))
            {
                if (currentTourDisplayTime < tourDisplayTime)
                {
                    currentTourDisplayTime += Time.deltaTime;
                    if (currentTourDisplayTime >= tourDisplayTime)
                    {
                        pullUpTour.SetActive(true);
                    }
                }
            }

            if (Input.GetMouseButtonDown(0))
            {
                currentTourDisplayTime = 0f;
                pullUpTour.SetActive(false);

                // A drag counts only if the press starts on the stir collider; the press position
                // is kept for comparison on release.
                if (FFU.DoRaycastFromMouse(stirCollider, 10.0f, 1 << stirCollider.gameObject.layer))
                {
                    pullUpPosition = Input.mousePosition;
                    pullUpMouseDown = true;
                }
            }
            else if (Input.GetMouseButtonUp(0) && pullUpMouseDown)
            {
                Vector3 pos = Input.mousePosition;
                // Screen y grows upward, so the release must sit more than a tenth of the screen
                // height above the press; on a 1080-pixel screen that is over 108 pixels.
                if ((pos - pullUpPosition).y > Screen.height * 0.1f)
                {
                    anim.SetTrigger("up");
                    IBoilingDetailedIngredient[] ingredients = contentRoot.GetComponentsInChildren<IBoilingDetailedIngredient>();
                    foreach (IBoilingDetailedIngredient ingredient in ingredients)
                    {
                        ingredient.OnDry();
                    }
                    PullUpComplete = true;
                    isPullingUp = false;
                }
            }
        }
    }

    /// <summary>
    /// Plays the clip for the stir or pull key; any other key plays nothing.
    /// </summary>
    private void PlaySound(string soundKey)
    {
        if (soundKey == "stir")
        {
            AudioManager.Play("audio/sfx/CJ16_01");
        }
        else if (soundKey == "pull")
        {
            AudioManager.Play("audio/sfx/CJ16_02");
        }
    }
}
