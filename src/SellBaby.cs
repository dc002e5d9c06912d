/*
 * Sells baby upgrades in five steps, from level 1 up to 6. Update reloads babyLevel from
 * PlayerPrefs every frame and shows one soldOut marker per step bought. A click buys the next step
 * if money covers its price, using the level that Update last read.
 */
using UnityEngine;

public class SellBaby : MonoBehaviour {

	public GameObject soldOut1;
	public GameObject soldOut2; 
	public GameObject soldOut3;
	public GameObject soldOut4;
	public GameObject soldOut5;
    private float money;
    private int babyLevel;
	/// <summary>
	/// Limits each click to a single step through the if chain below, and is set back to true after
	/// every click.
	/// </summary>
	private bool flag = true;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		babyLevel = PlayerPrefs.GetInt("babyLevel");
		// The marker count is babyLevel minus 1, so level 4 shows soldOut1 to soldOut3. Values
		// without a case leave the markers as they were.
		switch(babyLevel){
		case 1: 
			soldOut1.renderer.enabled = false;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 2:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 3:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 4:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 5:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = true;
			soldOut5.renderer.enabled = false;
			break;
		case 6:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = true;
			soldOut5.renderer.enabled = true;
			break;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		if (babyLevel != 6){
		// Without flag, a click at level 1 with 1500 money would pay 400 and then 800 in the next
		// if. With it, the click stops after the first step, leaving 1100.
		if (babyLevel == 1 && money >= 400 && flag == true){
			babyLevel = 2;
			money = money - 400;
			flag = false;
		} 
		if (babyLevel == 2 && money >= 800 && flag == true){
			babyLevel = 3;
			money = money - 800;
			flag = false;
		}
		if (babyLevel == 3 && money >= 1500 && flag == true){
			babyLevel = 4;
			money = money - 1500;
			flag = false;
		}
		if (babyLevel == 4 && money >= 3500 && flag == true){
			babyLevel = 5;
			money = money - 3500;
			flag = false;
		}
		if (babyLevel == 5 && money >= 5000 && flag == true){
			babyLevel = 6;
			money = money - 5000;
			flag = false;
		}
		// Both values are written even when no step was affordable, in which case they are stored
		// unchanged.
		PlayerPrefs.SetInt("babyLevel", babyLevel);
		PlayerPrefs.SetFloat("money", money);
		flag = true;
		}
	}
}
