/*
 * Each frame, measures how far the object moved since the last frame; beyond 0.01 units, rotates
 * that movement, scales it by 100, adds it to the attached BendObject's rotationVector and rebends
 * immediately.
 */
using UnityEngine;



/// <summary>

/// 変形コード

/// </summary>

public class TransformationBend : MonoBehaviour
{

	public Transform tar;

	public Vector3 vec = Vector3.forward;



	BendObject bendObj;

	Vector3 lastPosition;



	void Start()
	{

		bendObj = GetComponent<BendObject>();
		// Seeding here makes the first Update see zero movement.
		lastPosition = transform.position;
	}



	void Update()
	{

		var pos = transform.position;

		var diff = pos - lastPosition;



		var warpStrength = pos - lastPosition;

		if (warpStrength.magnitude > 0.01f)
		{

		
			var matrix = Matrix4x4.TRS(
				transform.position,
				transform.rotation,
				Vector3.one
			);

			// The Vector3 becomes a Vector4 with w=0, so translation drops out and only rotation
			// applies.
			var worldWarpStrength = matrix * diff;

			bendObj.rotationVector += (Vector3)worldWarpStrength * 100;
			bendObj.BendImmediately();
		}



		// Updated even below the threshold, so tiny moves never add up.
		lastPosition = pos;
	}

}
