/*
 * Sells the "yaraLevel" step from 3 to 4; Start shows the sold-out marker once the level reaches
 * 4.
 */
using UnityEngine;

public class yara3 : MonoBehaviour {
	
	public GameObject soldOut;
	float money;
	int yaraLevel;

	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 4) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 2000 and exactly level 3; a balance of exactly 2000 cannot buy.
		if (money > 2000 && yaraLevel == 3) {
			money -= 2000;
			yaraLevel = 4;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
