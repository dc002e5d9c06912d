/*
 * Sells the "yaraLevel" step from 1 to 2; Start shows the sold-out marker once the level reaches
 * 2.
 */
using UnityEngine;

public class yara1 : MonoBehaviour {
	
	public GameObject soldOut;
	float money;
	int yaraLevel;

	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 2) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 300 and exactly level 1; an unset level reads as 0 and cannot buy.
		if (money > 300 && yaraLevel == 1) {
			money -= 300;
			yaraLevel = 2;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
