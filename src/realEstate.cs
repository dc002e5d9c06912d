/*
 * Clicking this object loads the real-estate scene and logs a message.
 */
using UnityEngine;

public class realEstate : MonoBehaviour {
	
	
	
    void OnMouseDown()
    {
        Application.LoadLevel("RealEstate");
        Debug.Log("RealEstateScene_Tıkladın");
    }
}
