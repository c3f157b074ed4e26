/*
 * Lets the player drag a sugar bottle on a plane and pour sugar from it. While dragging, a short
 * downward ray from the spout decides whether the bottle is pouring. Pouring tilts the bottle
 * toward rotateDegrees, and once it is nearly fully tilted, moving the mouse spawns sugar pieces
 * at most every 0.2 seconds. The pieces are pooled up to sugarParticleCapacity and reused oldest
 * first.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class DounutSugarBottle : PlaneDragging
{
    public GameObject[] sugarPfs;

    public Transform dropOutTrans;

    public Transform targetRegion;

    public Vector3 rotateDegrees;

    public float rotateSpd;

    public int sugarParticleCapacity = 20;

    public float sugarDropInterval = 0.2f;

    public AudioSource sfx;

    private Tween rotateTween;

    private Vector3 originRotation;

    private bool isPouring;

    private float rotatePercentage;

    private SimpleTimer rotateBackTimer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);

    private SimpleTimer sugarDropTimer = new SimpleTimer(SimpleTimer.SimpleTimerMode.Timeout);

    private Vector3 lastMousePt;

    private Queue<GameObject> sugarParticles;

    public bool HaveEnoughSugarParticles
    {
        get
        {
            // The threshold is 60% of the capacity; with the default of 20, that means 12 spawned
            // pieces.
            return (float)this.sugarParticles.Count >= (float)this.sugarParticleCapacity * 0.6f;
        }
    }

    protected override void Start()
    {
        base.Start();
        // The queue is created here, so reading HaveEnoughSugarParticles before Start runs would
        // hit a null queue.
        this.sugarParticles = new Queue<GameObject>(this.sugarParticleCapacity);
        this.originRotation = base.transform.eulerAngles;
    }

    protected override void OnDragging()
    {
        Ray ray = new Ray(this.dropOutTrans.position, Vector3.down);
        RaycastHit raycastHit;
        // The ray is 0.5 units long from the spout and is limited to layer mask 16.
        if (Physics.Raycast(ray, out raycastHit, 0.5f, 16))
        {
            if (!this.sfx.isPlaying)
            {
                this.sfx.Play();
            }
            this.rotateBackTimer.Stop(true);
            this.isPouring = true;
            Vector3 mousePosition = Input.mousePosition;
            // A piece drops only if the mouse moved since the last frame, the drop timer is idle
            // and the tilt is at least 90%.
            if (mousePosition != this.lastMousePt && !this.sugarDropTimer.IsRunning && this.rotatePercentage >= 0.9f)
            {
                GameObject gameObject;
                if (this.sugarParticles.Count < this.sugarParticleCapacity)
                {
                    gameObject = UnityEngine.Object.Instantiate<GameObject>(this.sugarPfs[UnityEngine.Random.Range(0, this.sugarPfs.Length)]);
                    this.sugarParticles.Enqueue(gameObject);
                }
                else
                {
                    // When the pool is full, the oldest piece is moved to the back and gets its
                    // physics back, because a landed piece is made kinematic.
                    gameObject = this.sugarParticles.Dequeue();
                    this.sugarParticles.Enqueue(gameObject);
                    if (gameObject.GetComponent<Rigidbody>())
                    {
                        gameObject.GetComponent<Rigidbody>().isKinematic = false;
                    }
                }
                gameObject.transform.position = this.dropOutTrans.position;
                gameObject.transform.rotation = UnityEngine.Random.rotation;
                this.sugarDropTimer.Start(0.2f);
            }
            this.lastMousePt = mousePosition;
        }
        else if (!this.rotateBackTimer.IsRunning)
        {
            if (this.rotateBackTimer.Completed)
            {
                this.isPouring = false;
            }
            else
            {
                this.rotateBackTimer.Start(0.2f);
            }
        }
    }

    protected override void OnMouseButtonUp()
    {
        base.OnMouseButtonUp();
        this.isPouring = false;
        // Stopped without completing, so the next miss starts a fresh grace period.
        this.rotateBackTimer.Stop(false);
    }

    protected override void Update()
    {
        this.rotateBackTimer.Update();
        this.sugarDropTimer.Update();
        base.Update();
        // The tilt fraction moves toward 1 while pouring and toward 0 otherwise; for example, with
        // rotateSpd 2, a full tilt takes 0.5 seconds.
        this.rotatePercentage = Mathf.Clamp01(this.rotatePercentage + (float)((!this.isPouring) ? -1 : 1) * Time.deltaTime * this.rotateSpd);
        base.transform.eulerAngles = Vector3.Lerp(this.originRotation, this.originRotation + this.rotateDegrees, this.rotatePercentage);
    }
}
