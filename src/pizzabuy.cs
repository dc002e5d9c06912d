/*
 * On click, trades 100 stored money for 100 stored hunger with no cap; a balance under 100 leaves
 * both untouched.
 */
using UnityEngine;

public class pizzabuy : MonoBehaviour {
	
	float hunger;
	float money;

	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		hunger = PlayerPrefs.GetFloat ("hunger");
		
		
		if(money >= 100){
			hunger += 100;
			money -= 100;
			PlayerPrefs.SetFloat("money", money);
			PlayerPrefs.SetFloat("hunger", hunger);
		}
	}

}
