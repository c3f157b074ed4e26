/*
 * Holds inspector-assignable events that CookingStepUICollection fires when it shows or hides a
 * step's UI root, so listeners can react.
 */
using UnityEngine;
using UnityEngine.Events;

public class UIRootElementController : MonoBehaviour
{
    // variables
    public UnityEvent onUIRootElementEnabled = new UnityEvent();
    public UnityEvent onUIRootElementDisaabled = new UnityEvent();



    #region - Methods -

    public virtual void OnElementEnabled()
    {
        onUIRootElementEnabled.Invoke();
    }

    public virtual void OnElementDisabled()
    {
        onUIRootElementDisaabled.Invoke();
    }
    #endregion
}
