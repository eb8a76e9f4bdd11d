/*
 * Describes one train car: its doors on each side, its cabin, and links to the cars ahead and
 * behind. Move puts this car at the next car's backward point, turns it to face that car's look
 * point, then asks the previous car to follow. One call therefore moves the whole chain down to
 * the last car.
 */
using UnityEngine;

public class Train : MonoBehaviour {

	public Transform[] left_doors;
	public Transform[] right_doors;

	public GameObject interior;
	
	public GameObject enterCabinRight;
	public GameObject enterCabinLeft;
	

	public MeshRenderer[] meshes;

	
	public Transform forward;
	public Transform backward;

	public Transform look_transform;


	public Train next;
	public Train prev;

	public bool headTrain;


	[Header("For get in-out")]
	public Transform[] inner_spawn_points;
	public Transform[] direct_enter_points;
	public Transform[] revers_enter_points;

	public Vector3 out_spawn_point;

	[Header("Cabine")]
	public GameObject cabin;
	public Transform cabinLookPoint;
	public float rotation_speed = 0.01f;

	void Awake() {
		if (cabin == null)
			return;

		// The cabin's renderer and mesh collider are turned off, and on the head car children 3
		// and 4 are turned off as well. cabinLookPoint is then taken from child 0, replacing any
		// value set in the inspector.
		cabin.GetComponent<Renderer>().enabled = false;

		if (headTrain) {
			cabin.transform.GetChild(3).GetComponent<MeshRenderer>().enabled = false;
			cabin.transform.GetChild(3).GetComponent<BoxCollider>().enabled = false;
			
			cabin.transform.GetChild(4).GetComponent<MeshRenderer>().enabled = false;
			cabin.transform.GetChild(4).GetComponent<BoxCollider>().enabled = false;
		}

		cabin.GetComponent<MeshCollider>().enabled = false;
		cabinLookPoint = cabin.transform.GetChild(0);
	}

	public Transform[] GetDoors(bool is_right) {
		// The flag names the platform side, and the doors on that side are returned.
		return is_right ? right_doors : left_doors;
	}

	public virtual void Move(float move_speed, Transform target) {
		transform.position = next.backward.position;
		if (next != null)
			transform.LookAt(next.look_transform);
		if (prev != null)		
			prev.Move(move_speed, backward);
	}

	void OnDrawGizmos() {
	}
}
