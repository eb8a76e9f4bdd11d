/*
 * Describes one station platform for both directions of travel: each getter uses a bool to pick
 * the direct or reverse camera spot, passenger spots, stop sign or exit point. It also finds the
 * waypoint of the node's track nearest the stop sign and spreads a passenger total over the spots.
 * Boarding and door-closed events are passed on to those spots.
 */
using UnityEngine;

public class Station : MonoBehaviour {
	public string name;

	
	[Header ("Camera")]
	public Transform direct_cam_trans;
	public Transform revers_cam_trans;

	
	[Header ("Passangers")]
	public bool platform_at_right;
	public PassangerSpot[] direct_spots;
	public PassangerSpot[] revers_spots;
	
	
	public GameObject direct_stop;
	public GameObject revers_stop;

	
	[Header ("Exit points")]
	public GameObject direct_exit_point;
	public GameObject revers_exit_point;
	
	[Header ("Spawn points")]
	public Transform[] spawnPoints;

	[Header ("Stop Signal")]
	public float stop_distance_offset = 3;



	public PassangerSpot[] GetPassangerSpots(bool direct) {
		return direct ? direct_spots : revers_spots;
	}

	public GameObject GetStopSign(bool direct) {
		return direct ? direct_stop : revers_stop;
	}
	
	/// <summary>
	/// Despite its name it returns nothing; it stores the chosen exit transform in
	/// MainController.Instance.currentGetOutPosition.
	/// </summary>
	public void GetExitPoint(bool direct) {
		MainController.Instance.currentGetOutPosition = direct ? direct_exit_point.transform : revers_exit_point.transform;
	}

	public Transform GetCameraSpot(bool direct) {
		return direct ? direct_cam_trans : revers_cam_trans;
	} 

	public void ActivateStationCamera(bool direct, Transform camera) {
		camera.SetParent(direct? direct_cam_trans : revers_cam_trans);
		camera.localPosition = Vector3.zero;
		camera.localEulerAngles = Vector3.zero;
	}
	
	public int NearestToStopWp(bool direct) {
		// Waypoints are in the station's local space, so each one is moved into world space before
		// measuring to the stop sign; an empty array returns 0.
		Vector3[] wps =  direct ? GetComponent<SubwayNode>().WayPointDirect : GetComponent<SubwayNode>().WayPointRevers;

		int id = 0;
		float min_distance = float.MaxValue;
		for (int i = 0; i < wps.Length; i++) {
			float d = Vector3.Distance(GetStopSign(direct).transform.position , transform.TransformPoint(wps[i]));
			if (d < min_distance) {
				min_distance = d;
				id = i;
			}
		}

		return id;
	}

	public void SetStopSignal(bool active, bool direct) {
		GameObject target = direct ? direct_stop : revers_stop;
		target.SetActive(active);
	}

	public void InitSpots(bool direct, int total_passangers) {
		PassangerSpot[] spots = GetPassangerSpots(direct);
		int interval      = total_passangers / spots.Length;
		int remaining     = 0;
		int spot_index    = 0;
		
		// When there are no more passengers than spots, the first total_passangers spots get one
		// each, e.g. 3 passengers on 5 spots.
		if (total_passangers <= spots.Length){
			for (int i = 0; i < total_passangers; i++){
				spots[i].Init(1);
			}
			return;
		}
		
		// Otherwise each spot in turn gets total / spots (10 on 4 spots gives 2 each), until the
		// added counts exceed the total or every spot is set.
		while (remaining <= total_passangers){
			spots[spot_index].Init(interval);
			remaining += spots[spot_index].count;
			spot_index += 1;
			if (spot_index >= spots.Length) break;
		}
	}

	
	public void GoToTrain(bool direct, MainTrain train) {
		PassangerSpot[] spots = GetPassangerSpots(direct);
		
		foreach(PassangerSpot spot in spots) {	
			if (spot.count > 0) {
				spot.GoToTrain(train, UnityEngine.Random.Range(0.4f, 0.8f), platform_at_right);
			}
		}
	}

	public void DoorsClosed(bool direct) {
		PassangerSpot[] spots = GetPassangerSpots(direct);

		foreach (PassangerSpot spot in spots) {
			spot.OnDoorsClosed();
		}
	}
}
