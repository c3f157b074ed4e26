/*
 * Brings a dish in and runs the drag-food step found in its children. The object is placed one
 * unit left of the dish start point, slides there in one second, then starts the child step.
 * Completion arrives through the child's OnComplete event rather than through the empty callback.
 */
using Talmenix;
using DG.Tweening;
using System;
using UnityEngine;

public class StirFryDragFoodControl : MonoBehaviour, IstirFryInterface
{
    private Action OnComplete;

    public void StartSteps(Action OnComplete)
    {
        this.OnComplete = OnComplete;
        DraveTia.AudioManager.Play("audio/sfx/TY00_03");

        StirFryController sfc = FindObjectOfType<StirFryController>();
        transform.position = new Vector3(sfc.dishStartPoint.position.x - 1f, sfc.dishStartPoint.position.y, sfc.dishStartPoint.position.z);

        IStirFryDragFood sfdf = transform.GetComponentOnlyInChildren<IStirFryDragFood>(false);
        sfdf.OnComplete += Sfdf_OnComplete;
        transform.DOMove(sfc.dishStartPoint.position, 1f).OnComplete(() =>
                                        {
                                            sfdf.StartSteps(() =>
                                            {

                                            });
                                        });
    }

    private void Sfdf_OnComplete(object sender, EventArgs e)
    {
        DraveTia.AudioManager.Play("audio/sfx/TY00_06");
        (sender as IStirFryDragFood).OnComplete -= Sfdf_OnComplete;
        transform.DOMove(transform.position + Vector3.up, 0.5f).OnComplete(() =>
           {
               Destroy(gameObject);
           });
        // Runs right away, without waiting for the half-second lift and destroy to finish.
        OnComplete();
    }
}
