/*
 * Counts down whole seconds on a label once Init starts it, then calls the given action; a time of
 * 0 or less calls it at once.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;
using System.Collections.Generic;

public class Timer : MonoBehaviour {
	public Text label;
	private int time;
	private Action method;
	
	public void Init(int time, Action method) {
		gameObject.SetActive(true);
		
		this.time = time;
		this.method = method;
		
		StartCoroutine("cr_Timer");
	}
	
	IEnumerator cr_Timer() {
		int sec = time;
		WaitForSeconds wfs = new WaitForSeconds(1);
		while(sec > 0) {
			label.text = TimeToString(sec);
			yield return wfs;
			sec--;
		}
		method();
	}
	
	private string TimeToString(int time) {
		int seconds = time % 60;
		// Formats minutes and zero-padded seconds: 125 gives "2 : 05".
		return (time / 60).ToString() + " : " + (seconds < 10? "0" : string.Empty) + seconds.ToString();
	}
}
