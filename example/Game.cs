/*
 * Hosts the shop game on the console: Main opens a save file, builds the first scene, then reads
 * commands and prints the coins, day, served count, music state and shown objects after each one.
 * Start wires the scripts that outlive level loads and asks for level 2. Engine calls Build, which
 * is set as its level builder, at the end of the frame in which a load was asked for. The scripts
 * that Build adds wake on the frame after that. Tap and Wait only feed Engine.Frame at a fixed
 * step, so all game time is counted in thirtieths of a second.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the engine's part: builds each scene in code with the game's scripts wired, runs the frames
/// and turns typed commands into touches and time.
/// </summary>
public static class Game
{
	/// <summary>
	/// Every frame advances time by one thirtieth of a second, so Wait(1.2f) runs 36 frames and a
	/// tap costs two.
	/// </summary>
	const float Step = 1f / 30;
	static int buttons;

	static void Main()
	{
		// Progress lives in a file in the user's home folder, so coins, days and served customers
		// carry over between runs.
		PlayerPrefs.Open(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".shop-playerprefs"));
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "tap")
				Tap(words[1]);
			else if (words.Length == 2 && words[0] == "wait" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
				Wait(seconds);
			else
				Console.WriteLine("unknown command: " + line + " (try: tap NAME, wait SECONDS)");
			// A label that is not shown reads as "-" because Find passes over inactive objects;
			// GamePlaySound is kept across loads by its own Awake, so the music lookup reaches it
			// in every scene.
			Console.WriteLine("level " + Application.loadedLevel + " | coins " + Label("CoinText") + " | day " + Label("DayText") + " | served " + AppController.CustomerDone
				+ " | music " + (GameObject.Find("GamePlaySound").GetComponent<AudioSource>().isPlaying ? "on" : "off"));
			Console.WriteLine("shown: " + string.Join(" ", Engine.objects.Where(o => !o.kept && o.activeInHierarchy).Select(o => o.name)));
		}
	}

	static string Label(string name) => GameObject.Find(name)?.GetComponent<Text>().text ?? "-";

	/// <summary>The first scene, one frame of it, then level 2.</summary>
	public static void Start()
	{
		// Must be set before the first Frame, which calls it once the load asked for below takes
		// effect.
		Engine.Levels = Build;
		var app = Obj("AppController");
		app.AddComponent<AudioSource>();
		app.AddComponent<AppController>();
		var music = Obj("GamePlaySound");
		music.AddComponent<AudioSource>();
		music.AddComponent<GamePlaySound>();
		Obj("BannerAdmob").AddComponent<BannerAdmob>();
		Obj("InterstAdmob").AddComponent<InterstAdmob>();
		Obj("CBCache").AddComponent<CBCache>();
		Obj("InterstitialVideo").AddComponent<InterstitialVideo>();
		var tapjoy = Obj("TapjoySample").AddComponent<TapjoySample>();
		tapjoy.AppID = "EXAMPLE_TAPJOY_APP_ID";
		tapjoy.SecretKey = "EXAMPLE_TAPJOY_SECRET_KEY";
		// LoadLevel only records the level. The frame below wakes and runs the objects above, then
		// drops those not kept and calls Build(2), whose scripts first wake on the next frame.
		Application.LoadLevel(2);
		Engine.Frame(Step);
	}

	/// <summary>A touch that begins at the named shown object in one frame and ends in the next.</summary>
	public static void Tap(string name)
	{
		var target = GameObject.Find(name);
		if (target == null)
		{
			Console.WriteLine("nothing shown is named " + name);
			return;
		}
		// Began and Ended go in separate frames so scripts see both phases; the position is the
		// object's own, which the engine's camera hands back unchanged, so the touch lands in the
		// object's collider box.
		Engine.Frame(Step, new Touch { position = target.transform.position, phase = TouchPhase.Began });
		Engine.Frame(Step, new Touch { position = target.transform.position, phase = TouchPhase.Ended });
	}

	public static void Wait(float seconds)
	{
		// The frame count is rounded: 0.1 s gives 3 frames, 0.04 s gives 1, and anything under
		// about 0.017 s gives none.
		for (int i = 0; i < Math.Round(seconds / Step); i++)
			Engine.Frame(Step);
	}

	/// <summary>
	/// Level 2 is the shop and 3 the serving scene; every other number, 4 and 5 included, builds
	/// the same troll scene.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 2)
		{
			var shop = Obj("Shop");
			var bubble = Obj("Bubble", null, false);
			var flavorMenu = Obj("FlavorMenu", null, false);
			var unlockPop = Obj("UnlockPop", null, false);
			var feedPop = Obj("FeedPop", null, false);
			PopUpScript Pop(string name, int type, GameObject parent)
			{
				var pop = Button(name, parent).AddComponent<PopUpScript>();
				pop.btnType = type;
				pop.Parent = parent;
				pop.MainPop = flavorMenu;
				return pop;
			}
			var customers = shop.AddComponent<CustomerSelect>();
			customers.Customers = Objs("Customer", 3, null);
			foreach (var customer in customers.Customers)
			{
				customer.AddComponent<CustomerAnimEnd>().TaughtBubble = bubble;
				// Each customer's animation sends AnimEnd once it has played for one second, that
				// is after 30 frames.
				customer.AddComponent<Animator>().AddEvent(1, "AnimEnd");
			}
			var flavors = shop.AddComponent<FlavorSelect>();
			flavors.flavors = Objs("Order", 4, bubble);
			flavors.btnNext = Pop("Next", 0, bubble).gameObject;
			flavors.btnNext.SetActive(false);
			// Flavors 0 and 1 start open, while 2 and 3 are locked and get a Lock child, which is
			// hidden whenever its button is, since it sits under it.
			for (int i = 0; i < 4; i++)
			{
				var flavor = Button("Flavor" + i, flavorMenu).AddComponent<TypeSelect>();
				flavor.btnType = i;
				flavor.UnlockPop = unlockPop;
				flavor.MainPop = flavorMenu;
				flavor.isLocked = i >= 2;
				if (flavor.isLocked)
					flavor.Locked = Obj("Lock" + i, flavor.gameObject);
			}
			Pop("Unlock", 2, unlockPop);
			Pop("Troll", 1, unlockPop);
			Pop("Close", 0, unlockPop);
			Pop("LoseCustomers", 3, feedPop);
			Pop("TrollPage", 4, feedPop);
			var done = shop.AddComponent<CustomerDone>();
			done.DayTime = Obj("DayTime", null, false);
			done.NightTime = Obj("NightTime", null, false);
			done.HealthBar = Objs("Health", 5, null);
			done.FeedPop = feedPop;
			var coins = Obj("CoinText");
			coins.AddComponent<Text>();
			coins.AddComponent<Timer>().Type = 2;
			var day = Obj("DayText");
			day.AddComponent<Text>();
			day.AddComponent<Timer>().Type = 1;
			shop.AddComponent<ShowBanner>();
			shop.AddComponent<ShowAds>();
			shop.AddComponent<GAScreenLog>().screenName = "Shop";
		}
		else if (level == 3)
		{
			var serve = Obj("Serve");
			serve.AddComponent<Activate>().FishType = Objs("Fish", 4, null);
			var check = serve.AddComponent<CheckOrder>();
			check.Customers = Objs("Customer", 3, null);
			check.RightOrder = Obj("RightOrder", null, false);
			check.WrongOrder = Obj("WrongOrder", null, false);
			check.RightOrderText = Obj("RightOrderText", null, false);
			check.WrongOrderText = Obj("WrongOrderText", null, false);
			var coin = Obj("Coin");
			coin.AddComponent<AudioSource>();
			coin.AddComponent<CoinAnim>();
			var coinAnimation = coin.AddComponent<Animator>();
			// The coin's animation sends AnimEnd after half a second and OrderPlacedAnim after one
			// second, that is after 15 and 30 frames at speed 1.
			coinAnimation.AddEvent(0.5f, "AnimEnd");
			coinAnimation.AddEvent(1, "OrderPlacedAnim");
			var slide = Obj("Slide");
			slide.AddComponent<Animator>();
			slide.AddComponent<SlideAnimController>();
			serve.AddComponent<DisableBanner>();
			serve.AddComponent<CBInterstitial>();
			serve.AddComponent<GAScreenLog>().screenName = "Serve";
		}
		else
		{
			var troll = Obj("TrollScene");
			var activator = troll.AddComponent<Activator>();
			activator.FakePage = Obj("FakePage", null, false);
			activator.OrignalPage = Obj("OrignalPage", null, false);
			Obj("Fish").AddComponent<PetMovement>();
			Obj("Cockroach").AddComponent<PetMovement>().transform.position = new Vector3(0, 2, 0);
			troll.AddComponent<ShowVideo>();
			troll.AddComponent<GAScreenLog>().screenName = "Troll";
		}
	}

	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static GameObject[] Objs(string name, int count, GameObject parent) => Enumerable.Range(0, count).Select(i => Obj(name + i, parent, false)).ToArray();

	// A button's touch box stands at a place of its own, below the pets' field.
	static GameObject Button(string name, GameObject parent)
	{
		var button = Obj(name, parent);
		// Buttons sit two units apart on x at y -5 and the counter never resets, so no two 1 by 1
		// touch boxes overlap and a tap at one button's place hits only that button.
		button.transform.position = new Vector3(2 * ++buttons, -5, 0);
		button.AddComponent<Collider2D>();
		return button;
	}
}
