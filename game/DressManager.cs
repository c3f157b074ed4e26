/*
 * Each time the object is enabled, picks one of three outfits from the shared counter
 * StaticManager.randomDress modulo 3. It sets the matching blend-shape weight and tail visibility,
 * and keeps that outfit's Animator for the CrossFade, trigger and Play pass-throughs.
 */
using UnityEngine;

public class DressManager : MonoBehaviour
{

    private Animator _animator;
    public GameObject[] _dressList;
    public float[] _blendDegree;
    public SkinnedMeshRenderer _skinMeshRenderer;
    public GameObject _tail;
    public bool[] _showTailList;
    public void OnEnable()
    {
        _dressList[StaticManager.randomDress % 3].SetActive(true);
        _skinMeshRenderer.SetBlendShapeWeight(42, _blendDegree[StaticManager.randomDress % 3]);
        _tail.SetActive(_showTailList[StaticManager.randomDress % 3]);
        // The post-increment reads before advancing: a counter of 4 picks index 1 here and leaves
        // 5, so the next enable picks index 2.
        _animator = _dressList[StaticManager.randomDress++ % 3].GetComponent<Animator>();
    }

    public void CrossFade(string name, float time)
    {
        _animator.CrossFade(name, time);
    }

    public void TriggerAnimator(string name)
    {
        _animator.SetTrigger(name);
    }

    public void Play(string name)
    {
        _animator.Play(name);
    }

}
