using UnityEngine;
using System.Collections;

/// <summary>
/// A place on the platform where passengers wait; they board through the doors on the platform
/// side, one a door every second.
/// </summary>
public class PassangerSpot : MonoBehaviour {
	public int count;

	public void Init(int count) {
		this.count = count;
	}

	public void GoToTrain(MainTrain train, float delay, bool platform_at_right) {
		StartCoroutine(cr_GoToTrain(train.GetDoors(platform_at_right), delay));
	}

	IEnumerator cr_GoToTrain(Transform[] doors, float delay) {
		yield return new WaitForSeconds(delay);
		while (count > 0) {
			foreach (Transform door in doors) {
				if (count > 0)
					count--;
			}
			yield return new WaitForSeconds(1);
		}
	}

	public void OnDoorsClosed() {
		StopAllCoroutines();
	}
}
