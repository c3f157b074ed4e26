/*
 * Runs a pouring step before baking. StartProcess caches the bowl's collider, switches the camera
 * and turns on input handling in Update. A press that passes the bowlCollider check starts the
 * slide detector, and a release the detector accepts starts PourCoroutine once, since isPouring
 * then blocks further input. The coroutine moves the bowl, pours, removes the bowl, moves the
 * camera back and sets Complete, the flag BakeStageControl polls on the processes it starts.
 * BakeProgress grows the cake's height with oven progress.
 */
using System.Collections;
using System.Collections.Generic;
using Talmenix.Uno;
using DraveTia;
using UnityEngine;
using DG.Tweening;

public class MangGuoMuSiPreBake : BakeProcessBase,IBakeProgress
{
    public Animator bowl;
    public ParticleSystem pourFx;

    public Transform pourPosition;
    public Transform fluid;
    public Transform fluidFinalPos;
    
    public Transform cake;
    public Transform cakeFinal;

    private bool started;
    private Collider bowlCollider;
    private MouseSlideDetector msd = new MouseSlideDetector();
    private bool isPouring;

    public override void StartProcess()
    {
        started = true;
        
        bowlCollider = bowl.GetComponentInChildren<Collider>();
        CameraUtil.SetCamera(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("烤箱1"));
    }

    public void BakeProgress(float progress)
    {
        // Only the Y scale changes: it is cakeFinal's Y scale times progress, so a final Y of 2 at
        // progress 0.25 gives 0.5, with X and Z kept.
        cake.transform.localScale = new Vector3(cake.transform.localScale.x,cakeFinal.transform.localScale.y * progress, cake.transform.localScale.z);
    }

    void Update()
    {
        if (started && !isPouring)
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (FFU.DoRaycastFromMouseAll(bowlCollider, float.PositiveInfinity,Physics.DefaultRaycastLayers))
                {
                    msd.Start(Vector3.left);
                }
            }
            else if (Input.GetMouseButtonUp(0))
            {
                var result = msd.Stop();
                if (result)
                {
                    isPouring = true;
                    StartCoroutine(PourCoroutine());
                }
            }
        }
    }

    IEnumerator PourCoroutine()
    {
        AudioManager.Play("audio/voice/$/1010",false,-1);
        yield return bowl.transform.DOMove(pourPosition.position,0.5f).WaitForCompletion();
        bowl.SetTrigger("Play");
        pourFx.Play();
        yield return new WaitForSeconds(0.3f);
        yield return fluid.transform.DOMove(fluidFinalPos.position,1f).WaitForCompletion();
        yield return new WaitForSeconds(0.2f);
        yield return bowl.transform.DOMove(bowl.transform.position+Vector3.up*0.5f,0.5f).OnComplete(()=>
        {
            Destroy(bowl.gameObject);
        });
        yield return CameraUtil.MoveCameraYield(Camera.main, KSingleton<GKitchen>.Instance.GetCamera("烤箱"), 1);
        Complete = true;
    }
}
