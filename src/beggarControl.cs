/*
 * Dresses the beggar scene once at start from saved levels. It shows one of three location
 * backdrops and hides every accessory. It then enables at most one object per category for the
 * baby, comfort, item and yara levels. Level 1, or any value without a case, shows nothing in that
 * category. Update does nothing, so changes to the saved levels show only when the scene starts
 * again.
 */
using UnityEngine;

public class beggarControl : MonoBehaviour {
	public GameObject beggar;
	
	private int locationLevel;
	public GameObject missi;
	public GameObject florida;
	public GameObject newyork;
	
	private int babyLevel;
	public GameObject tas;
	public GameObject oyuncakayi;
	public GameObject unrealistik_bebek;
	public GameObject realistik_bebek;
	public GameObject gercek_bebek;
	
	private int comfortLevel;
	public GameObject karton;
	public GameObject bez;
	public GameObject kilim;
	public GameObject hali;
	
	private int itemLevel;
	public GameObject mendil;
	public GameObject plastik;
	public GameObject kupa;
	public GameObject kep;
	public GameObject melon;
	
	private int yaraLevel;
	public GameObject bant;
	public GameObject sargi;
	public GameObject iz;
	public GameObject alci;
	public GameObject degnek;
	public GameObject kesik;
	
	// Use this for initialization
	void Start () {
		
		
		locationLevel = PlayerPrefs.GetInt("locationLevel");
		// A locationLevel outside 1 to 3 leaves all three backdrops as the scene set them.
		if (locationLevel == 1){
			missi.renderer.enabled = true;
			florida.renderer.enabled = false;
			newyork.renderer.enabled = false;
		}
		else if (locationLevel == 2){
			missi.renderer.enabled = false;
			florida.renderer.enabled = true;
			newyork.renderer.enabled = false;
		}
		else if (locationLevel == 3){
			missi.renderer.enabled = false;
			florida.renderer.enabled = false;
			newyork.renderer.enabled = true;
		}
		
		// Everything is hidden first, so each switch below only has to turn one object on.
		beggar.renderer.enabled = true;
		tas.renderer.enabled = false;
		oyuncakayi.renderer.enabled = false;
		unrealistik_bebek.renderer.enabled = false;
		realistik_bebek.renderer.enabled = false;
		gercek_bebek.renderer.enabled = false;
		karton.renderer.enabled = false;
		bez.renderer.enabled = false;
		kilim.renderer.enabled = false;
		hali.renderer.enabled = false;
		mendil.renderer.enabled = false;
		plastik.renderer.enabled = false;
		kupa.renderer.enabled = false;
		kep.renderer.enabled = false;
		melon.renderer.enabled = false;
		bant.renderer.enabled = false;
		sargi.renderer.enabled = false;
		alci.renderer.enabled = false;
		iz.renderer.enabled = false;
		degnek.renderer.enabled = false;
		kesik.renderer.enabled = false;
		
		// A missing key reads as 0, which matches no case, so nothing is shown for that category.
		babyLevel = PlayerPrefs.GetInt("babyLevel");
		comfortLevel = PlayerPrefs.GetInt("comfortLevel");
		itemLevel = PlayerPrefs.GetInt("itemLevel");
		yaraLevel = PlayerPrefs.GetInt("yaraLevel");
		
		// Baby levels 2 to 6 match the five steps that SellBaby sells.
		switch(babyLevel){
			case 2:
				tas.renderer.enabled = true;
				break;
			case 3:
				oyuncakayi.renderer.enabled = true;
				break;
			case 4:
				unrealistik_bebek.renderer.enabled = true;
				break;
			case 5:
				realistik_bebek.renderer.enabled = true;
				break;
			case 6:
				gercek_bebek.renderer.enabled = true;
				break;
		}
		
		// Comfort stops at level 5, the highest level that buyHali sells.
		switch(comfortLevel){
			case 2:
				karton.renderer.enabled = true;
				break;
			case 3:
				bez.renderer.enabled = true;
				break;
			case 4:
				kilim.renderer.enabled = true;
				break;
			case 5:
				hali.renderer.enabled = true;
				break;
		}
		
		switch(itemLevel){
			case 2:
				mendil.renderer.enabled = true;
				break;
			case 3:
				plastik.renderer.enabled = true;
				break;
			case 4:
				kupa.renderer.enabled = true;
				break;
			case 5:
				kep.renderer.enabled = true;
				break;
			case 6:
				melon.renderer.enabled = true;
				break;
		}
		
		// Yara levels 6 and 7 also hide the base beggar object while showing degnek or kesik.
		switch(yaraLevel){
			case 2:
				bant.renderer.enabled = true;
				break;
			case 3:
				sargi.renderer.enabled = true;
				break;
			case 4:
				alci.renderer.enabled = true;
				break;
			case 5:
				iz.renderer.enabled = true;
				break;
			case 6:
				degnek.renderer.enabled = true;
				beggar.renderer.enabled = false;
				break;
			case 7:
				kesik.renderer.enabled = true;
				beggar.renderer.enabled = false;
				break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}	
}
