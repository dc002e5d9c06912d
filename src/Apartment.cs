/*
 * Sells the apartment once for 10000. Each frame shows soldOut while the saved apartment flag is
 * 1, and a click pays for it and raises houseLevel by one.
 */
using UnityEngine;

public class Apartment : MonoBehaviour {

	public GameObject soldOut;
    
	
	private float money;
	private int houseLevel;
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("apartment") == 1){
			soldOut.renderer.enabled = true;
		}
		else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		
		// Money must be strictly above 10000, so exactly 10000 is refused, and a set flag blocks a
		// second purchase.
		if (money > 10000 && PlayerPrefs.GetInt("apartment") != 1){
			PlayerPrefs.SetInt("apartment", 1);
			money = money - 10000;
			PlayerPrefs.SetFloat("money", money);
			houseLevel++;
			PlayerPrefs.SetInt("houseLevel", houseLevel);
            
		}
		
	}
}
