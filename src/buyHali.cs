/*
 * Sells comfort upgrades from level 1 up to 5 at prices of 250, 1000, 2500 and 5000. Update
 * reloads comfortLevel from PlayerPrefs each frame and shows one soldOut marker per level bought.
 * A click buys at most one step, using the level that Update last read.
 */
using UnityEngine;

public class buyHali : MonoBehaviour {
	
	public GameObject soldOut1;
	public GameObject soldOut2;
	public GameObject soldOut3;
	public GameObject soldOut4;
	
	private float money;
	private int comfortLevel;
	/// <summary>
	/// Stops the following ifs from cascading: with 1250 money at level 1, a click pays 250 only
	/// and leaves 1000.
	/// </summary>
	private bool flag = true;
	
	// Update is called once per frame
	void Update () {
		
		comfortLevel = PlayerPrefs.GetInt("comfortLevel");
		switch(comfortLevel){
		case 1: 
			soldOut1.renderer.enabled = false;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			break;
		case 2:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			break;
		case 3:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			break;
		case 4:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = false;
			break;
		case 5:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = true;
			break;
		}
		
	}
	
	void OnMouseDown(){
		money = PlayerPrefs.GetFloat("money");
		
		// At level 5, a click changes nothing and writes nothing.
		if (comfortLevel != 5){
		if (comfortLevel == 1 && money >= 250 && flag == true){
			comfortLevel = 2;
			money = money - 250;
			flag = false;
		}
		if (comfortLevel == 2 && money >= 1000 && flag == true){
			comfortLevel = 3;
			money = money - 1000;
			flag = false;
		}
		if (comfortLevel == 3 && money >= 2500 && flag == true){
			comfortLevel = 4;
			money = money - 2500;
			flag = false;
		}
		if (comfortLevel == 4 && money >= 5000 && flag == true){
			comfortLevel = 5;
			money = money - 5000;
			flag = false;
		}
		// Both values are written even when nothing was bought, in which case they are stored
		// unchanged.
		PlayerPrefs.SetInt("comfortLevel", comfortLevel);
		PlayerPrefs.SetFloat("money", money);
		flag = true;
		}
	}
}
