/*
 * Variant that pours through an Animator trigger instead of a rotation tween. After the pointer
 * ray hits the food collider, it moves to the pour position, starts the effect, sound and "Play"
 * trigger, and starts the water changer half a second later. After pourDuration it rises one unit
 * and reports completion. isDragOver keeps it to a single pour.
 */
using DG.Tweening;
using DraveTia;
using UnityEngine;
using XLua;

public class DragCondiment2 : DragCondimentBase
{
    public bool isDragOver;

    public ParticleSystem effect;

    public StirFryWaterChanger water;

    public float pourDuration = 1.5f;

    private Vector3 startPosi;

    private StirFryDragFoodIndex foodIndex;

    private Quaternion startQua;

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
        // Unlike DragCondiment, no rigidbodies are frozen here.
        if (isDragOver)
        {
            isDrag = false;
            return;
        }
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
        transform.DOMove(pourPos, 0.35f).OnComplete(() =>
        {
            Rota();
        });
    }

    private void Rota()
    {
        Pour();
        SetDragObjLayer("Default");
        effect.Play();
        AudioManager.Play("audio/sfx/CJ04_16", AudioPlayMode.Multiple);
        // Requires an Animator on this same object.
        GetComponent<Animator>().SetTrigger("Play");

        DOVirtual.DelayedCall(0.5f, () =>
        {
            // The empty callback means the water changer's own completion is not waited for.
            water.StartSteps(() => { });
        });

        // With the default 1.5, the rise starts 1.5 seconds after Rota and ends at 2.5 seconds,
        // then completion is reported.
        transform.DOMove(transform.position + Vector3.up, 1f).SetDelay(pourDuration).OnComplete(() =>
        {
            OperationComplete();
        });
    }

    public override void DragOver()
    {
        SetDragObjLayer("Default");
        transform.position = startPosi;
    }
}
