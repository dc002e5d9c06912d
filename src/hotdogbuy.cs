/*
 * On click, trades 40 stored money for 40 stored hunger; a balance under 40 leaves both untouched.
 */
using UnityEngine;

public class hotdogbuy : MonoBehaviour {
	
	float hunger;
	float money;

	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		hunger = PlayerPrefs.GetFloat ("hunger");
		
		
		if(money >= 40){
			hunger += 40;
			money -= 40;
			PlayerPrefs.SetFloat("money", money);
			PlayerPrefs.SetFloat("hunger", hunger);
		}
	}

}
