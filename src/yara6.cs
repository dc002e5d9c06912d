/*
 * Sells the final "yaraLevel" step from 6 to 7; Start shows the sold-out marker once the level
 * reaches 7.
 */
using UnityEngine;

public class yara6 : MonoBehaviour {
	public GameObject soldOut;
	float money;
	int yaraLevel;
	
	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 7) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 10000 and exactly level 6, so all earlier steps must be bought first.
		if (money > 10000 && yaraLevel == 6) {
			money -= 10000;
			yaraLevel = 7;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
