/*
 * Start samples the BezierCurve at evenly spaced parameters into points and then drops the curve,
 * so later BakeWayPoints calls log an error and keep the old points.
 */
using UnityEngine;
using DraveTia;

public class Waypoints : MonoBehaviour {
	public BezierCurve curve;

	public Vector3[] points;
	public int resolution = 30;
	public float speedMutiplier = 1;
	private float length;
	private bool dirty;

	// Use this for initialization
	void Start () {
		BakeWayPoints();

		curve = null;
	}

	public void BakeWayPoints() {
		if (curve==null) {
			Debug.LogError("no curve.");
			return;
		}
		
		points = new Vector3[resolution];
		for (int i = 0; i < resolution; i++) {

			// t runs from 0 to 1; with 30 the last sample is at 29/29.
			var point = curve.GetVector(resolution > 1 ? i/(float)(resolution - 1) : 0f);

			points[i] = point;
		}

		dirty = true;
	}

	/// <summary>
	/// Sums the distances between neighbouring baked points and caches the sum until the next bake.
	/// </summary>
	public float EstimatedLength() {
		if (!dirty) {
			return length;
		}
		if(points==null&&points.Length == 0){
			return 0;
		}
		var count = points.Length;
		length = 0;

		// With 30 points this adds 29 segment lengths.
		for (int i = 0; i < count - 1; i++) {
			length += (points[i+1]-points[i]).magnitude;
		}
		
		dirty = false;

		return length;
	}
}
