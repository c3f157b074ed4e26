using UnityEngine;

/// <summary>
/// A set of hint UIs (e.g. a hand showing the gesture), one shown at a time. While switched on,
/// the current hint hides during a press and shows again after the player has been idle for
/// idleTime seconds.
/// </summary>
public class IndicationUISetController : MonoBehaviour
{
    public GameObject[] indicationUIs = new GameObject[0];

    public float idleTime = 3f;

    private int currentIndex;
    private bool isOn;
    private float idleCountDown;

    private void Update()
    {
        if (!isOn)
        {
            return;
        }
        if (Input.GetMouseButton(0))
        {
            idleCountDown = idleTime;
            HideCurrentIndicationUI();
        }
        else if (idleCountDown > 0f && (idleCountDown -= Time.deltaTime) <= 0f)
        {
            DisplayIndicationUI();
        }
    }

    public void UpdateIndex(int index)
    {
        HideCurrentIndicationUI();
        currentIndex = index;
    }

    public void DisplayIndicationUI()
    {
        for (int i = 0; i < indicationUIs.Length; i++)
        {
            if (indicationUIs[i] != null)
            {
                indicationUIs[i].SetActive(i == currentIndex);
            }
        }
    }

    public void DisplayIndicationUI(int index)
    {
        UpdateIndex(index);
        DisplayIndicationUI();
    }

    public void HideCurrentIndicationUI()
    {
        if (currentIndex < indicationUIs.Length && indicationUIs[currentIndex] != null)
        {
            indicationUIs[currentIndex].SetActive(false);
        }
    }

    public void SwitchIndicationUISetController(bool state)
    {
        isOn = state;
        idleCountDown = 0f;
        if (!state)
        {
            HideCurrentIndicationUI();
        }
    }

    public void DestroyAllIndicationUI()
    {
        isOn = false;
        foreach (GameObject ui in indicationUIs)
        {
            if (ui != null)
            {
                Destroy(ui);
            }
        }
    }
}
