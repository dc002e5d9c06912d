/*
 * Plays a timed sequence of five full-screen images, then loads the menu scene.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	
	public GUITexture zero;
	public GUITexture one;
	public GUITexture two;
	public GUITexture three;
	public GUITexture four;
	
	
	// Use this for initialization
	void Start () {
		// Offsetting the inset by half the screen centres each image on its object's position, and
		// the full width and height make it fill the screen.
		zero.guiTexture.pixelInset = new Rect(-Screen.width/2, -Screen.height/2, Screen.width, Screen.height);
		one.guiTexture.pixelInset = new Rect(-Screen.width/2,-Screen.height/2, Screen.width, Screen.height);
		two.guiTexture.pixelInset = new Rect(-Screen.width/2,-Screen.height/2, Screen.width, Screen.height);
		three.guiTexture.pixelInset = new Rect(-Screen.width/2,-Screen.height/2, Screen.width, Screen.height);
		four.guiTexture.pixelInset = new Rect(-Screen.width/2,-Screen.height/2, Screen.width, Screen.height);
		
		// Only the first image starts visible, and FixedUpdate moves to the next one at each 2 s
		// mark.
		zero.gameObject.SetActive(true);
		one.gameObject.SetActive(false);
		two.gameObject.SetActive(false);
		three.gameObject.SetActive(false);
		four.gameObject.SetActive(false);
	}
	
	void FixedUpdate () {
		// The else-if chain makes at most one swap per step, so the images change at 2, 4, 6 and 8
		// s.
		if (Time.time >= 2.0f && zero.gameObject.activeSelf)
		{
			zero.gameObject.SetActive(false);
			one.gameObject.SetActive(true);
		}
		else if (Time.time >= 4.0f && one.gameObject.activeSelf)
		{
			one.gameObject.SetActive(false);
			two.gameObject.SetActive(true);
		}
		else if (Time.time >= 6.0f && two.gameObject.activeSelf)
		{
			two.gameObject.SetActive(false);
			three.gameObject.SetActive(true);
		}
		else if (Time.time >= 8.0f && three.gameObject.activeSelf)
		{
			three.gameObject.SetActive(false);
			four.gameObject.SetActive(true);
		}
		else if (Time.time >= 12.0f)
		{
			// Reached from 12 s on, once image four has shown for 4 s. It runs on each step until
			// the scene changes.
			Application.LoadLevel("menu");
			
		} 
	}
}
