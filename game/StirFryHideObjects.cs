/*
 * Hides the objects in objsToHide in the way chosen by mode when Execute is called. Execute
 * invokes the method whose name equals the enum value, so each HideMode member needs a method with
 * exactly that name. The fade and scale modes tween all the objects, then run the destroy or
 * deactivate step when the returned tween completes.
 */
using UnityEngine;
using DG.Tweening;
using XLua;

[Hotfix]
public class StirFryHideObjects : MonoBehaviour
{
    public enum HideMode
    {
        DestroyImmediately,
        Deactivate, 
        AlphaAndDestroy, 
        AlphaAndDeactivate,
        ScaleAndDestroy,
        ScaleAndDeactivate
    }

    public GameObject[] objsToHide;
    public HideMode mode;
    public string alphaModeColorPropName = "_Color";
    public float transitionDuration;
    
    public void Execute()
    {
        Invoke(mode.ToString(), 0);
    }

    void DestroyImmediately()
    {
        foreach (GameObject obj in objsToHide)
        {
            Destroy(obj);
        }
    }

    void Deactivate()
    {
        foreach (GameObject obj in objsToHide)
        {
            obj.SetActive(false);
        }
    }

    void AlphaAndDestroy()
    {
        Tween tween = Alpha();
        // Null means objsToHide was empty, so there is nothing to hide and no callback to attach.
        if (tween == null)
            return;
        tween.OnComplete(DestroyImmediately);
    }

    void AlphaAndDeactivate()
    {
        Tween tween = Alpha();
        if (tween == null)
            return;
        tween.OnComplete(Deactivate);
    }

    void ScaleAndDestroy()
    {
        Tween tween = Scale();
        if (tween == null)
            return;
        tween.OnComplete(DestroyImmediately);
    }

    void ScaleAndDeactivate()
    {
        Tween tween = Scale();
        if (tween == null)
            return;
        tween.OnComplete(Deactivate);
    }

    Tween Scale()
    {
        Tween t = null;
        foreach (GameObject obj in objsToHide)
        {
            // Only the last tween is kept; because all of them share transitionDuration, its
            // completion stands for the whole set.
            t = obj.transform.DOScale(0, transitionDuration);
        }
        return t;
    }

    Tween Alpha()
    {
        Tween t = null;
        foreach (GameObject obj in objsToHide)
        {
            Renderer rend = obj.GetComponent<Renderer>();
            // Fades the color named by alphaModeColorPropName to fully transparent black on each
            // object's own material instance.
            t = rend.material.DOColor(Color.clear, alphaModeColorPropName, transitionDuration);
        }
        return t;
    }
}
