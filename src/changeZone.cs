/*
 * Clicking this object loads the zone-change scene and logs a message.
 */
using UnityEngine;

public class changeZone : MonoBehaviour {



    void OnMouseDown()
    {
        Application.LoadLevel("ChangeZoneScene");
        Debug.Log("ChangeZoneScene_Tıkladın");
    }
}
