using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;

/// <summary>
/// Shows a speed limit sign with a value picked at random from SpeedTypes and blinks it five times.
/// After that it raises OnBrake on every frame that MainController.Instance.kmh is above the limit,
/// until Hide is called.
/// </summary>
public class SpeedLimit : MonoBehaviour {

	public float[] SpeedTypes = {40f, 50f, 60f};
	
	public GameObject the_sign;
	public Text label;
	
	
	public event Action OnBrake;
	public event Action OnTime;


	private bool active;

	public void Activate() {
		int id = UnityEngine.Random.Range(0, SpeedTypes.Length);

		check_speed = SpeedTypes[id];
		label.text = check_speed.ToString();
		the_sign.gameObject.SetActive(true);
		gameObject.SetActive(true);
		active = true;
		StartCoroutine("cr_Start");
	}

	private float check_speed;
	private bool started  = false;

	IEnumerator cr_Start() {
		started = false;
		// Each cycle hides the sign for one second and shows it for one, so checking starts about
		// ten seconds after Activate.
		for (int i = 0; i < 5; i++)
		{
			the_sign.gameObject.SetActive(false);
			yield return new WaitForSeconds(1f);
			the_sign.gameObject.SetActive(true);
			yield return new WaitForSeconds(1f);
		}

		started = true;
		
	}

	public void Hide() {
		active = false;
		StopAllCoroutines();
		gameObject.SetActive(false);
		the_sign.gameObject.SetActive(false);
	}

	public bool Active {
		get {
			return active;
		}
	}

	/// <summary>
	/// The comparison is strict, so driving exactly at the limit does not count.
	/// </summary>
	public bool BrakeLimit() {
		return MainController.Instance.kmh > check_speed;
	}


	void Update() {
		if (!active) return;

		if (started && BrakeLimit() && OnBrake != null) {
			OnBrake();
		}	
	}

	

}
