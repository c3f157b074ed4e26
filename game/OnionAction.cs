using DG.Tweening;
using UnityEngine;
public class OnionAction : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        _MoveOnions();
    }

   public void _MoveOnions()
    {
        // Bobs endlessly up and down to a random height between 0 and 0.12 and back, each half
        // taking 0.3 seconds.
        transform.DOLocalMoveY(Random.Range(0, 0.12f), 0.3f).SetEase(Ease.OutBack).SetLoops(-1, LoopType.Yoyo);
    }
}
