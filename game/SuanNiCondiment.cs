/*
 * On drop, the condiment is placed at the drop region's center plus an offset, starts its pour
 * effect and animation, and slides linearly to a final offset over one second.
 */
using DG.Tweening;
using UnityEngine;

public class SuanNiCondiment : MonoBehaviour
{
    public ParticleSystem pourFx;
    public Vector3 pourPositionOffset;
    public Vector3 pourFinalOffset;
    void Start()
    {
        var idda = GetComponent<IngredientDragDropArea>();
        idda.OnDrop += Idda_OnDrop;
    }

    private void Idda_OnDrop(object sender, System.EventArgs e)
    {
        var idda = sender as IngredientDragDropArea;
        transform.DOKill();
        var bounds = idda.targetRegion.bounds;
        var target = bounds.center;
        // Keeps the object's current height, using only the region center's x and z.
        target = new Vector3(target.x, transform.position.y, target.z);
        transform.position = target + pourPositionOffset;
        pourFx.gameObject.SetActive(true);
        GetComponent<Animator>().SetTrigger("Play");
        transform.DOMove(target + pourFinalOffset, 1).SetEase(Ease.Linear);
        // Disables dragging and unsubscribes, so the pour runs only once.
        idda.Draggable = false;
        idda.OnDrop -= Idda_OnDrop;
    }
}
