using UnityEngine;

public class floridaBuy : MonoBehaviour {

	public GameObject soldOut;
	float money;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// The stored flag is polled every frame, so the marker follows purchases made anywhere.
		if(PlayerPrefs.GetInt("florida") == 1){
			soldOut.renderer.enabled = true;
		}else{
			soldOut.renderer.enabled = false;
		}
	}

	void OnMouseDown(){
		money = PlayerPrefs.GetFloat ("money");
		// The check is strictly greater, so a balance of exactly 2500 cannot buy. Buying also raises
		// the location level to 2, and never lowers it.
		if(money > 2500 && PlayerPrefs.GetInt ("florida")!=1){
			PlayerPrefs.SetInt("florida", 1);
			money-=2500;
			PlayerPrefs.SetFloat("money",money);
			PlayerPrefs.SetInt("locationLevel", Mathf.Max(PlayerPrefs.GetInt("locationLevel"), 2));
		}
	}
}
