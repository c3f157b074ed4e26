/*
 * Declares the steps a dish view supplies: entry animation, dish display, sprite refresh and
 * animated exit.
 */
using DG.Tweening;
using UnityEngine;

public abstract class BaseAttribute {

    public abstract void BeginView();
    public abstract void ShowVegetable(string[] message, int id);
    public abstract void RefreshSprite(string[] message);
    public abstract void EndView(TweenCallback _completeAction);
}
