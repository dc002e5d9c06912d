/*
 * Positions the level text once at wake, below the experience text.
 */
using UnityEngine;

public class LevelTextOrientation : MonoBehaviour {
	
	void Awake() {
		transform.localPosition = new Vector3(-Screen.width/2.7f, Screen.height/2.35f , 10);
	}
	
	void Update () {		
		
	}
}
