/*
 * Runs the play scene as a working day from 9:00 to 18:00. Start loads the saved state, seeding
 * defaults on first run, and derives fixed coefficients from the saved levels. FixedUpdate then
 * drains hunger, comfort and morale and recomputes the static probability. It also spawns
 * customers at random, advances the clock, and either saves progress at day end or resets it when
 * hunger runs out. State crosses scenes through the PlayerPrefs keys that the shop scripts also
 * read and write.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameItems : MonoBehaviour {

	public GameObject customer;
	public GameObject hungerStatus;
	public GameObject comfortStatus;
	public GameObject moraleStatus;
	public Text timeText;
	public Text moneyText;
	public Text levelText;
	public Text expText;
	private int day = 1;
	private int dayTimeHour;
	private int dayTimeMinute;
	private int timeCounter;
	private bool isEnd;
	private bool isStart;
	private float mainCoefficient;
	private int customerOrNot;
	public static int yaraLevel = 7;
	public static int itemLevel = 6;
	public static int comfortLevel = 1;
	public static int babyLevel = 6;
	public static int locationLevel = 3;
	public static int speechSkill = 1;
	public static int roleSkill = 1;
	
	private float timeKeeper;
	public GameObject dayIsOverTexture;
	public GameObject gameOverTexture;
	private float comfortReduce = 0.003f;
	private float hungerReduce = 0.003f;
	private float moraleReduce = 0.003f;
	private float nextLevel = 100;

	public static float money;
	private float moneyMultiplier;
	private float hunger = 100;
	private float comfort = 100;
	private float morale = 100;
	private bool dayEndFlag = false;
	public static float experiencePoint = 1;
	private float level;
	private float skillCoefficient;
	private float itemCoefficient;
	private float needsCoefficient;
	private float locationCoefficient;
	private int firstTime;
	public static float probability;
	public static int houseLevel;
	

	private int totalLevel, totalSkill;
	
	

	/// <summary>
	/// The clone is stored back into customer, so later spawns copy the latest clone rather than
	/// the original object.
	/// </summary>
	void CreateCustomer(){
    	customer = Instantiate(customer, new Vector3(-20, 0, 0), Quaternion.identity) as GameObject;
	}
	
	
	void Start () {

		firstTime = PlayerPrefs.GetInt("firstTime");
		// GetInt returns 0 for a missing key, so this block seeds defaults once and then sets
		// firstTime to 1.
		if (firstTime == 0){
			PlayerPrefs.SetInt("day", 1);
			PlayerPrefs.SetFloat("comfort", 100);
			PlayerPrefs.SetFloat("hunger", 100);
			PlayerPrefs.SetFloat("morale", 100);
			PlayerPrefs.SetFloat("level", 1);
			PlayerPrefs.SetFloat("experiencePoint", 1);
			PlayerPrefs.SetInt("speechSkill", 1);
			PlayerPrefs.SetInt("roleSkill", 1);
			PlayerPrefs.SetInt("itemLevel", 1);
			PlayerPrefs.SetInt("babyLevel", 1);
			PlayerPrefs.SetInt("yaraLevel", 1);
			PlayerPrefs.SetFloat("money", 400);
			PlayerPrefs.SetInt("firstTime", 1);
			PlayerPrefs.SetFloat("nextLevel", 100);
			PlayerPrefs.SetInt("locationLevel", 1);
			PlayerPrefs.SetInt("houseLevel", 1);
			PlayerPrefs.SetInt("comfortLevel", 1);
        
		}
		
		day = PlayerPrefs.GetInt("day");
		
		comfort = PlayerPrefs.GetFloat("comfort");
		hunger = PlayerPrefs.GetFloat("hunger");
		morale = PlayerPrefs.GetFloat("morale");
		level = PlayerPrefs.GetFloat("level");
		experiencePoint = PlayerPrefs.GetFloat("experiencePoint");
		speechSkill = PlayerPrefs.GetInt("speechSkill");
		roleSkill = PlayerPrefs.GetInt("roleSkill");
		itemLevel = PlayerPrefs.GetInt("itemLevel");
		babyLevel = PlayerPrefs.GetInt("babyLevel");
		yaraLevel = PlayerPrefs.GetInt("yaraLevel");
		money = PlayerPrefs.GetFloat("money");
		nextLevel = PlayerPrefs.GetFloat("nextLevel");
		locationLevel = PlayerPrefs.GetInt("locationLevel");
		houseLevel = PlayerPrefs.GetInt("houseLevel");
		comfortLevel = PlayerPrefs.GetInt("comfortLevel");
		
		dayIsOverTexture.renderer.enabled = false;
		gameOverTexture.renderer.enabled = false;
		
		// A level outside 1 to 3 leaves the coefficient at its default of 0, which makes
		// probability 0.
		switch(locationLevel){
			case 1: 
			locationCoefficient = 1; break;
			case 2:
			locationCoefficient = 0.8f; break;
			case 3:
			locationCoefficient = 0.6f; break;
			}
		
		
		//item and beggar coefficient
		totalLevel = itemLevel + babyLevel + yaraLevel;
		

		totalSkill = speechSkill + roleSkill;
		
		// With first-run values, totalLevel is 3 and totalSkill is 2. That gives skillCoefficient
		// 0.1, itemCoefficient 0.15, mainCoefficient 55, and comfortReduce 0.003 - 0.0015 = 0.0015
		// per step.
		skillCoefficient = totalSkill * 0.05f;
		comfortReduce = comfortReduce - comfortLevel * 0.0015f;
		itemCoefficient = totalLevel * 0.05f;
		mainCoefficient = 25 + (10 * totalLevel);
		
	    // The clock starts at 9:00, and dayTimeMinute starts at its default of 0.
	    dayTimeHour = 09;
		
		

	}
	
	
	void FixedUpdate () {
		// A level-up resets experience to 0 and raises the threshold by 25%, for example from 100
		// to 125 to 156.25.
		if (experiencePoint >= nextLevel){
			level++;
			experiencePoint = 0;
			nextLevel = nextLevel * 1.25f;
		}
		
		// While the day runs, timeKeeper follows the current time. Once the day ends it freezes,
		// and the check at the end of this method loads the menu 3 s later.
		if (dayEndFlag == false){
			timeKeeper = Time.time;
		}
		else{
			dayIsOverTexture.renderer.enabled = true;
		}
		
		
		
		
		hunger = hunger - hungerReduce;
		comfort = comfort - comfortReduce;	
		morale = morale - moraleReduce;
		// Averages the three needs as a fraction of 100: for example, 90, 60 and 30 give 0.6.
		needsCoefficient = (hunger + comfort + morale) / 300.0f;
		
		// With first-run values, full needs and location 1, this gives 55 × 0.1 × 0.15 × 1 × 1 =
		// 0.825.
		probability = mainCoefficient * skillCoefficient * itemCoefficient * needsCoefficient * locationCoefficient;
		
		PlayerPrefs.SetFloat("hunger", hunger);
		PlayerPrefs.SetFloat("morale", morale);
		PlayerPrefs.SetFloat("comfort", comfort);
		
		// Each bar's width follows its need, so a value of 100 gives a width of 0.6.
		comfortStatus.transform.localScale = new Vector3(comfort * 0.006f, 0.04f, -1);
		hungerStatus.transform.localScale = new Vector3(hunger * 0.006f, 0.04f, -1);
		moraleStatus.transform.localScale = new Vector3(morale * 0.006f, 0.04f, -1);

		
		// Every 200 fixed steps, which is 4 s at the default 0.02 s step.
		if (timeCounter%200 == 0){
			// Range with integer bounds excludes the upper one, so each check gives a 50% chance
			// of a customer. The check also fires on the first step, because the counter is
			// incremented afterwards.
			customerOrNot = Random.Range(0,2);
			if (customerOrNot == 0){
			CreateCustomer();
			}
		}
		
		timeCounter++;
		// One game minute passes every 10 steps, so at the default step the 540 minutes from 9:00
		// to 18:00 take 5400 steps, about 108 s.
		if (timeCounter%10 == 0){
			if (dayEndFlag == false){
		    dayTimeMinute++;
			}
		}
		if (dayTimeMinute == 60){
			if (dayEndFlag == false){
			dayTimeMinute = 0;
			dayTimeHour++;
			}
		}
		// Pads minutes below 10 with a zero, so the clock shows 9:05 rather than 9:5.
		if (dayTimeMinute < 10){
			timeText.text = "Time: " + dayTimeHour + ":0" + dayTimeMinute;
		}
		else{
			timeText.text = "Time: " + dayTimeHour + ":" + dayTimeMinute;
		}
		moneyText.text = "Money: " + money.ToString("F2");
		levelText.text = "Level: " + level;
		expText.text = "Experience:" + experiencePoint.ToString("F0") + "/" + nextLevel.ToString("F0");
		
		
		// Ending the day stops the drains and saves progress with the day count advanced. Because
		// the clock is then frozen at hour 18, this block repeats on every later step.
		if (dayTimeHour == 18 && hunger > 0 && morale > 0){
			dayEndFlag = true;
			comfortReduce = 0.0f;
			hungerReduce = 0.0f;
			moraleReduce = 0.0f;
			PlayerPrefs.SetInt("day", day + 1);
			PlayerPrefs.SetFloat("comfort", comfort);
			PlayerPrefs.SetFloat("hunger", hunger);
			PlayerPrefs.SetFloat("morale", morale);
			PlayerPrefs.SetFloat("level", level);
			PlayerPrefs.SetFloat("experiencePoint", experiencePoint);
			PlayerPrefs.SetFloat("money", money);
			PlayerPrefs.SetFloat("nextLevel", nextLevel);
		}
		
		
		// Hunger at or below 0 shows the game-over image and writes fresh-start values. Money is
		// set to 10 instead of 400, and firstTime stays 1, so Start won't reseed.
		if (hunger <= 0){
			Debug.Log("Welcome to IF ");
			gameOverTexture.renderer.enabled = true;
			PlayerPrefs.SetInt("day", 1);
			PlayerPrefs.SetFloat("comfort", 100);
			PlayerPrefs.SetFloat("hunger", 100);
			PlayerPrefs.SetFloat("morale", 100);
			PlayerPrefs.SetFloat("level", 1);
			PlayerPrefs.SetFloat("experiencePoint", 1);
			PlayerPrefs.SetInt("speechSkill", 1);
			PlayerPrefs.SetInt("roleSkill", 1);
			PlayerPrefs.SetInt("itemLevel", 1);
			PlayerPrefs.SetInt("babyLevel", 1);
			PlayerPrefs.SetInt("yaraLevel", 1);
			PlayerPrefs.SetFloat("money", 10);
			PlayerPrefs.SetInt("firstTime", 1);
			PlayerPrefs.SetFloat("nextLevel", 100);
			PlayerPrefs.SetInt("locationLevel", 1);
			PlayerPrefs.SetInt("houseLevel", 1);
			PlayerPrefs.SetInt("comfortLevel", 1);
		}
		
		// This is true once timeKeeper has been frozen for more than 3 s.
		if (timeKeeper < Time.time - 3){
			Application.LoadLevel("menu 1");
		}

	}
}
