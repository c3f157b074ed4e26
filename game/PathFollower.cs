/*
 * Moves the object along a Waypoints path's baked points at moveSpd units per second once
 * StartFollow is called, easing its yaw toward the current target; following stops after the last
 * point is passed.
 */
using UnityEngine;

public class PathFollower : MonoBehaviour {
	public Waypoints path;
	public float moveSpd;
	//可以为0

	public float turningSpd;

	protected bool isFollowing;

	protected int currentPathIndex;

	public void StartFollow() {
		isFollowing = true;
	}

	protected virtual void Update () {
		if (isFollowing) {
			UpdatePathPosition();
		}
	}

	
	protected virtual void UpdatePathPosition() {
		if(currentPathIndex>=path.points.Length){
			isFollowing = false;
			return;
		}
		
		var moveDistance = moveSpd*Time.deltaTime;
		var targetWayPoint = path.points[currentPathIndex];
		var targetVec = targetWayPoint-transform.position;

		Vector3 lookRotation;
		// When this frame's step passes the target, the index advances and skips later points
		// within three steps; e.g. moveSpd 2 at deltaTime 0.02 gives step 0.04, skipping points
		// nearer than 0.12.
		if (moveDistance > targetVec.magnitude) {
			currentPathIndex++;

			while (currentPathIndex < path.points.Length) {
				var tempWayPoint =  path.points[currentPathIndex];
			
				var tempVec = tempWayPoint-transform.position;
				if (tempVec.magnitude < (moveDistance * 3)) {
					currentPathIndex++;
				}else{
					break;
				}
			}
		}

		// The move still uses this frame's original target direction, even after the index
		// advanced.
		transform.position+=targetVec.normalized*moveDistance;

		lookRotation = Quaternion.LookRotation(targetVec).eulerAngles;
		// The blend factor is deltaTime times turningSpd, so with turningSpd 0 the yaw never
		// changes.
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(0, lookRotation.y, 0),  Time.deltaTime * turningSpd);
	}
}
