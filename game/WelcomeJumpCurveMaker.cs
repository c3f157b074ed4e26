/*
 * Start builds a three-node curve ending at landPosition; UpdateCurve moves the start to this
 * object, lifts the middle node height above the midpoint, aligns its handles, and rebuilds the
 * curve data.
 */
using UnityEngine;
using DraveTia;

public class WelcomeJumpCurveMaker : MonoBehaviour {
	public BezierCurve curve;
	public Transform landPosition;
	public float height = 0.1f;

	public bool isTest;

	// Use this for initialization
	void Start () {
		curve.AddNode(null);
		BezierCurve.BezierCurveNode newNode = new BezierCurve.BezierCurveNode();
		newNode.type = BezierCurve.ConnectionType.Linked;
		curve.AddNode(newNode);

		newNode = new BezierCurve.BezierCurveNode();
		newNode.origin = landPosition.position;
		curve.AddNode(newNode);
	}
	
	// Update is called once per frame
	void Update () {
		// Rebuilds every frame only in the editor while isTest is set.
		if (Application.isEditor&&isTest) {
			UpdateCurve();
		}
	}


	public void UpdateCurve() {
		var star = curve[0];
		var center = curve[1];
		var end = curve[2];

		star.origin = transform.position;
		center.origin = (end.origin + star.origin) / 2.0f;
		center.origin+=Vector3.up*height;

		var dir = end.origin - star.origin;
		// Start (0,0,0), end (4,0,0) and height 0.1 give a middle node at (2,0.1,0) with handles
		// (-1,0,0) and (1,0,0).
		center.handle0 = -dir*0.25f;
		center.handle1 = -center.handle0;

		curve.UpdateCurveData();
	}
}
