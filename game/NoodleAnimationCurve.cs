/*
 * Builds three independent AnimationCurves, one per axis, from key arrays where each Vector2 holds
 * time in x and value in y.
 */
using System;
using UnityEngine;

[Serializable]
public class NoodleAnimationCurve
{
	public AnimationCurve xAxis = new AnimationCurve();

	public AnimationCurve yAxis = new AnimationCurve();

	public AnimationCurve zAxis = new AnimationCurve();

	public NoodleAnimationCurve(Vector2[] xAxisKeys, Vector2[] yAxisKeys, Vector2[] zAxisKeys)
	{
		// Fresh curves replace the field initializers' curves, so each axis holds only the keys
		// passed in.
		xAxis = new AnimationCurve();
		foreach (Vector2 key in xAxisKeys)
		{
			xAxis.AddKey(key.x, key.y);
		}
		yAxis = new AnimationCurve();
		foreach (Vector2 key in yAxisKeys)
		{
			yAxis.AddKey(key.x, key.y);
		}
		zAxis = new AnimationCurve();
		foreach (Vector2 key in zAxisKeys)
		{
			zAxis.AddKey(key.x, key.y);
		}
	}
}
