/*
 * Forwards a pour-target collider to the CondimentV2Base on the same GameObject, and does nothing
 * if there is none.
 */
using UnityEngine;

public class CondimentV2TargetColliderAdapter : MonoBehaviour, ICondimentDrag
{
	public void SetPourPosition(Collider collider)
	{
		CondimentV2Base condimentV2Base = GetComponent<CondimentV2Base>();

		if (condimentV2Base != null)
		{
			condimentV2Base.targetCollider = collider;
		}
	}
}
