/*
 * Drags a condiment onto the food and tips its physics contents into the dish. Child rigidbodies
 * are kinematic while the condiment is held. The mouse ray hitting foodIndex.foodCollider ends the
 * drag and sets isDragOver. Rota raises Pour and releases the rigidbodies so the contents fall.
 * After 0.1 s RotaBack tweens the rotation, moves the condiment to a fixed point and raises
 * OperationComplete.
 */
using DG.Tweening;
using UnityEngine;
public class DragCondiment5 : DragCondimentBase
{
    [HideInInspector] public bool isDragOver;
    public ParticleSystem effect;
    public bool isRotaEffect = true;
    private Vector3 startPosi;
    private StirFryDragFoodIndex foodIndex;
    private CondimentControl condi;
    private Quaternion startQua;
    public float angel = -90;

    private void Start()
    {
        base.Start();
        condi = FindObjectOfType<CondimentControl>();
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
    }

    void Update()
    {
        base.Update();
    }

    public override void DragBegin(GameObject obj)
    {
        base.DragBegin(obj);
        // The freeze runs before the isDragOver check, so it also happens on a rejected drag.
        foreach (Rigidbody rigidbody in GetComponentsInChildren<Rigidbody>())
        {
            rigidbody.isKinematic = true;
        }
        if (isDragOver)
        {
            isDrag = false;
            return;
        }
        // Sets the progress bar speed to zero whenever a drag starts.
        ProgressBar.Instance.SetSpeed(0);
        SetDragObjLayer("食物层");
        startPosi = transform.position;
    }

    public override void OnDraging(Vector3 posi)
    {
        transform.position = posi;
        Ray();
    }

    void Ray()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        RaycastHit[] hits = Physics.RaycastAll(ray);
        foreach (RaycastHit item in hits)
        {
            if (item.collider.transform == foodIndex.foodCollider)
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
        Rota();
    }

    void Rota()
    {
        Pour();
        foreach (Rigidbody rigidbody in GetComponentsInChildren<Rigidbody>())
        {
            // Releasing the rigidbodies only after Pour lets the contents drop under physics from
            // where the condiment is.
            rigidbody.isKinematic = false;
        }
        Transform trans = transform;
        // The rotation is captured here and RotaBack tweens back to it.
        startQua = transform.rotation;
        DOVirtual.DelayedCall(0.1f, RotaBack);
    }

    void RotaBack()
    {
        transform.DORotateQuaternion(startQua, 0.4f).OnComplete(delegate
        {
            SetDragObjLayer("Default");
            // The layer goes back to Default before the condiment moves to (0.426, -0.37, 0.217)
            // over 1 s.
            transform.DOMove(new Vector3(0.426f, 0.63f, 0.217f) + Vector3.down, 1).OnComplete(delegate { OperationComplete(); });
        });
    }

    public override void DragOver()
    {
        transform.position = startPosi;
    }
}
