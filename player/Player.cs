/*
 * Runs a text-driven session of the game without the Unity editor, reading "wait SECONDS" and
 * "click NAME" commands from standard input and printing the visible objects after each one.
 * Loading a scene makes one object per listed script type and fills each script's empty public
 * reference fields with blank objects. Loading then sends Awake and runs one step. Each step calls
 * Start, FixedUpdate and Update through reflection and advances the shared step count. A scene
 * that a script requests through Application.LoadLevel replaces the current one only after the
 * step ends.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part: builds each scene's objects in code, runs the frames and passes
/// typed clicks on.
/// </summary>
public static class Player {

	/// <summary>
	/// The two menu scene names share one script list.
	/// </summary>
	static readonly Type[] menu = { typeof(startGame), typeof(Instructions), typeof(Shop), typeof(Skills), typeof(realEstate), typeof(changeZone) };
	static readonly Dictionary<string, Type[]> scenes = new Dictionary<string, Type[]> {
		{ "splash", new[] { typeof(Splash) } },
		{ "menu", menu },
		{ "menu 1", menu },
		{ "Game", new[] { typeof(GameItems), typeof(beggarControl), typeof(speechBox) } },
		{ "shopscene", new[] { typeof(banane), typeof(buytost), typeof(hotdogbuy), typeof(pizzabuy), typeof(buyHat), typeof(SellBaby), typeof(buyHali),
			typeof(yara1), typeof(yara2), typeof(yara3), typeof(yara4), typeof(yara5), typeof(yara6), typeof(returnmenu) } },
		{ "RealEstate", new[] { typeof(Apartment), typeof(BuyBaraka), typeof(BuyContainer), typeof(BuyLux), typeof(BuyTent), typeof(returnmenu) } },
		{ "ChangeZoneScene", new[] { typeof(floridaBuy), typeof(newYorkBuy), typeof(returnmenu) } },
		{ "SkillsScene", new[] { typeof(buyskills), typeof(returnmenu) } },
		{ "instructions", new[] { typeof(returnmenu) } },
	};
	// The placement script each HUD text carries.
	static readonly Dictionary<string, Type> placement = new Dictionary<string, Type> {
		{ "GameItems.timeText", typeof(TimeTextOrientation) },
		{ "GameItems.moneyText", typeof(MoneyTextOrientation) },
		{ "GameItems.levelText", typeof(LevelTextOrientation) },
		{ "GameItems.expText", typeof(ExpTextOrientation) },
	};
	/// <summary>
	/// Holds the scripts whose Start has run; Load clears it so that a new scene's scripts start
	/// afresh.
	/// </summary>
	static readonly HashSet<Component> started = new HashSet<Component>();

	public static string scene;

	public static void Main() {
		Open("splash");
		Print();
		string line;
		while ((line = Console.ReadLine()) != null) {
			// The limit of 2 keeps a name with spaces whole: "click a b" clicks "a b".
			string[] words = line.Trim().Split(' ', 2);
			float seconds;
			if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				Wait(seconds);
			else if (words.Length == 2 && words[0] == "click")
				Click(words[1]);
			else
				Console.WriteLine("commands: wait SECONDS, click NAME");
			Print();
		}
		// Saves settings only when input ends.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Starts the game's clock from 0 at this scene.
	/// </summary>
	public static void Open(string name) {
		// Load steps once, so the clock reads 0.02 s when the first command is read.
		Time.steps = 0;
		Load(name);
	}

	public static void Wait(float seconds) {
		// Fifty steps a second, rounded: "wait 1.5" runs 75 steps, and zero or a negative time
		// runs none.
		int end = Time.steps + (int)Math.Round(seconds * 50);
		while (Time.steps < end)
			Step();
	}

	public static void Click(string name) {
		GameObject target = Find(name);
		if (target == null) {
			Console.WriteLine("nothing to click named " + name);
			return;
		}
		// Goes to every script on the object, whether or not it is enabled, before the step that
		// follows.
		Send(target, "OnMouseDown");
		Step();
	}

	public static GameObject Find(string name) {
		// The first active match in creation order wins.
		return GameObject.scene.Find(item => item.name == name && item.activeSelf);
	}

	static void Load(string name) {
		// Clearing the request first lets a scene load again only if a script asks during the step
		// below.
		Application.level = null;
		scene = name;
		GameObject.scene.Clear();
		started.Clear();
		// An unknown name throws here, since the lookup is direct.
		foreach (Type type in scenes[name]) {
			Component script = new GameObject(type.Name).AddComponent(type);
			// Value-type fields are never null, so only reference fields get blanks.
			foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				if (field.GetValue(script) == null)
					field.SetValue(script, Placeholder(type.Name + "." + field.Name, field));
		}
		// Iterates over a copy, so objects made during Awake join the scene without an Awake of
		// their own.
		foreach (GameObject item in GameObject.scene.ToArray())
			Send(item, "Awake");
		Step();
	}

	// A blank object for a field that the scene leaves empty.
	static object Placeholder(string name, FieldInfo field) {
		if (field.FieldType == typeof(AudioClip))
			return new AudioClip { name = field.Name };
		if (name == "GameItems.customer")
			return Customer();
		GameObject item = new GameObject(name);
		if (placement.ContainsKey(name))
			item.AddComponent(placement[name]);
		// A component field gets a component of that type on the new object, which is named
		// "Type.field".
		return field.FieldType == typeof(GameObject) ? item : item.AddComponent(field.FieldType);
	}

	// The passer-by prefab: only its copies are in the scene.
	static GameObject Customer() {
		GameObject customer = new GameObject("customer");
		customer.AddComponent<walk>().coinSound = new AudioClip { name = "coin" };
		customer.AddComponent<Animator>();
		customer.AddComponent<AudioSource>();
		customer.AddComponent<Rigidbody>();
		// Taken off the scene list so that it is neither run nor printed, while Instantiate copies
		// of it join the scene.
		GameObject.scene.Remove(customer);
		return customer;
	}

	/// <summary>
	/// One fixed step of 0.02 s: Start where it is due, FixedUpdate, then Update; a scene asked for
	/// is loaded after it.
	/// </summary>
	public static void Step() {
		// The null message makes a pass that only starts scripts, so every script starts before
		// any FixedUpdate in the same step.
		Run(null);
		Run("FixedUpdate");
		Run("Update");
		Time.steps++;
		if (Application.level != null)
			Load(Application.level);
	}

	// Copies made during a pass join it, since the count is read anew each time.
	static void Run(string message) {
		for (int i = 0; i < GameObject.scene.Count; i++) {
			GameObject item = GameObject.scene[i];
			foreach (Component script in item.components)
				if (item.activeSelf && script is MonoBehaviour && ((MonoBehaviour)script).enabled) {
					// A script that is inactive or disabled is not marked started, so its Start
					// waits until it becomes enabled.
					if (started.Add(script))
						Call(script, "Start");
					if (message != null)
						Call(script, message);
				}
		}
	}

	static void Send(GameObject item, string message) {
		foreach (Component script in item.components)
			if (script is MonoBehaviour)
				Call(script, message);
	}

	// The scripts' messages are private, so they are found by name, as Unity does.
	static void Call(Component script, string message) {
		// These flags skip private methods declared on base classes, and a missing method is
		// passed over quietly.
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(script, null);
	}

	static void Print() {
		Console.WriteLine("scene: " + scene);
		foreach (GameObject item in GameObject.scene)
			if (item.activeSelf && item.renderer.enabled) {
				Text text = item.GetComponent<Text>();
				Console.WriteLine(item.name + " at " + Format(item.transform.position) + " scale " + Format(item.transform.localScale) + (text == null ? "" : " " + text.text));
			}
	}

	static string Format(Vector3 vector) {
		// Prints at most two decimals: 2.5 shows as 2.5 and 3 as 3.
		return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", vector.x, vector.y, vector.z);
	}
}
