/*
 * Sells the "yaraLevel" step from 2 to 3; Start shows the sold-out marker once the level reaches
 * 3.
 */
using UnityEngine;

public class yara2 : MonoBehaviour {
	
	public GameObject soldOut;
	float money;
	int yaraLevel;

	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 3) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 750 and exactly level 2, so the steps must be bought in order.
		if (money > 750 && yaraLevel == 2) {
			money -= 750;
			yaraLevel = 3;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
