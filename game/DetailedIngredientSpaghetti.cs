/*
 * Spaghetti that, once placed, rides in the boiling controller's net and plays animator states for
 * placing, draining and stirring.
 */
using DG.Tweening;
using UnityEngine;

public class DetailedIngredientSpaghetti : MonoBehaviour, IBoilingDetailedIngredient
{
    private BoilingStageController ctrl;

    private Animator anim;

    public void OnPlace(BoilingStageController controller)
    {

        ctrl = controller;

        this.transform.SetParent(this.ctrl.net.contentRoot);
        this.transform.localRotation = Quaternion.identity;
        this.transform.DOLocalMove(Vector3.zero, 0.3f);

        // OnDry and OnStir use this Animator, so OnPlace must run first.
        anim = GetComponent<Animator>();

        anim.Play("放回");
    }

    public void OnDry()
    {
        anim.Play("网沥水");
    }

    public void OnStir()
    {
        anim.Play("网抄水");
    }
}
