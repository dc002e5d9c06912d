/*
 * Sells the tent once for 800. Each frame shows soldOut while the saved tent flag is 1, and a
 * click pays for it and raises houseLevel by one.
 */
using UnityEngine;

public class BuyTent : MonoBehaviour {

	public GameObject soldOut;
    
	
	private float money;
	private int houseLevel;
	
	void Start () {
       
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("tent") == 1){
			soldOut.renderer.enabled = true;
		}
		else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		
		// Exactly 800 is refused, because the comparison is strict, and an owned tent stays owned.
		if (money > 800 && PlayerPrefs.GetInt("tent") != 1){
			PlayerPrefs.SetInt("tent", 1);
			money = money - 800;
			PlayerPrefs.SetFloat("money", money);
			houseLevel++;
			PlayerPrefs.SetInt("houseLevel", houseLevel);
            
		}
		
	}
}
