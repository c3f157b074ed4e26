/*
 * Runs a pour step. StartStep enables the drop collider and makes the spoon draggable onto it.
 * Dropping the spoon snaps it and the ingredient holder over the collider's center. A coroutine
 * then releases the held ingredients into the pot in three timed batches, removes their physics,
 * lifts the spoon and flags the step complete.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public class StirStageCommonStepSuanRong : StirStageCommonStepController
{
    /// <summary>
    /// 判断是否已经开始此步骤
    /// </summary>
    private bool started = false;

    [SerializeField] private Transform ingredientContainer;
    [SerializeField] private IngredientDragDropArea spoon;
    public StirStageCommonStepSuanRong()
    {
    }

    #region -------------------------- 覆写父类的--->Step_开始搅拌过程，进行搅拌步骤 --------------------------
    /// <summary>
    /// 酸汤进行搅拌的具体过程
    /// </summary>
    public override void StartStep(object controller)
    {
        base.StartStep(controller);
        started = true;
        // The drop collider serves as the spoon's target region and is switched off again on drop.
        ctrl.dropCollider.enabled = true;
        spoon.SetDraggingPlane(ctrl.dragPlane);
        spoon.Draggable = true;
        spoon.targetRegion = ctrl.dropCollider;
        spoon.OnDrop += Spoon_OnDrop;
    }
    #endregion

    #region -------------------------- 搅拌过程的操作 流程是 倒入酸汤---搅拌---下落奶油 --------------------------
    private void Spoon_OnDrop(object sender, EventArgs e)
    {
        //抓取搅拌工具，并且放入锅中
        Vector3 newPos = new Vector3(ctrl.dropCollider.bounds.center.x, spoon.transform.position.y, ctrl.dropCollider.bounds.center.z);
        spoon.transform.position = newPos;
        ingredientContainer.transform.position = newPos;

        ctrl.dropCollider.enabled = false;
        StartCoroutine(DropItemsCoroutine());
    }

    /// <summary>
    /// 完成具体的动画过程
    /// </summary>
    private IEnumerator DropItemsCoroutine()//具体步骤实现
    {
        yield return new WaitForSeconds(0.26666668f);
        int count = ingredientContainer.transform.childCount;
        int num = count / 3;//对酸汤的碗中食材数量进行切割，一个是平分三次，分别下放
        // Integer division: with 7 children, two batches of 2 go first and the last loop moves the
        // remaining 3; with fewer than 3 children, both first batches are empty.
        for (var i = 0; i < num; ++i)
        {
            // Index 0 is used each time because reparenting removes the child from the holder and
            // shifts the rest down.
            var ing = ingredientContainer.transform.GetChild(0);
            ing.SetParent(ctrl.containerIngredientParent, true);
            ing.gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(0.3f);//让酸汤刚开始进行碗中缓慢下放
        for (var i = 0; i < num; ++i)//酸汤的第二轮下放动画
        {
            var ing = ingredientContainer.transform.GetChild(0);
            ing.SetParent(ctrl.containerIngredientParent, true);
            ing.gameObject.SetActive(true);
        }
        yield return new WaitForSeconds(0.3f);
        for (var i = ingredientContainer.transform.childCount; i > 0; --i)
        {
            var ing = ingredientContainer.transform.GetChild(0);
            ing.SetParent(ctrl.containerIngredientParent, true);
            ing.gameObject.SetActive(true);
        }

        yield return new WaitForSeconds(0.5f);
        var ingrediens = ctrl.containerIngredientParent.GetComponentsInChildren<Rigidbody>();
        for (var i = 0; i < ingrediens.Length; ++i)
        {
            // Removing the Rigidbodies stops physics after the ingredients have had half a second
            // to settle.
            Destroy(ingrediens[i]);
        }

        spoon.transform.DOMove(transform.position + Vector3.up * 0.5f, 0.5f);
        yield return new WaitForSeconds(0.5f);
        // Set only after the spoon's 0.5 s lift tween has had time to finish.
        StepCompleted = true;//完了之后打开下一步的剩余步骤，倾倒的执行
    }
    #endregion
}
