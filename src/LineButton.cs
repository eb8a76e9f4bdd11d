/*
 * Each time it is enabled, sets a line selection button's sprite and clickability, unlocking any
 * line whose id is at most StaticData.LastLine.
 */
using UnityEngine;
using UnityEngine.UI;

public class LineButton : MonoBehaviour {
    public int id;
    public Image img;
    public Sprite close, open;
    public bool isFreeRide;

    void OnEnable() {
        if(id>StaticData.LastLine) {
            img.sprite = close;
            GetComponent<Button>().interactable = false;
            // The Image on the third child is shown only while the button is locked.
            transform.GetChild(2).GetComponent<Image>().enabled = true;
        } else {
            img.sprite = open;
            GetComponent<Button>().interactable = true;
            transform.GetChild(2).GetComponent<Image>().enabled = false;
        }
        // Free-ride buttons are always open, overriding the lock check above.
        if(isFreeRide) {
            img.sprite = open;
            GetComponent<Button>().interactable = true;
            transform.GetChild(2).GetComponent<Image>().enabled = false;
        }
    }

    void Open() {

    }
}
