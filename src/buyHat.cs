/*
 * Sells a chain of five hat upgrades tracked by the stored "itemLevel", from 1 (none bought) to 6
 * (all bought). Update reloads the level every frame and shows one sold-out marker per bought
 * step. OnMouseDown buys at most one step per click from the stored money and saves both values.
 * OnMouseDown acts on the level Update last loaded, so it relies on Update having run first.
 */
using UnityEngine;

public class buyHat : MonoBehaviour {

	public GameObject soldOut1;
	public GameObject soldOut2;
	public GameObject soldOut3;
	public GameObject soldOut4;
	public GameObject soldOut5;
	float money;
	int itemLevel;
	/// <summary>
	/// Stops the chained ifs from buying several steps in one click: at level 1 with 1650 money,
	/// the click would otherwise reach level 4 with 100 left.
	/// </summary>
	bool flag = true;

	void Update () {
		itemLevel = PlayerPrefs.GetInt ("itemLevel");
		// A level outside 1 to 6, such as 0 for an unset key, matches no case and leaves the
		// markers as they were.
		switch(itemLevel){
		case 1:
			soldOut1.renderer.enabled = false;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 2:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = false;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 3:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = false;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 4:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = false;
			soldOut5.renderer.enabled = false;
			break;
		case 5:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = true;
			soldOut5.renderer.enabled = false;
			break;
		case 6:
			soldOut1.renderer.enabled = true;
			soldOut2.renderer.enabled = true;
			soldOut3.renderer.enabled = true;
			soldOut4.renderer.enabled = true;
			soldOut5.renderer.enabled = true;
			break;
		}
	}

	void OnMouseDown () {
		money = PlayerPrefs.GetFloat ("money");
		if (itemLevel != 6) {
			if(itemLevel == 1 && money >= 150 && flag){
				itemLevel = 2;
				money -= 150;
				flag = false;
			}
			if(itemLevel == 2 && money >= 600 && flag){
				itemLevel = 3;
				money -= 600;
				flag = false;
			}
			if(itemLevel == 3 && money >= 800 && flag){
				itemLevel = 4;
				money -= 800;
				flag = false;
			}
			if(itemLevel == 4 && money >= 1500 && flag){
				itemLevel = 5;
				money -= 1500;
				flag = false;
			}
			if(itemLevel == 5 && money >= 3500 && flag){
				itemLevel = 6;
				money -= 3500;
				flag = false;
			}

			PlayerPrefs.SetInt("itemLevel", itemLevel);

			PlayerPrefs.SetFloat("money", money);
			flag = true;
		}
	}
}
