/*
 * Drag-to-pour condiment that follows the pointer while dragged. When the pointer ray hits the
 * food collider, it moves to the pour position and tips by angel degrees. It then plays its
 * particle effect and the optional voice clip, tips back, rises one unit and reports completion.
 * isDragOver makes the pour single-use, cancelling any later drag.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using XLua;

public class DragCondiment : DragCondimentBase
{
    [HideInInspector]
    public bool isDragOver;

    public ParticleSystem effect;

    public bool isRotaEffect = true;

    private Vector3 startPosi;

    private StirFryDragFoodIndex foodIndex;

    private Quaternion startQua;

    public float angel = -90f;//旋转角度

    public string sfxKey;//放入食物时播放声效的key

    private void Start()
    {
        base.Start();
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
    }

    private void Update()
    {
        base.Update();
    }

    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        // Child rigidbodies are frozen so they move with the dragged transform, and Rota releases
        // them. This also runs on drags that are cancelled just below.
        foreach (Rigidbody rb in GetComponentsInChildren<Rigidbody>())
        {
            rb.isKinematic = true;
        }
        if (isDragOver)
        {
            isDrag = false;
            return;
        }

        // Progress bar speed drops to zero as soon as a real drag starts.
        ProgressBar.Instance.SetSpeed(0f);
        SetDragObjLayer("食物层");
        startPosi = transform.position;
    }

    public override void OnDraging(Vector3 posi)
    {
        transform.position = posi;
        Ray();
    }

    private void Ray()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        foreach (RaycastHit hit in hits)
        {
            // Every hit along the ray is checked, so colliders in front of the food collider don't
            // block detection.
            if (hit.collider.transform == foodIndex.foodCollider)
            {
                Over();
                isDragOver = true;
                isDrag = false;
                return;
            }
        }
    }

    private void Over()
    {
        transform.DOMove(pourPos, 0.3f).OnComplete(() =>
        {
            Rota();
        });
    }

    private void Rota()
    {
        Pour();
        foreach (Rigidbody rb in GetComponentsInChildren<Rigidbody>())
        {
            rb.isKinematic = false;
        }
        Transform T = transform;
        startQua = transform.rotation;
        // The Z tilt is multiplied in front of the current local rotation, so the default -90 tips
        // the condiment a quarter turn from its pose.
        Quaternion targetQua = Quaternion.Euler(0, 0, angel) * T.localRotation;
        // The effect's world rotation is captured before tipping so isRotaEffect can restore it,
        // keeping the particles aimed as they were.
        Quaternion oldQua = effect.gameObject.transform.rotation;
        T.DORotateQuaternion(targetQua, 0.4f).OnComplete(() =>
        {
            effect.Play();
            if (!string.IsNullOrEmpty(sfxKey))
            {
                AudioManager.Play("audio/voice/$/" + sfxKey, AudioPlayMode.Multiple);
            }
            if (isRotaEffect)
            {
                effect.transform.rotation = oldQua;
            }
            // Reparenting leaves the effect behind when the condiment rises away afterwards.
            effect.gameObject.transform.parent = this.transform.parent;
        });

        // RotaBack runs 1 second after tipping starts, which is 0.6 seconds after the 0.4-second
        // tilt ends.
        DOVirtual.DelayedCall(1f, RotaBack);
    }

    private void RotaBack()
    {
        effect.Stop();
        transform.DORotateQuaternion(startQua, 0.4f).OnComplete(() =>
        {
            transform.DOMove(transform.position + Vector3.up, 1f).OnComplete(() =>
            {
                OperationComplete();
            });
        });
    }

    /// <summary>
    /// Only reached when no pour started, returning the condiment to where this drag began.
    /// </summary>
    public override void DragOver()
    {
        SetDragObjLayer("Default");
        transform.position = startPosi;
    }
}
