/*
 * Shows one achievement's level on a label and switches its own object off whenever it is enabled
 * while the level is still 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchivView : MonoBehaviour {
	public Text level_label;
	public string key;
	
	public CanvasGroup alpha;
	
	private int level;
		
	public int Level {
		get {  return level;  }
		set {  level = value; 
			level_label.text = "LEVEL " + value.ToString();
		}
	}
	
	void OnEnable() {
		if (level == 0)
			gameObject.SetActive(false);
	}
}
