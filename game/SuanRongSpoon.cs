/*
 * Starts the spoon's pour animation when it is dropped: Start subscribes to the drag-drop
 * component's drop event, and the handler stops the spoon's tweens, turns off dragging and plays
 * the Pour state.
 */
using DG.Tweening;
using UnityEngine;

public class SuanRongSpoon : MonoBehaviour
{
    private IngredientDragDropArea idda;
    private Animator anim;

    public SuanRongSpoon()
    {
    }

    // Start is called before the first frame update
    void Start()
    {
        idda = GetComponent<IngredientDragDropArea>();
        anim = GetComponent<Animator>();
        idda.OnDrop += Idda_OnDrop;
    }

    /// <summary>
    /// 执行了下一步骤的动画
    /// </summary>
    private void Idda_OnDrop(object sender, System.EventArgs e)
    {
        // Passing false kills running tweens without jumping them to their end values.
        transform.DOKill(false);
        idda.Draggable = false;
        anim.Play("Pour");
    }
}
