/*
 * Sells a one-time unlock stored as "newYork"; Update shows the sold-out marker whenever that flag
 * is 1.
 */
using UnityEngine;

public class newYorkBuy : MonoBehaviour {

	public GameObject soldOut;
	float money;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(PlayerPrefs.GetInt("newYork") == 1){
			soldOut.renderer.enabled = true;
		}else{
			soldOut.renderer.enabled = false;
		}
	}
	
	void OnMouseDown(){
		money = PlayerPrefs.GetFloat ("money");
		// The check is strictly greater, so exactly 6000 cannot buy; the flag check blocks a
		// second purchase.
		if(money > 6000 && PlayerPrefs.GetInt ("newYork")!=1){
			PlayerPrefs.SetInt("newYork", 1);
			money-=6000;
			PlayerPrefs.SetFloat("money",money);
			// Sets locationLevel to 3 outright.
			PlayerPrefs.SetInt("locationLevel", 3);
		}
	}

}
