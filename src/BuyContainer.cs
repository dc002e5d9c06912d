/*
 * Sells the container once for 2000. Each frame shows soldOut while the saved container flag is 1,
 * and a click pays for it and raises houseLevel.
 */
using UnityEngine;

public class BuyContainer : MonoBehaviour {

	public GameObject soldOut;
    
	
	private float money;
	private int houseLevel;
	
	void Start () {
		
	}
	
	void Update () {
		if (PlayerPrefs.GetInt("container") == 1){
			soldOut.renderer.enabled = true;
		}
		else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		
		money = PlayerPrefs.GetFloat("money");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		
		// Money of exactly 2000 is not enough, because the test is strict, and an owned container
		// can't be bought again.
		if (money > 2000 && PlayerPrefs.GetInt("container") != 1){
			PlayerPrefs.SetInt("container", 1);
			money = money - 2000;
			PlayerPrefs.SetFloat("money", money);
			houseLevel++;
			PlayerPrefs.SetInt("houseLevel", houseLevel);
            
		}
		
	}
}
