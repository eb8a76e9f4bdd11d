/*
 * Click only raises OnClick; the state flips, and the target moves between its two anchored
 * positions, only when Switch is called.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class SwitchButton : MonoBehaviour {
	

	public event Action<SwitchButton> OnClick;

	public bool isOn;

	public RectTransform target;

	public Vector2 OnPosition;
	public Vector2 OffPosition;

	public void Click() {
		if (OnClick != null) {
			OnClick(this);
		}
	}

	public void Switch() {
		isOn = !isOn;
		target.anchoredPosition = isOn ? OnPosition : OffPosition;
	}

}
