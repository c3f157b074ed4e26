/*
 * Drives the oil-pouring drag. StartSteps initialises, drops the bottle in from two units above
 * its start, then plays the particles and shows a hint object. Dragging keeps the bottle inside
 * inset bounds at a fixed height, and only time spent moving counts. As that time grows, the
 * bottle shrinks and the oil fades in. Once it reaches dragTime, the step is reported, the
 * callback runs, and the bottle and hint are destroyed, with the particles destroyed two seconds
 * later.
 */
using DG.Tweening;
using DraveTia;
using System;
using UnityEngine;

public class StirFryDragOil : BaseDrag, IstirFryInterface
{
    public Action complete;
    public GameObject OilComplete;
    public float dis = 0.1f;
    public float dragTime = 2f;

    public ParticleSystem particles;
    OilColor oilColor;

    public string voiceKey;
    public GameObject tour;

    InvisibleBounds bounds;
    Vector3 startPosi;

    private void StartInit()
    {
        startPosi = transform.position;
        oilColor = OilComplete.GetComponent<OilColor>();
        OilComplete.SetActive(false);
        bounds = FindObjectOfType<InvisibleBounds>();
        if (bounds == null)
        {
            Debug.LogError("未找到InvisibleBounds");
        }
        // SetScale divides by dragTime, so a zero or negative value is replaced with 1.
        if (dragTime <= 0)
        {
            dragTime = 1;
        }

        // Captured before any scaling so SetScale shrinks relative to the full size.
        originScale = transform.localScale;
    }

    int scaleIndex = 0;

    public void StartSteps(Action OnCompleteCallBack)
    {
        StartInit();
        complete = OnCompleteCallBack;
        gameObject.SetActive(true);
        transform.position = new Vector3(startPosi.x, startPosi.y + 2, startPosi.z);
        transform.DOMove(startPosi, 1.0f).OnComplete(()=> {
            particles.Play();
            tour.SetActive(true);
        });
        AudioManager.Play("audio/voice/$/" + voiceKey, AudioPlayMode.Restart);
        CollectByTimes(0);
    }

    void Update()
    {
        base.Update();
        // The particles follow the bottle every frame.
        particles.transform.position = transform.position;
    }
    float timeDragged;

    Vector3 originScale;
    public override void DragBegin(GameObject obj)
    {
        OilComplete.SetActive(true);
        // The oil becomes active but starts invisible on the first grab.
        oilColor.SetAlpha(0);
        if (tour.activeSelf)
        {
            tour.SetActive(false);
        }

        AudioManager.Play("audio/sfx/CJ04_02", AudioPlayMode.Multiple);
    }

    public override void OnDraging(Vector3 posi)
    {
        Vector3 targetPos = transform.position;
        posi.y = targetPos.y;

        if (tour.activeSelf)
        {
            tour.SetActive(false);
        }

        posi.x = Mathf.Clamp(posi.x, bounds.right.position.x + dis, bounds.left.position.x - dis);

        posi.z = Mathf.Clamp(posi.z, bounds.up.position.z + dis, bounds.dowm.position.z - dis);

        // Time accrues only on frames where the clamped position changed, so holding still adds
        // nothing.
        if (transform.position != posi)
        {
            timeDragged += Time.deltaTime;

            transform.position = posi;
            SetScale();
            if (timeDragged >=    dragTime )
            {
                CollectByTimes(1);
                complete();
                Destroy(tour);
                Destroy(gameObject);

                DOVirtual.DelayedCall(2.0f, () =>
                {
                    Destroy(particles);
                });
            }
        }
    }

    void SetScale()
    {
        float t = timeDragged / dragTime;
        // With dragTime 2 after one second of movement, t is 0.5, giving half scale and oil alpha
        // 0.25; scale never drops below 0.4.
        transform.localScale = originScale * Mathf.Max(0.4f, 1 - t);

        oilColor.SetAlphaInstantly(t * 0.5f);
    }

    void CollectByTimes(int step)
    {
        // The step is 0 when the oil step starts and 1 when it finishes.
        KAnalysis.CollectByStep(37, step, 2, "oil", 3, "qmct");
    }
}
