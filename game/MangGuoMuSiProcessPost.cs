/*
 * Waits for the player to slide the mouse over this object, then plays the separation animation.
 * The cake lifts, this object rises and slides aside, and the cake settles back down before the
 * process reports Complete.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.Events;
using System.Collections;
using Talmenix.Uno;
using DraveTia;

public class MangGuoMuSiProcessPost : BakeProcessBase
{
    [SerializeField] Transform cake;
    [SerializeField] Vector3 cakeMoveUpOffset;
    [SerializeField] GameObject tour;

    bool started;
    MouseSlideDetector msd;

    public override void StartProcess()
    {
        started = true;
        msd = new MouseSlideDetector();
        tour.SetActive(true);
    }

    void Update()
    {
        if (!started)
            return;
        // A press that hits this object starts tracking a slide expected to go upward.
        if (Input.GetMouseButtonDown(0) && FFU.DoRaycastFromMouseAll(gameObject, float.PositiveInfinity, Physics.DefaultRaycastLayers))
        {
            msd.Start(Vector3.up);
        }
        else if (Input.GetMouseButtonUp(0) && msd.Started && msd.Stop())
        {
            // Clearing started stops further input, so the coroutine starts only once.
            started = false;
            StartCoroutine(DoSeparateCoroutine());
        }
    }

    IEnumerator DoSeparateCoroutine()
    {
        tour.SetActive(false);

        // Reparenting the cake first lets this object move later without carrying the cake with
        // it.
        cake.transform.SetParent(transform.parent);
        yield return cake.DOMove(cake.transform.position + cakeMoveUpOffset, 0.5f).WaitForCompletion();

        // step1

        AudioManager.Play("audio/sfx/CJ21_07_01", DraveTia.AudioPlayMode.Multiple, false);
        yield return new WaitForSeconds(0.1f);
        yield return transform.DOMove(transform.position + Vector3.up * 0.05f, 0.5f).WaitForCompletion();

        // step2

        yield return new WaitForSeconds(0.5f);
        AudioManager.Play("audio/sfx/CJ21_07_02", DraveTia.AudioPlayMode.Multiple, false);
        // The target is a fixed local position one unit along x, not an offset from where the
        // object is now.
        yield return transform.DOLocalMove(Vector3.right, 0.5f).WaitForCompletion();

        // step3

        yield return new WaitForSeconds(0.5f);
        AudioManager.Play("audio/sfx/CJ21_07_03", DraveTia.AudioPlayMode.Multiple, false);
        // The cake drops by the same offset from its raised position, back to its starting height.
        yield return cake.DOMove(cake.transform.position - cakeMoveUpOffset, 0.5f).WaitForCompletion();

        Complete = true;
    }
}
