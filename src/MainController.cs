using UnityEngine;

/// <summary>
/// The start of the Game scene: holds the game until the mission briefing is clicked through.
/// </summary>
public class MainController : MonoBehaviour {

	public static MainController Instance;

	public float kmh;

	public Transform currentGetOutPosition;

	public Tutorial tutorial;

	void Awake() {
		Instance = this;
	}

	void Start() {
		Time.timeScale = 0;
		tutorial.Init();
	}

	public void Resume() {
		Time.timeScale = 1;
	}
}
