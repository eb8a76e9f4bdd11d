/*
 * Links one piece of track to the pieces before and after it and gives its rail data's waypoints
 * for each direction, swapping the two arrays when inversed is set. Because it runs in edit mode,
 * Update can draw both waypoint paths as debug lines in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class SubwayNode : MonoBehaviour {
	public RailData data;
	
	public NodeType type;
	
	public GameObject source;
	
	public SubwayNode next;
	public SubwayNode prev;
	
	public bool inversed;

	public bool DrawLines = false;

	private Station station;

	/// <summary>
	/// Only platform nodes cache their Station, so GetStation returns null for every other node.
	/// </summary>
	void Awake() {
		if(type == NodeType.platform) {
			station = GetComponent<Station>();
		}
	}

	public Station GetStation() {
		return station;
	}

	public Vector3[] WayPointDirect {
		get {
			return inversed ? data.ReversWayPoints : data.DirectWayPoints;
		}
	}
	
	public Vector3[] WayPointRevers {
		get {
			return inversed ? data.DirectWayPoints : data.ReversWayPoints;
		}
	}

	/// <summary>
	/// Counts data.DirectWayPoints, whatever inversed is set to.
	/// </summary>
	public int DirectWaypointsCount {
		get {
			return data.DirectWayPoints.Length;
		}
	}

	void Update() {
		if (!DrawLines) return;
		if (WayPointDirect != null) {
			for (int i = 0; i < WayPointRevers.Length - 1; i++) {
				// The points are local to source's parent, so they are moved into world space
				// before drawing; the reverse path is red and the direct path blue.
				Debug.DrawLine(source.transform.parent.TransformPoint(WayPointRevers[i]),  source.transform.parent.TransformPoint(WayPointRevers[i + 1]), Color.red);
			}
			
			for (int i = 0; i < WayPointDirect.Length - 1; i++) {
				Debug.DrawLine(source.transform.parent.TransformPoint(WayPointDirect[i]),  source.transform.parent.TransformPoint(WayPointDirect[i + 1]), Color.blue);
			}
		}
	}

	void OnDrawGizmos() {
		if (!DrawLines) return;
		if(WayPointDirect == null || WayPointDirect.Length == 0) return;
		
		Gizmos.DrawCube(source.transform.parent.TransformPoint(WayPointDirect[0]),Vector3.one);
	}
}
