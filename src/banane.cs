/*
 * A click spends 10 saved money to add 10 to saved hunger. With less than 10 money, nothing
 * changes.
 */
using UnityEngine;

public class banane : MonoBehaviour {
	
	private float hunger;
	private float money;
	
	void OnMouseDown(){
		money = PlayerPrefs.GetFloat("money");
		hunger = PlayerPrefs.GetFloat("hunger");
		Debug.Log(money);
		if (money >= 10){
			hunger = hunger + 10.0f;
			money = money - 10;
		    PlayerPrefs.SetFloat("money", money);
			PlayerPrefs.SetFloat("hunger", hunger);
		}
	}
}
