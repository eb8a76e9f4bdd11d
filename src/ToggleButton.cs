using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Only forwards clicks; IsOn changes only the flag and never swaps image.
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
		}
	}

	public void Click() {
		if (OnClick != null)
			OnClick(this);
	}


	
}
