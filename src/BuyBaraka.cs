/*
 * Sells the baraka once for 250. Update shows soldOut while the saved flag is 1, and a click
 * deducts the price and raises houseLevel.
 */
using UnityEngine;

public class BuyBaraka : MonoBehaviour {

	public GameObject soldOut;
    
	
	private float money;
	private int houseLevel;
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("baraka") == 1){
			soldOut.renderer.enabled = true;
		}
		else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		
		// The strict comparison refuses a balance of exactly 250, and a flag of 1 stops any repeat
		// purchase.
		if (money > 250 && PlayerPrefs.GetInt("baraka") != 1){
			PlayerPrefs.SetInt("baraka", 1);
			money = money - 250;
			PlayerPrefs.SetFloat("money", money);
			houseLevel++;
			PlayerPrefs.SetInt("houseLevel", houseLevel);
            
		}
		
	}
}
