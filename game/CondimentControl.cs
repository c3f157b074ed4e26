/*
 * Runs a condiment-adding step. StartSteps collects every child ICondiment, subscribes to its
 * completion, gives each pourer the endPoint position and slides the object in from 1 unit to the
 * left. Each completion increments overCount. When the count equals the number of condiments, the
 * stored callback fires, and the object slides back out and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

public class CondimentControl : MonoBehaviour, IstirFryInterface
{
    public Transform endPoint,endPoint2;
    public ICondiment[] dragCondimentList;

    private Vector3 startPoint;
    private System.Action complete;
    private int overCount;
    private void Start()
    {
        transform.parent = null;
    }

    public void StartSteps(System.Action OnComplete)
    {
        dragCondimentList = GetComponentsInChildren<ICondiment>();
        foreach (var item in dragCondimentList)
        {
            item.OnComplete += OnCondimentComplete;
            // Only condiments that also implement ICondimentPour receive a pour target; endPoint2
            // is not used here.
            if (item is ICondimentPour) (item as ICondimentPour).SetPourPosition(endPoint.position);
        }
        startPoint = transform.position;
        transform.position = new Vector3(transform.position.x - 1.0f, transform.position.y, transform.position.z);
        transform.DOMove(startPoint,1.0f);
        complete = OnComplete;
    }

    private void OnCondimentComplete(object sender, System.EventArgs e)
    {
        OverCount();
        (sender as ICondiment).OnComplete -= OnCondimentComplete;
    }
    
    public void OverCount()
    {
        overCount++;
        // The count only reaches Length if every condiment raises OnComplete. With no child
        // condiments, OverCount is never called and the callback never fires.
        if(overCount == dragCondimentList.Length)
        {
            complete();
            transform.DOMove(new Vector3(transform.position.x - 1.0f, transform.position.y, transform.position.z),1.0f)
                .OnComplete(()=> 
                {
                    Destroy(gameObject);
                });
        } 
    }
}
