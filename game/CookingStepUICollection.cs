using UnityEngine;

/// <summary>
/// Used to store all the ui elements associated with a given cooking step and control them more easily
/// </summary>
[System.Serializable]
public class CookingStepUICollection
{
    public string stepName;
    public RectTransform uiRootElement;



    #region - Methods -

    public void SwitchUIRootElement(bool state)
    {
        // A missing root makes this a no-op.
        if (uiRootElement != null)
        {
            // Activate before notifying, and notify before deactivating, so listeners always run
            // on an active hierarchy.
            if (state)
            {
                uiRootElement.gameObject.SetActive(true);
                if (uiRootElement.GetComponent<UIRootElementController>() != null)
                    uiRootElement.GetComponent<UIRootElementController>().OnElementEnabled();
            }
            else
            {
                if (uiRootElement.GetComponent<UIRootElementController>() != null)
                    uiRootElement.GetComponent<UIRootElementController>().OnElementDisabled();
                uiRootElement.gameObject.SetActive(false);
            }
        }
    }
    #endregion
}
