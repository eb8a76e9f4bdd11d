using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Forwards clicks; setting IsOn shows image_on or image_off on image.
/// </summary>
public class ToggleButton : MonoBehaviour 
{
	public Action<ToggleButton> OnClick;
	bool is_on;
	public Image image;
	public Sprite image_on;
	public Sprite image_off;

	public bool IsOn {
		get {
			return is_on;
		}
		set { 
			is_on = value;
			image.sprite = value ? image_on : image_off;
		}
	}

	public void Click() {
		if (OnClick != null)
			OnClick(this);
	}


	
}
