using UnityEngine;

/// <summary>
/// Root of a stage's UI prefab. Each step shows its own CookingStepUICollection, found by stepName.
/// </summary>
public class CookingStageBaseUIMainController : MonoBehaviour
{
    public CookingStepUICollection[] uiCollections = new CookingStepUICollection[0];

    // Shows the named collection and hides the other visible ones.
    public virtual void SwitchUICollection(string stepName)
    {
        foreach (CookingStepUICollection collection in uiCollections)
        {
            if (collection.stepName != stepName && collection.uiRootElement != null && collection.uiRootElement.gameObject.activeSelf)
            {
                collection.SwitchUIRootElement(false);
            }
        }
        foreach (CookingStepUICollection collection in uiCollections)
        {
            if (collection.stepName == stepName)
            {
                collection.SwitchUIRootElement(true);
            }
        }
    }

    public virtual void SwitchAllUICollection(bool state)
    {
        foreach (CookingStepUICollection collection in uiCollections)
        {
            collection.SwitchUIRootElement(state);
        }
    }

    public virtual void DestroyUIController()
    {
        Destroy(gameObject);
    }
}
