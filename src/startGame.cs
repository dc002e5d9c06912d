/*
 * Clicking this object loads the scene named Game.
 */
using UnityEngine;

public class startGame : MonoBehaviour {

	void OnMouseDown()
	{
		Application.LoadLevel("Game");
	}
}
