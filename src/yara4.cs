/*
 * Sells the "yaraLevel" step from 4 to 5; Start shows the sold-out marker once the level reaches
 * 5.
 */
using UnityEngine;

public class yara4 : MonoBehaviour {
	public GameObject soldOut;
	float money;
	int yaraLevel;
	
	void Start () {
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");

		if (yaraLevel < 5) {
			soldOut.renderer.enabled = false;
		} else {
			soldOut.renderer.enabled = true;
		}
	}
	
	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		yaraLevel = PlayerPrefs.GetInt ("yaraLevel");
		// Needs more than 4000 and exactly level 4, so earlier steps must be bought first.
		if (money > 4000 && yaraLevel == 4) {
			money -= 4000;
			yaraLevel = 5;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			soldOut.renderer.enabled = true;
		}
	}
}
