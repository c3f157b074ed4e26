using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Screen-space cooking bar shown at the screen point of a world position: either filled by the
/// caller (SetSlider) or filling itself over a duration (StartMove).
/// </summary>
public class ProgressBar : MonoBehaviour
{
    public enum FoodState
    {
        Raw,
        Cooking,
        Done
    }

    public static ProgressBar Instance;

    public Slider slider;

    private Vector3 worldPosition;
    private Camera cam;
    private float duration;
    private float speed;
    private bool moving;

    /// <summary>
    /// The bar's third that the value has reached.
    /// </summary>
    public FoodState nowFoodState
    {
        get { return (FoodState)Mathf.Min((int)(slider.value * 3f), 2); }
    }

    private void Awake()
    {
        Instance = this;
        if (slider == null)
        {
            slider = GetComponentInChildren<Slider>(true);
        }
    }

    private void Update()
    {
        if (moving)
        {
            slider.value += Time.deltaTime * speed / duration;
            if (slider.value >= 1f)
            {
                moving = false;
                Hide();
            }
        }
        if (cam != null)
        {
            transform.position = cam.WorldToScreenPoint(worldPosition);
        }
    }

    /// <summary>
    /// Fills the bar from 0 to 1 in duration seconds at speed 1; SetSpeed(0) pauses it.
    /// </summary>
    public void StartMove(Vector3 worldPos, float duration, float speed, Camera cam)
    {
        Show(worldPos, cam);
        slider.value = 0f;
        this.duration = duration;
        this.speed = speed;
        moving = true;
    }

    public void SetSpeed(float speed)
    {
        this.speed = speed;
    }

    public void SetSlider(Vector3 worldPos, float value, float max = 1f)
    {
        Show(worldPos, Camera.main);
        SetSlider(value / max);
    }

    public void SetSlider(float value01)
    {
        moving = false;
        slider.value = Mathf.Clamp01(value01);
    }

    public void Hide()
    {
        moving = false;
        gameObject.SetActive(false);
    }

    private void Show(Vector3 worldPos, Camera cam)
    {
        worldPosition = worldPos;
        this.cam = cam;
        gameObject.SetActive(true);
        transform.position = cam.WorldToScreenPoint(worldPos);
    }
}
