/*
 * Serializable holder of two waypoint arrays, DirectWayPoints and ReversWayPoints.
 */
using UnityEngine;
using System;

[Serializable]
public class RailData {
	public Vector3[] DirectWayPoints;
	public Vector3[] ReversWayPoints;
}
