/*
 * Runs the game's scenes through Player, which opens a scene, clicks a named object, waits in play
 * seconds and finds objects by a scene-qualified name, and then checks results in three places:
 * the displayed texts and renderer flags, the in-memory PlayerPrefs, and the static fields of
 * GameItems. PlayerPrefs, the scene list and the step clock are static, so each test sets the save
 * keys it depends on before opening a scene, since opening a scene reads them.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the game offers, then the rules it rests on, through the player as the game joins its
/// scripts. The player's state is static, so the tests share one class and run one at a time.
/// </summary>
public class GameTests {

	// The save a first day starts from, as GameItems writes it.
	static void NewSave () {
		// DeleteAll replaces the dictionary without reading playerprefs.txt again, so a save file
		// on disk never leaks into a test.
		PlayerPrefs.DeleteAll();
		// Opening Game on an empty save lets GameItems write its first-day values, such as 400
		// money, that later asserts compare against.
		Player.Open("Game");
	}

	static bool Shown (string name) {
		// A name missing from the scene makes Find return null, so this throws rather than
		// returning false.
		return Player.Find(name).renderer.enabled;
	}

	static string Text (string name) {
		return Player.Find(name).GetComponent<Text>().text;
	}

	/// <summary>
	/// The scene changes to menu only at 12 s of play: 2 + 6 + 3.98 = 11.98 s still shows splash,
	/// and one more 0.02 s step turns it to menu.
	/// </summary>
	[Fact]
	public void SplashShowsImagesInTurnThenMenu () {
		Player.Open("splash");
		Assert.NotNull(Player.Find("Splash.zero"));
		Player.Wait(2);
		Assert.Null(Player.Find("Splash.zero"));
		Assert.NotNull(Player.Find("Splash.one"));
		Player.Wait(6);
		Assert.Null(Player.Find("Splash.three"));
		Assert.NotNull(Player.Find("Splash.four"));
		Player.Wait(3.98f);
		Assert.Equal("splash", Player.scene);
		Player.Wait(0.02f);
		Assert.Equal("menu", Player.scene);
	}

	[Fact]
	public void EachButtonLoadsItsScene () {
		string[,] buttons = { { "menu", "startGame", "Game" }, { "menu", "Instructions", "instructions" }, { "menu 1", "Shop", "shopscene" },
			{ "menu", "Skills", "SkillsScene" }, { "menu", "realEstate", "RealEstate" }, { "menu", "changeZone", "ChangeZoneScene" }, { "RealEstate", "returnmenu", "menu 1" } };
		// GetLength(0) counts rows, and each row holds a scene, the button clicked in it, and the
		// scene expected next.
		for (int i = 0; i < buttons.GetLength(0); i++) {
			Player.Open(buttons[i, 0]);
			Player.Click(buttons[i, 1]);
			Assert.Equal(buttons[i, 2], Player.scene);
		}
	}

	[Fact]
	public void WorkingDayRunsNineToSixAndIsKept () {
		NewSave();
		Assert.Equal("Time: 9:00", Text("GameItems.timeText"));
		Assert.Equal("Money: 400.00", Text("GameItems.moneyText"));
		// The clock shows 17:59 at 107.9 s and 18:00 at 108 s, so the day lasts 108 s of play,
		// 5400 steps of 0.02 s.
		Player.Wait(107.9f);
		Assert.Equal("Time: 17:59", Text("GameItems.timeText"));
		Assert.False(Shown("GameItems.dayIsOverTexture"));
		Player.Wait(0.1f);
		Assert.Equal("Time: 18:00", Text("GameItems.timeText"));
		Assert.True(Shown("GameItems.dayIsOverTexture"));
		// Reaching 18:00 has already written money and hunger to the save, before the scene
		// changes.
		Assert.Equal(GameItems.money, PlayerPrefs.GetFloat("money"));
		Assert.InRange(PlayerPrefs.GetFloat("hunger"), 83.7f, 83.9f);
		// The scene is still Game at 110.8 s and becomes menu 1 by 111 s, which bounds the
		// day-over pause.
		Player.Wait(2.9f);
		Assert.Equal("Game", Player.scene);
		Player.Wait(0.2f);
		Assert.Equal("menu 1", Player.scene);
		Assert.Equal(2, PlayerPrefs.GetInt("day"));

		// The scene is started again from a changed save to check that it keeps the saved levels
		// and shows the saved money with two decimals.
		PlayerPrefs.SetInt("itemLevel", 3);
		Player.Click("startGame");
		Assert.Equal(3, PlayerPrefs.GetInt("itemLevel"));
		Assert.InRange(PlayerPrefs.GetFloat("hunger"), 83.6f, 83.9f);
		Assert.Equal("Money: " + PlayerPrefs.GetFloat("money").ToString("F2"), Text("GameItems.moneyText"));
	}

	[Fact]
	public void PasserByStopsAndGivesCoins () {
		NewSave();
		PlayerPrefs.SetInt("itemLevel", 6);
		PlayerPrefs.SetInt("babyLevel", 6);
		PlayerPrefs.SetInt("yaraLevel", 7);
		PlayerPrefs.SetFloat("money", 0);
		// AudioSource.Play writes to standard output, so output is captured to catch the coin
		// sound, and the finally block puts the console back even if the wait throws.
		TextWriter screen = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			Player.Open("Game");
			// Wait(100) runs 5000 steps, which gives the high-level passer-by time to stop and
			// pay.
			Player.Wait(100);
		}
		finally {
			Console.SetOut(screen);
		}
		Assert.True(GameItems.probability > 1);
		Assert.Contains("sound: coin", output.ToString());
		Assert.True(GameItems.money > 0);
		Assert.True(GameItems.experiencePoint > 1);
	}

	[Fact]
	public void FoodAddsHungerForItsPrice () {
		NewSave();
		Player.Open("shopscene");
		foreach (var (item, price) in new[] { ("banane", 10f), ("buytost", 25f), ("hotdogbuy", 40f), ("pizzabuy", 100f) }) {
			PlayerPrefs.SetFloat("money", price);
			PlayerPrefs.SetFloat("hunger", 50);
			// Money is set to exactly the price, so the first click drains it to 0, and the second
			// click, made with no money, must leave hunger unchanged.
			Player.Click(item);
			Assert.Equal(0, PlayerPrefs.GetFloat("money"));
			Assert.Equal(50 + price, PlayerPrefs.GetFloat("hunger"));
			Player.Click(item);
			Assert.Equal(50 + price, PlayerPrefs.GetFloat("hunger"));
		}
	}

	[Fact]
	public void TierUpgradesBuyOneTierAClick () {
		NewSave();
		Player.Open("shopscene");
		var tiers = new[] { ("buyHat", "itemLevel", 150f, 600f), ("SellBaby", "babyLevel", 400f, 800f), ("buyHali", "comfortLevel", 250f, 1000f) };
		foreach (var (item, level, first, second) in tiers) {
			// One below the price buys nothing; exactly the price buys the tier; a second purchase
			// at 10000 leaves 10000 minus the next price, for example 10000 − 600 = 9400 for
			// buyHat.
			PlayerPrefs.SetFloat("money", first - 1);
			Player.Click(item);
			Assert.Equal(1, PlayerPrefs.GetInt(level));
			Assert.Equal(first - 1, PlayerPrefs.GetFloat("money"));
			Assert.False(Shown(item + ".soldOut1"));
			PlayerPrefs.SetFloat("money", first);
			Player.Click(item);
			Assert.Equal(2, PlayerPrefs.GetInt(level));
			Assert.Equal(0, PlayerPrefs.GetFloat("money"));
			PlayerPrefs.SetFloat("money", 10000);
			Player.Click(item);
			Assert.Equal(3, PlayerPrefs.GetInt(level));
			Assert.Equal(10000 - second, PlayerPrefs.GetFloat("money"));
			Assert.True(Shown(item + ".soldOut2"));
			Assert.False(Shown(item + ".soldOut3"));
		}
	}

	[Fact]
	public void WoundsOnlyInOrderAndForMoreThanThePrice () {
		NewSave();
		PlayerPrefs.SetFloat("money", 100000);
		Player.Open("shopscene");
		// Clicking yara2 at level 1, even with 100000 money, does not buy it, so wounds are sold
		// only in order.
		Player.Click("yara2");
		Assert.Equal(1, PlayerPrefs.GetInt("yaraLevel"));
		float[] prices = { 300, 750, 2000, 4000, 6500, 10000 };
		for (int i = 0; i < prices.Length; i++) {
			string item = "yara" + (i + 1);
			PlayerPrefs.SetFloat("money", prices[i]);
			Player.Click(item);
			Assert.Equal(i + 1, PlayerPrefs.GetInt("yaraLevel"));
			Assert.False(Shown(item + ".soldOut"));
			// Exactly the price is refused, and the price plus 1 buys, leaving 1, so a wound needs
			// more money than its price.
			PlayerPrefs.SetFloat("money", prices[i] + 1);
			Player.Click(item);
			Assert.Equal(i + 2, PlayerPrefs.GetInt("yaraLevel"));
			Assert.Equal(1, PlayerPrefs.GetFloat("money"));
			Assert.True(Shown(item + ".soldOut"));
		}
	}

	[Fact]
	public void HomesAreBoughtOnce () {
		NewSave();
		PlayerPrefs.SetFloat("money", 100000);
		Player.Open("RealEstate");
		float money = 100000;
		int houseLevel = 1;
		foreach (var (item, flag, price) in new[] { ("BuyTent", "tent", 800f), ("BuyBaraka", "baraka", 250f), ("BuyContainer", "container", 2000f),
			("Apartment", "apartment", 10000f), ("BuyLux", "lux", 25000f) }) {
			Assert.False(Shown(item + ".soldOut"));
			Player.Click(item);
			// The second click must neither charge again nor raise houseLevel, which climbs by one
			// per home, from 2 to 6.
			Player.Click(item);
			money -= price;
			Assert.Equal(1, PlayerPrefs.GetInt(flag));
			Assert.Equal(++houseLevel, PlayerPrefs.GetInt("houseLevel"));
			Assert.Equal(money, PlayerPrefs.GetFloat("money"));
			Assert.True(Shown(item + ".soldOut"));
		}
	}

	[Fact]
	public void ZonesChangeTheBackdrop () {
		NewSave();
		PlayerPrefs.SetFloat("money", 10000);
		foreach (var (item, location, backdrop) in new[] { ("floridaBuy", 2, "florida"), ("newYorkBuy", 3, "newyork") }) {
			Player.Open("ChangeZoneScene");
			Player.Click(item);
			Assert.Equal(location, PlayerPrefs.GetInt("locationLevel"));
			Assert.True(Shown(item + ".soldOut"));
			Player.Open("Game");
			Assert.True(Shown("beggarControl." + backdrop));
			Assert.False(Shown("beggarControl.missi"));
		}
		// 10000 − 8500 = 1500, so the two zones cost 8500 together.
		Assert.Equal(1500, PlayerPrefs.GetFloat("money"));

		NewSave();
		PlayerPrefs.SetFloat("money", 10000);
		Player.Open("ChangeZoneScene");
		Player.Click("newYorkBuy");
		// After New York is bought, buying Florida does not lower locationLevel from 3.
		Player.Click("floridaBuy");
		Assert.Equal(3, PlayerPrefs.GetInt("locationLevel"));
	}

	[Fact]
	public void SavedLevelsPickTheBeggarsLook () {
		NewSave();
		PlayerPrefs.SetInt("itemLevel", 3);
		PlayerPrefs.SetInt("babyLevel", 4);
		PlayerPrefs.SetInt("comfortLevel", 5);
		// Each row gives a yaraLevel, the wound object it shows, and whether the beggar object is
		// shown.
		foreach (var (yaraLevel, wound, beggarShown) in new[] { (6, "degnek", false), (7, "kesik", false), (2, "bant", true) }) {
			PlayerPrefs.SetInt("yaraLevel", yaraLevel);
			Player.Open("Game");
			foreach (string item in new[] { "plastik", "unrealistik_bebek", "hali", wound })
				Assert.True(Shown("beggarControl." + item));
			foreach (string item in new[] { "mendil", "kupa", "oyuncakayi", "kilim", "iz" })
				Assert.False(Shown("beggarControl." + item));
			Assert.Equal(beggarShown, Shown("beggarControl.beggar"));
		}
	}

	[Fact]
	public void HudTextsArePlacedFromTheScreenSize () {
		NewSave();
		foreach (var (item, y) in new[] { ("timeText", 360f), ("moneyText", 415.38f), ("levelText", 459.57f), ("expText", 502.33f) }) {
			Vector3 position = Player.Find("GameItems." + item).transform.localPosition;
			// Positions come from the fixed 1920×1080 screen and are compared within 0.01.
			Assert.Equal(-711.11f, position.x, 0.01f);
			Assert.Equal(y, position.y, 0.01f);
		}
	}

	[Fact]
	public void EarningProbabilityFollowsLevelsAndLocation () {
		NewSave();
		// A new save gives probability 0.825, and locationLevel 4 brings it to 0.
		Assert.Equal(0.825f, GameItems.probability, 0.001f);
		PlayerPrefs.SetInt("locationLevel", 4);
		Player.Open("Game");
		Assert.Equal(0, GameItems.probability);
	}

	[Fact]
	public void ExperienceReachingNextLevelRaisesTheLevel () {
		NewSave();
		// 100 points at level 1 reach level 2 with 0 of 125 left over, so the next threshold is
		// 125.
		PlayerPrefs.SetFloat("experiencePoint", 100);
		Player.Open("Game");
		Assert.Equal("Level: 2", Text("GameItems.levelText"));
		Assert.Equal("Experience:0/125", Text("GameItems.expText"));
	}

	[Fact]
	public void HungerReachingZeroEndsTheGame () {
		NewSave();
		PlayerPrefs.SetInt("itemLevel", 4);
		PlayerPrefs.SetFloat("money", 5000);
		// Hunger at 0.002 runs out on opening, which ends the game and resets money to 10,
		// itemLevel to 1 and hunger to 100.
		PlayerPrefs.SetFloat("hunger", 0.002f);
		Player.Open("Game");
		Assert.True(Shown("GameItems.gameOverTexture"));
		Assert.Equal(10, PlayerPrefs.GetFloat("money"));
		Assert.Equal(1, PlayerPrefs.GetInt("itemLevel"));
		Assert.Equal(100, PlayerPrefs.GetFloat("hunger"));
	}
}
