/*
 * Serves as a digit answer button on a Toggle in the same GameObject, showing the digit's sprite
 * at the sprite's own size. Turning the toggle on locks it and raises OnSelect, which
 * ParentVerifier handles. SetNumberProvider must be called before Value is set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Description:ParentVerifier的AnswerButton
/// </summary>
public class PVToggleAnswerButton : MonoBehaviour, IPVAnswerButton
{
    #region Attribute
    [SerializeField]
    private Image numberImg;

    private Toggle toggle;
    private IPVNumberProvider numProv;
    private int val;

    public event EventHandler OnSelect;

    public int Value
    {
        get
        {
            return val;
        }
        set
        {
            val = value;
            // This uses numProv, so the provider must already be set, and the provider must return
            // a Sprite.
            numberImg.sprite = numProv.GetNum(val) as Sprite;
            // The image is resized to the sprite's rect, which keeps digits of different widths
            // from being stretched.
            numberImg.GetComponent<RectTransform>().sizeDelta = numberImg.sprite.rect.size;
        }
    }
    #endregion
    #region Function

    #region Public
    public void ResetState()
    {
        toggle.isOn = false;
        toggle.interactable = true;
    }
    #endregion
    #region Private
    private void Awake()
    {
        toggle = GetComponent<Toggle>();
        // Awake registers the listener once. Toggle must exist before ResetState or SetEnable is
        // called.
        toggle.onValueChanged.AddListener(Toggle_OnValueChanged);
    }
    private void Toggle_OnValueChanged(bool value)
    {
        // Turning off is ignored. That includes ResetState setting isOn to false, which also fires
        // this listener.
        if (toggle.isOn)
        {
            // Locking the button stops it from being turned off and selected again until
            // ResetState runs.
            toggle.interactable = false;
            if (OnSelect != null)
            {
                OnSelect(this, EventArgs.Empty);
            }
        }
    }
    #endregion
    #region Public
    public void SetNumberProvider(IPVNumberProvider numProvider)
    {
        this.numProv = numProvider;
    }

    public void SetEnable(bool isEnable)
    {
        toggle.interactable = isEnable;
    }
    #endregion
    #endregion
}
