/*
 * Places this text once at wake, based on the current screen size.
 */
using UnityEngine;

public class ExpTextOrientation : MonoBehaviour {
	
	void Awake() {
		transform.localPosition = new Vector3(-Screen.width/2.7f, Screen.height/2.15f , 10);
	}
	
	void Update () {		

		
	}
}
