/*
 * Clicking this object loads the shop scene and logs a message.
 */
using UnityEngine;

public class Shop : MonoBehaviour {
	



    void OnMouseDown()
    {
        Application.LoadLevel("shopscene");
        Debug.Log("ShopScene_Tıkladın");
    }
}
