/*
 * On start, runs a coroutine that hides the time, pause and first joystick objects, plays a timed
 * camera sequence on level 2, hides the second joystick on levels 3, 5 and 7, then shows missions
 * and enables the Missions component on the controllsCamera-tagged object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class spritRender : MonoBehaviour {
	
	public GameObject missions;
	public GameObject time;
	public GameObject pause;
	public GameObject joystick1;
	public GameObject joystick2;
	public GameObject zebra;

	
	// Use this for initialization
	void Start () {
		StartCoroutine("sprite_display");
		print ("In the start function");
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	IEnumerator sprite_display() {
		// A zero-second wait defers the rest of the work to a later frame, after Start has
		// returned.
		yield return new WaitForSeconds(0.0f);
		
		time.SetActive(false);
		pause.SetActive(false);
		joystick1.SetActive(false);
		
		
		if(Application.loadedLevel == 2){
			
			zebra.animation.Play("idleLookAround");
			
			yield return new WaitForSeconds(2.0f);
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards("SetTar");
			

			yield return new WaitForSeconds (1.5f);
			
			GameObject.FindWithTag ("MainCamera").SendMessageUpwards("SetTar3");
			
		}
		
		if(Application.loadedLevel == 3 || Application.loadedLevel == 5 || Application.loadedLevel == 7 ) {
			joystick2.SetActive(false);
		}
		
		missions.SetActive(true);
		GameObject.FindWithTag("controllsCamera").GetComponent<Missions>().enabled=true;
	}
}
