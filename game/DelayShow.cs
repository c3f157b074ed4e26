/*
 * Activates the assigned object on OnSetEnable, and turns this object's mesh renderer back on when
 * disabled.
 */
using UnityEngine;

public class DelayShow : MonoBehaviour {
	public float delayTime;

	public GameObject par;
	public void OnSetEnable()
	{
		par.SetActive(true);
	}

	public void OnDisable()
    {
		gameObject.GetComponent<MeshRenderer>().enabled = true;
	}
}
