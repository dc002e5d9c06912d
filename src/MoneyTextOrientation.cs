/*
 * Positions the money text once at wake, below the level text.
 */
using UnityEngine;

public class MoneyTextOrientation : MonoBehaviour {
	
	void Awake() {

		transform.localPosition = new Vector3(-Screen.width/2.7f, Screen.height/2.6f , 10);
		
	}
	
	void Update () {
		
		
	}
}
