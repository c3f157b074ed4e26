/*
 * Condiment that tips loose food pieces into the wok. At Start it collects the children of a
 * "food" node under its first child and freezes them while dragged. When the pointer ray hits the
 * food collider, it moves to the pour position, unparents and releases the pieces, and tilts 120
 * degrees. Once tilted, it hands the pieces to the wok's food parent with a shake component.
 * Separately, after 1.5 seconds it tilts back, rises and reports completion.
 */
using System.Collections.Generic;
using DG.Tweening;
using Talmenix;
using UnityEngine;
using XLua;

public class DragCondiment3 : DragCondimentBase
{
    public bool isDragOver;

    private Vector3 startPosi;

    private StirFryDragFoodIndex foodIndex;

    private Quaternion startQua;

    private List<Transform> foodObjList = new List<Transform>();

    private void Start()
    {
        base.Start();
        foodIndex = FindObjectOfType<StirFryDragFoodIndex>();
        GetFoodList();
    }

    private void Update()
    {
        base.Update();
    }

    public override void DragBegin(GameObject obj)
    {
        // Checked before base.DragBegin, so a used condiment skips the base drag start entirely.
        if (isDragOver)
        {
            isDrag = false;
            return;
        }
        base.DragBegin(obj);

        foreach (Transform food in foodObjList)
        {
            // Every collected food child needs a Rigidbody, since the lookup result is used
            // directly.
            food.GetComponent<Rigidbody>().isKinematic = true;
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
        transform.DOMove(pourPos, 0.3f).OnComplete(() =>
        {
            Rota();
        });
    }

    private void Rota()
    {
        Pour();
        foreach (Transform obj in foodObjList)
        {
            obj.GetComponent<Rigidbody>().isKinematic = false;
            // Unparenting lets the pieces fall freely instead of being carried along by the tilt.
            obj.parent = null;
        }

        Transform T = transform;
        startQua = transform.rotation;
        Quaternion targetQua = Quaternion.Euler(0, 0, -120) * T.localRotation;
        T.DORotateQuaternion(targetQua, 1f).OnComplete(() =>
        {
            MoveFood();
        });
        // Tilting back starts at 1.5 seconds, half a second after the 1-second tilt finishes.
        DOVirtual.DelayedCall(1.5f, RotaBack);
    }

    private void RotaBack()
    {
        transform.DORotateQuaternion(startQua, 1f).OnComplete(() =>
        {
            transform.DOMove(transform.position + Vector3.up, 1f).OnComplete(() =>
            {
                OperationComplete();
            });
        });
    }

    public override void DragOver()
    {
        SetDragObjLayer("Default");
        transform.position = startPosi;
    }

    private void GetFoodList()
    {
        // Requires at least one child; if the "food" node is missing, the list stays empty and
        // MoveFood returns at once.
        Transform foods = transform.GetChild(0).Find("food");
        if (foods == null)
        {
            return;
        }
        for (int i = 0; i < foods.childCount; i++)
        {
            foodObjList.Add(foods.GetChild(i));
        }
    }

    private void MoveFood()
    {
        if (foodObjList.Count == 0)
        {
            return;
        }
        StirFryFireButton fireBtn = FindObjectOfType<StirFryFireButton>();
        foreach (Transform UObj in foodObjList)
        {
            // The pieces move to the "Default" layer, together with their children, so they leave
            // the food drag layer.
            UObj.gameObject.layer = LayerMask.NameToLayer("Default");
            UObj.SetChildrenLayer(LayerMask.NameToLayer("Default"));
            StirFryFoodShake foodShake = UObj.gameObject.AddComponent<StirFryFoodShake>();
            if (fireBtn != null)
            {
                // The shake force is set from the fire state at this moment; without a fire button
                // the component keeps its default.
                foodShake.SwitchIngredientRandomForce(fireBtn.IsFireOn);
            }
            // Pieces become children of the wok's food parent.
            UObj.parent = foodIndex.foodParent;
        }
    }
}
