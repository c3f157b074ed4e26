/*
 * Keeps up to three condiment slots, each a Transform with its own tween effects, and manages the
 * container they sit in. SetCondiment fills the slots, and the count, collider switch and dragging
 * lookup read them and skip empty slots. The container slides in and out with its
 * LDFWTweenPosition, and a reset destroys its children and puts it back at the tween's start
 * position.
 */
using DG.Tweening;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class StirStageCondimentController : MonoBehaviour
{
    public Transform condiment0;
    public Transform condiment1;
    public Transform condiment2;
    public LDFWTweenBase[] condiment0Effects;
    public LDFWTweenBase[] condiment1Effects;
    public LDFWTweenBase[] condiment2Effects;

    public int leftOverCondimnetCount
    {
        get
        {
            // Only slots whose object is set and active count. With slot 0 active, slot 1 hidden
            // and slot 2 empty, the count is 1.
            var condiment0Count = (condiment0 != null && condiment0.gameObject.activeSelf? 1 : 0);
            var condiment1Count = (condiment1 != null && condiment1.gameObject.activeSelf ? 1 : 0);
            var condiment2Count = (condiment2 != null && condiment2.gameObject.activeSelf ? 1 : 0);
            return condiment0Count + condiment1Count + condiment2Count;
        }
    }

    public void SetCondiment(int index, Transform condiment, LDFWTweenBase[] effects)
    {
        // An index outside 0 to 2 changes nothing.
        switch (index)
        {
            case 0:
                condiment0 = condiment;
                condiment0Effects = effects;
                break;
            case 1:
                condiment1 = condiment;
                condiment1Effects = effects;
                break;
            case 2:
                condiment2 = condiment;
                condiment2Effects = effects;
                break;
        }
    }

    public void DisplayCondimentContainer()
    {
        DraveTia.AudioManager.Play("audio/sfx/TY00_03", DraveTia.AudioPlayMode.Multiple, false, -1f);
        GetComponent<LDFWTweenPosition>().Play();
    }

    public void HideCondimentContainer()
    {
        DraveTia.AudioManager.Play("audio/sfx/TY00_03", DraveTia.AudioPlayMode.Multiple, false, -1f);
        GetComponent<LDFWTweenPosition>().PlayReverse();
    }

    public void ResetCondimentContainer()
    {
        while (transform.childCount > 0)
        {
            var child = transform.GetChild(0);
            // Destroy only takes effect at the end of the frame. Detaching first makes childCount
            // drop now, and without it this loop would never end.
            child.SetParent(null);
            UnityEngine.Object.Destroy(child.gameObject);
        }
        transform.localPosition = GetComponent<LDFWTweenPosition>().fromValue;
    }

    public void SwitchCondimentColliders(bool state)
    {
        Transform[] condiments = new Transform[] {condiment0, condiment1, condiment2};
        foreach(Transform con in condiments)
        {
            // Slots without a CondimentV2Base are skipped here.
            if(con != null && con.GetComponent<CondimentV2Base>() != null)
            {
                con.GetComponent<CondimentV2Base>().CanDrag = state;
            }
        }
        
    }

    public void GetCurrentDraggingCondiment(out Transform condiment, out LDFWTweenBase[] tweeners)
    {
        // Checks slots in order 0, 1, 2 and returns the first one being dragged. Unlike the
        // collider switch, this needs every filled slot to carry a CondimentV2Base.
        if(condiment0 != null &&condiment0.GetComponent<CondimentV2Base>().IsDragging)
        {
            condiment = condiment0;
            tweeners = condiment0Effects;
        }
        else if(condiment1 != null && condiment1.GetComponent<CondimentV2Base>().IsDragging)
        {
            condiment = condiment1;
            tweeners = condiment1Effects;
        }
        else if(condiment2 != null && condiment2.GetComponent<CondimentV2Base>().IsDragging)
        {
            condiment = condiment2;
            tweeners = condiment2Effects;
        }
        else
        {
            // When nothing is dragged, both outputs are null, so callers must check them.
            condiment = null;
            tweeners = null;
        }
    }

}
