/*
 * Turns the egg into cooked pieces as the player drags it around the pan. StartSteps stores the
 * callback, gathers four stages of child objects and fades in the first. Each OnDraging call then
 * moves the egg inside the bounds and adds frame time to dragTime. SetScale swaps stage models and
 * thins the oil as that time passes its thresholds, and at the last stage it calls the callback.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DragEgg : BaseDrag, IstirFryInterface
{
    private InvisibleBounds bounds;

    public float dis = 0.1f;

    private Action complete;

    public List<EggData> list = new List<EggData>();
    public float dragTime;
    /// <summary>
    /// Index of the stage now shown; it only increases, so each threshold in SetScale fires once.
    /// </summary>
    private int scaleIndex = 0;
    private OilColor oilColor;


    void Start()
    {
        base.Start();
        oilColor = GetComponentInParent<StirFryEggControl>().oilColor;
    }

    /// <summary>
    /// Collects children named element{index}-0, element{index}-1 and so on, stopping at the first
    /// missing number; index must equal the list's count, which the calls from 0 to 3 ensure.
    /// </summary>
    private void Init(int index)
    {
        list.Add(new EggData());

        int i = 0;
        while (true)
        {
            Transform obj = transform.Find("element" + index + "-" + i);
            if (obj == null)
                break;
            else
            {
                list[index].obj.Add(obj.gameObject);
                i++;
            }
        }
    }

    public void StartSteps(Action OnComplete)
    {
        this.complete = OnComplete;

        bounds = FindObjectOfType<InvisibleBounds>();


        for (int i = 0; i < 4; i++)
        {
            Init(i);
        }
        Set(0);
        list[0].obj[0].GetComponent<Renderer>().material.SetFloat("_alpha", 0f);
        list[0].obj[0].GetComponent<Renderer>().material.DOFloat(1f, "_alpha", 2f);

    }


    void Update()
    {
        base.Update();
    }

    public override void DragBegin(GameObject obj)
    {

    }
    public override void OnDraging(Vector3 posi)
    {
        dragTime += Time.deltaTime;
        posi.y = transform.position.y;
        // With dis at 0.1, x stays between right + 0.13 and left - 0.13, and z stays between up +
        // 0.12 and down - 0.1.
        posi.x = Mathf.Clamp(posi.x, bounds.right.position.x + dis + 0.03f, bounds.left.position.x - dis - 0.03f);
        posi.z = Mathf.Clamp(posi.z, bounds.up.position.z + dis + 0.02f, bounds.dowm.position.z - dis);

        transform.position = posi;
        SetScale();

    }

    /// <summary>
    /// 改模型
    /// </summary>
    private void SetScale()
    {
        // dragTime grows only while dragging, so stage 1 shows after 2 seconds of drag, stage 2
        // after 4 and stage 3 after 6.
        if (dragTime > 2 && scaleIndex == 0)
        {

            scaleIndex = 1;
            Set(1);
            oilColor.SetAlpha(0.9f);

        }
        if (dragTime > 4 && scaleIndex == 1)
        {

            scaleIndex = 2;
            Set(2);
            oilColor.SetAlpha(0.7f);
        }
        if (dragTime > 6 && scaleIndex == 2)
        {

            scaleIndex = 3;
            Set(3);
            complete();

            oilColor.SetAlpha(0.5f);
            Debug.Log("鸡蛋完成");
            StirFryEggControl control = GetComponentInParent<StirFryEggControl>();
            StirFryFireButton ff= FindObjectOfType<StirFryFireButton>();

            
            // Stage-3 pieces move under the food parent and get a shake component, matched to the
            // fire state when a fire button exists.
            foreach (GameObject obj in list[3].obj)
            {
                obj.transform.parent = control.foodParent;
                StirFryFoodShake food= obj.AddComponent<StirFryFoodShake>();
                if (ff != null)
                    food.SwitchIngredientRandomForce(ff.IsFireOn);
            }
        }
    }

    /// <summary>
    /// Activates only the objects of the given stage and hides the other three.
    /// </summary>
    public void Set(int index)
    {

        for (int i = 0; i < 4; i++)
        {
            foreach (GameObject obj in list[i].obj)
            {
                if (i == index)
                {
                    obj.SetActive(true);
                }
                else
                {
                    obj.SetActive(false);
                }
            }
        }
    }



}

public class EggData
{
    public List<GameObject> obj = new List<GameObject>();
}
