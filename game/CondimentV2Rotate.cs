/*
 * Adds tilting to the base drag-and-pour behaviour. Start records the starting orientation, swaps
 * in its own put-back and fly-off delegates, and subscribes to OnInZone. On the first zone entry
 * of a drag the bottle tilts to rotateAngles. Put-back and fly-off turn it back to the recorded
 * orientation while it moves, in local or world space as useLocalRotation selects.
 */
using UnityEngine;
using DG.Tweening;
using System;

// 倾倒调味料时候的旋转类并继承自CondimentV2Base
public class CondimentV2Rotate : CondimentV2Base
{
    // 拖动调味料最终状态下需要旋转的角度
    public Vector3 rotateAngles;
    // 选择是local/global参考系统
    public bool useLocalRotation;
    // 原始调味料的方向
    private Vector3 originRotation;

    protected override void Start()
    {
        // Runs first so the base setup is done; the assignments below then override the
        // constructor defaults.
        base.Start();
        if (useLocalRotation)
        {
            originRotation = transform.localRotation.eulerAngles;
        }
        else
        {
            originRotation = transform.rotation.eulerAngles;
        }
        PutBackFunction = CondimentPutBack;
        OnInZone += CondimentOnPour;
        FlyOffFunction = CondimentFlyOff;
    }

    // 倒出调料的时候执行的回调函数，执行旋转动画
    private void CondimentOnPour(object sender, System.EventArgs e)
    {
        if (useLocalRotation)
        {
            // Fires once per drag, because OnInZone is raised only on the first entry.
            transform.DOLocalRotate(rotateAngles, 0.3f);
        }
        else
        {
            transform.DORotate(rotateAngles, 0.3f);
        }
    }

    // 不足一次倒完时将调味料旋转回原方向并放回原位
    private void CondimentPutBack(CondimentV2Base condiment, Vector3 origin)
    {
        if (useLocalRotation)
        {
            condiment.transform.DOLocalRotate(originRotation, 0.3f);
        }
        else
        {
            condiment.transform.DORotate(originRotation, 0.3f);
        }
        // Same 0.5 s drag lock as the default put-back, with a 0.3 s rotation running alongside
        // the move.
        canDragInternally = false;
        condiment.transform.DOMove(origin, 0.5f).OnComplete(() =>
        {
            canDragInternally = true;
        });
    }

    // 倒出完成后的处理，摆正调味料并飞出
    private float CondimentFlyOff(CondimentV2Base condiment, Vector3 target)
    {
        // 0.3s时间把调味料摆正
        if (useLocalRotation)
        {
            condiment.transform.DOLocalRotate(originRotation, 0.3f);
        }
        else
        {
            condiment.transform.DORotate(originRotation, 0.3f);
        }

        // The default returns 0.9 s, longer than the 0.3 s rotation, so completion waits for both
        // animations.
        float result = DefaultFlyOffFunction(condiment, target);
        return result;
    }
}
