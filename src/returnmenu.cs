/*
 * Loads the scene named "menu 1" when this object is clicked.
 */
using UnityEngine;

public class returnmenu : MonoBehaviour {

	void OnMouseDown () {
		Application.LoadLevel ("menu 1");
	}
}
