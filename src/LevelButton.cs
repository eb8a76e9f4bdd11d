/*
 * Sets up one mission button in the menu. Its mission number comes from its place among its
 * siblings, and it unlocks when the saved progress for the current line reaches that number. Open
 * shows the label, enables the button and puts the line's mission sprite on the third child image.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelButton : MonoBehaviour {
	public Button button;
	public Image block_image;
	public Text label;
	
	private bool opened;
	public int id;
	public int line;
	private int curLine;

	public void OnEnable() {
		Image image = transform.GetChild(2).GetComponent<Image>();
		image.enabled = false;

		 
		// Sibling order sets the number: the third button gets id 3 and the label Mission 3.
		id = transform.GetSiblingIndex() + 1;

		curLine = StaticData.CurrentLine;

		// Lines other than 1 to 3 leave progress at 0, so only mission 1 opens.
		int progress = 0;
		switch (curLine) {
		case 1:
			progress = StaticData.LastUsLevel;
			break;
		case 2: 
			progress = StaticData.LastUkLevel;
			break;
		case 3:
			progress = StaticData.LastJapLevel;
			break;
		default:
			break;
		}

		label.text = "Mission " + id.ToString();

		if (id <= progress) {
			Open();
		}

		if (id == 1) {
			Open();
		}
	}


	public void Open() {
		block_image.enabled = false;
		button.enabled = true;
		label.enabled = true;
		GetComponent<Button>().interactable = true;

		label.text = "Mission " + id.ToString();

		transform.GetChild(2).GetComponent<Image>().enabled = true;
		SetImage();
	}

	private void SetImage() {
		Sprite[] images = new Sprite[10];
		switch (StaticData.CurrentLine) {
		case 1:
			images = UnityEngine.Object.FindObjectOfType<MenuController>().missionUsaSprites;
			break;
		case 2:
			images = UnityEngine.Object.FindObjectOfType<MenuController>().missionEngSprites;
			break;
		case 3: 
			images = UnityEngine.Object.FindObjectOfType<MenuController>().missionJapSprites;
			break;
		default:
			break;
		}

		transform.GetChild(2).GetComponent<Image>().overrideSprite = images[id - 1];
	}
}
