/*
 * On click, trades 25 stored money for 25 stored hunger; a balance under 25 leaves both untouched.
 */
using UnityEngine;

public class buytost : MonoBehaviour {
	
	float hunger;
	float money;

	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		hunger = PlayerPrefs.GetFloat ("hunger");
		
		
		if(money >= 25){
			hunger += 25;
			money -= 25;
			PlayerPrefs.SetFloat("money", money);
			PlayerPrefs.SetFloat("hunger", hunger);
		}
	}

}
