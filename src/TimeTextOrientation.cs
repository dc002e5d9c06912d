/*
 * Positions the time text once at wake, below the money text.
 */
using UnityEngine;

public class TimeTextOrientation : MonoBehaviour {
		
	
	void Awake() {
		transform.localPosition = new Vector3(-Screen.width/2.7f,Screen.height/3f,-5);
	}
	
	void FixedUpdate () {

	}
}
