/*
 * Keeps the Map object alive across the scene load, then loads the Game scene on start.
 */
using UnityEngine;

public class LevelLoader : MonoBehaviour {
	public GameObject Map;

	void Start () {
		DontDestroyOnLoad (Map);
		Application.LoadLevel("Game");
	}
}
