/*
 * Sells the lux once for 25000. Update shows soldOut while the saved flag is 1, and a click
 * deducts the price and raises houseLevel.
 */
using UnityEngine;

public class BuyLux : MonoBehaviour {

	public GameObject soldOut;
    
	
	private float money;
	private int houseLevel;
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("lux") == 1){
			soldOut.renderer.enabled = true;
		}
		else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		
		// The strict comparison refuses exactly 25000, and a flag of 1 blocks a second purchase.
		if (money > 25000 && PlayerPrefs.GetInt("lux") != 1){
			PlayerPrefs.SetInt("lux", 1);
			money = money - 25000;
			PlayerPrefs.SetFloat("money", money);
			houseLevel++;
			PlayerPrefs.SetInt("houseLevel", houseLevel);
            
		}
		
	}
}
