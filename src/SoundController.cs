/*
 * Plays the train sounds: doors opening and closing with their announcements, repeated station
 * announcements while stopped, and a tunnel hum. The hum fades in when the train leaves a station
 * and fades out when it enters one. Callers drive it through OpenDoors, CloseDoors, EnterStation
 * and LeaveStation, and the timed work runs in coroutines.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;
using System.Collections.Generic;
using Fyber;
using EasyRoads3Dv3;




public class SoundController : MonoBehaviour
{
	public AudioSource doors_open;
	public AudioSource doors_close;
	public AudioSource doors_open_announce;
	public AudioSource doors_close_announce;
	public AudioSource tunnel;

	public AudioSource[] random_station;

	private bool on_station;
	private float speed;
	private bool axelerating;
	private float max_axelerating_speed;
	private bool cycle_bool = false;
	private bool train_stop = true;

	public void OpenDoors() {
		StartCoroutine("cr_OpenDoors");
	}


	IEnumerator cr_OpenDoors() {
		doors_open.Play();
		yield return new WaitForSeconds(1);
		doors_open_announce.Play();


	}


	public void CloseDoors(Action close_doors_method) {
		StartCoroutine(cr_CloseDoors(close_doors_method));
	}
	
	IEnumerator cr_CloseDoors(Action close_doors_method) {
		doors_close_announce.Play();


		yield return new WaitForSeconds(0.5f);
		doors_close.Play();
		close_doors_method();
	}


	public void EnterStation() {
		on_station = true;
		// cr_OnStation is started by name so that LeaveStation can stop it with StopCoroutine
		// using the same name.
		StartCoroutine("cr_LeaveTunnel");
		StartCoroutine("cr_OnStation");
	}

	public void LeaveStation() {
		on_station = false;
		StopCoroutine("cr_OnStation");
		StartCoroutine("cr_EnterTunnel");
	}
	

	IEnumerator cr_OnStation() {
	
		// The integer Range gives 4 to 7 whole seconds before the first announcement; later ones
		// come every 30 to 39 seconds.
		yield return new WaitForSeconds(UnityEngine.Random.Range(4, 8));

		
		
		{
			// cycle_bool starts false, so index 1 plays first, then 0, and they keep alternating;
			// random_station needs at least two entries.
			random_station[cycle_bool?0:1].Play();
			cycle_bool = !cycle_bool;
		}
		
		while (on_station) {
			yield return new WaitForSeconds(UnityEngine.Random.Range(30, 40));
			
			
			if (!on_station)
				break;

			{
				random_station[cycle_bool?0:1].Play();
				cycle_bool = !cycle_bool;
			}
			
		}



	}




	IEnumerator cr_EnterTunnel() {
		float i = 0;
		// Volume rises by a fifth of the elapsed time each frame, so it reaches 0.5 after about
		// 2.5 seconds.
		while (i < 0.5f) {
			tunnel.volume = i;
			yield return null;
			i += Time.deltaTime / 5;
		}
	}

	IEnumerator cr_LeaveTunnel() {
		float i = 0.5f;
		while (i > 0) {
			tunnel.volume = i;
			yield return null;
			i -= Time.deltaTime / 5;
		}
	}
}
