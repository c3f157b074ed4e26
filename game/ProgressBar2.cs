/*
 * Keeps the newest instance in a static field for callers. Reset and SetPercentage write the
 * slider, with percentages clamped to 0 through 1, while Display and Hide toggle the object.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Progress bar of the stir stage, filled by the caller.
/// </summary>
public class ProgressBar2 : MonoBehaviour
{
    public static ProgressBar2 instance;

    public Slider slider;

    private void Awake()
    {
        instance = this;
        if (slider == null)
        {
            slider = GetComponentInChildren<Slider>(true);
        }
    }

    public void Reset()
    {
        slider.value = 0f;
    }

    public void Display()
    {
        gameObject.SetActive(true);
    }

    public void SetPercentage(float percentage)
    {
        slider.value = Mathf.Clamp01(percentage);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }
}
