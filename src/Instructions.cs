/*
 * Clicking this object loads the instructions scene.
 */
using UnityEngine;

public class Instructions : MonoBehaviour {
	
	void OnMouseDown()	{
        Application.LoadLevel("instructions");
    }
}
