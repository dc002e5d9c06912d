/*
 * Sells the "yaraLevel" step from 5 to 6; Start shows the sold-out marker once the level reaches
 * 6.
 */
using UnityEngine;

public class yara5 : MonoBehaviour {
	public GameObject soldOut;
	float money;
	int yaraLevel;
	
	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 6) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 6500 and exactly level 5; a balance of exactly 6500 cannot buy.
		if (money > 6500 && yaraLevel == 5) {
			money -= 6500;
			yaraLevel = 6;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
