using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// A new writer per test, since xUnit makes a new instance for each test, so Lines and Events
	/// see only this test's output.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	// Starts the example's game as a new process would: every static of the game and the engine
	// back to its first value, a PlayerPrefs file of this test's own holding what saved puts there.
	void Start(Action saved = null)
	{
		// Generic type definitions are skipped because their static fields cannot be set without
		// type arguments.
		foreach (var type in typeof(AppController).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).Where(t => !t.ContainsGenericParameters))
		{
			// Constants and readonly statics are left alone; every other static becomes zero,
			// false or null before the type initializer puts back its declared value, so
			// AppController.isMusic is true again.
			foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				field.SetValue(null, field.FieldType.IsValueType ? System.Activator.CreateInstance(field.FieldType) : null);
			if (type.TypeInitializer == null)
				continue;
			// Reflection no longer re-runs a type initializer; a call to it from IL does.
			var initializer = new DynamicMethod("", null, Type.EmptyTypes, type.Module, true);
			var il = initializer.GetILGenerator();
			il.Emit(OpCodes.Call, type.TypeInitializer);
			il.Emit(OpCodes.Ret);
			initializer.Invoke(null, null);
		}
		// A fresh temporary file per test, so saves from other tests or from the console game
		// never leak in.
		PlayerPrefs.Open(Path.GetTempFileName());
		// Runs after Open, so what it saves lands in this test's file, and before Game.Start, so
		// AppController's Awake in the first frame reads it back.
		saved?.Invoke();
		// Set before Game.Start so the lines of the first frame, such as the Tapjoy connect, are
		// captured.
		Console.SetOut(output);
		Game.Start();
	}

	static bool Shown(string name) => GameObject.Find(name) != null;
	/// <summary>
	/// Counts how many of name0 to name(count-1) are shown: CountShown("Health", 5) with Health1
	/// and Health3 active gives 2.
	/// </summary>
	static int CountShown(string name, int count) => Enumerable.Range(0, count).Count(i => Shown(name + i));
	string[] Lines(string start) => output.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(start)).ToArray();
	// What each line of an ad stand-in says happened: "AdMob BannerView shown" gives "shown".
	string[] Events(string ad) => Lines(ad).Select(l => l.Split(' ')[2]).ToArray();

	[Fact]
	public void StartRestoresSavedProgressPlaysMusicAndClicks()
	{
		Start(() => { PlayerPrefs.SetInt("Coins", 7); PlayerPrefs.SetInt("Deal", 2); PlayerPrefs.SetInt("Days", 3); });
		Assert.Equal((7, 2, 3), (AppController.Coins, AppController.CustomerDone, AppController.Days));
		Assert.True(GameObject.Find("GamePlaySound").GetComponent<AudioSource>().isPlaying);
		Wait(1.2f);
		Tap("Next");
		Assert.True(GameObject.Find("AppController").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void ACustomerArrivesAndOrdersOneFlavor()
	{
		Start();
		// 0.9 s is 27 frames, still before the bubble appears; 0.3 s more makes 36 frames, after
		// it.
		Wait(0.9f);
		Assert.Equal(1, CountShown("Customer", 3));
		Assert.False(Shown("Bubble"));
		Wait(0.3f);
		Assert.True(Shown("Bubble") && Shown("Next") && Shown("Order" + AppController.FlavorID));
		Assert.Equal(1, CountShown("Order", 4));
		Assert.True(AppController.Slide);
	}

	[Fact]
	public void ServingTheOrderedFlavorPaysAndCountsTheCustomer()
	{
		// Saving flavors 2 and 3 as bought opens every flavor, so tapping the ordered one reaches
		// level 3 whatever FlavorID turned out to be.
		Start(() => { PlayerPrefs.SetString("2", "b"); PlayerPrefs.SetString("3", "b"); });
		Wait(1.2f);
		Tap("Next");
		Assert.True(Shown("FlavorMenu") && !Shown("Bubble"));
		int customer = AppController.CustomerId;
		Tap("Flavor" + AppController.FlavorID);
		Assert.Equal(3, Application.loadedLevel);
		Assert.True(Shown("Fish" + AppController.FlavorID) && Shown("Customer" + customer));
		// 48 frames pass both of the coin's animation events, at 15 and 30 frames.
		Wait(1.6f);
		Assert.Equal(2, PlayerPrefs.GetInt("Coins"));
		Assert.True(Shown("RightOrder") && !Shown("WrongOrder"));
		Wait(1.1f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, PlayerPrefs.GetInt("Deal"));
		Assert.Equal("2", GameObject.Find("CoinText").GetComponent<Text>().text);
	}

	[Fact]
	public void AWrongFlavorShowsWrongOrderAndStillCountsTheCustomer()
	{
		Start();
		Wait(1.2f);
		Tap("Next");
		// Flavors 0 and 1 are never locked, so the one that differs from the order always reaches
		// the serving scene.
		Tap(AppController.FlavorID == 0 ? "Flavor1" : "Flavor0");
		Wait(1.6f);
		Assert.True(Shown("WrongOrder") && !Shown("RightOrder"));
		Wait(1.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("Deal"));
	}

	[Fact]
	public void TwentyCoinsUnlockALockedFlavorAtOnce()
	{
		Start(() => PlayerPrefs.SetInt("Coins", 20));
		Wait(1.2f);
		Tap("Next");
		Tap("Flavor2");
		Assert.True(Shown("UnlockPop") && !Shown("FlavorMenu"));
		Tap("Unlock");
		Assert.Equal((0, 0), (AppController.Coins, PlayerPrefs.GetInt("Coins")));
		Assert.Equal("b", PlayerPrefs.GetString("2"));
		Assert.False(Shown("Lock2"));
		Tap("Flavor2");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void AFlavorSavedAsBoughtStartsUnlocked()
	{
		Start(() => PlayerPrefs.SetString("3", "b"));
		Wait(1.2f);
		Tap("Next");
		Assert.True(Shown("Lock2") && !Shown("Lock3"));
		Tap("Flavor3");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void CoinButtonsHideWhenThePlayerCannotPay()
	{
		Start(() => { PlayerPrefs.SetInt("Coins", 4); PlayerPrefs.SetInt("Deal", 5); });
		Wait(1.2f);
		// 4 coins are one short of the 5 that LoseCustomers is tested with below, so that button
		// is hidden; Unlock is hidden too.
		Assert.True(Shown("FeedPop") && !Shown("LoseCustomers"));
		Tap("Next");
		Tap("Flavor2");
		Assert.True(Shown("UnlockPop") && !Shown("Unlock"));
	}

	[Fact]
	public void FiveServedEndTheDay()
	{
		Start(() => { PlayerPrefs.SetInt("Deal", 5); PlayerPrefs.SetInt("Days", 1); });
		Wait(0.1f);
		Assert.True(Shown("FeedPop") && Shown("DayTime") && !Shown("NightTime"));
		// Days goes from the saved 1 to 2 while the label reads 3, one more than Days, as the test
		// below also shows with 3 and 4.
		Assert.Equal((2, 2), (AppController.Days, PlayerPrefs.GetInt("Days")));
		Assert.Equal("3", GameObject.Find("DayText").GetComponent<Text>().text);
		Assert.Equal(0, CountShown("Health", 5));
	}

	[Fact]
	public void ThreeServedShowNightAndTwoHealthBars()
	{
		Start(() => PlayerPrefs.SetInt("Deal", 3));
		Wait(0.1f);
		Assert.True(Shown("NightTime") && !Shown("DayTime"));
		Assert.Equal(2, CountShown("Health", 5));
	}

	[Fact]
	public void HudLabelsShowCoinsAndTheDay()
	{
		Start(() => { PlayerPrefs.SetInt("Coins", 7); PlayerPrefs.SetInt("Days", 3); });
		Wait(0.1f);
		Assert.Equal("7", GameObject.Find("CoinText").GetComponent<Text>().text);
		Assert.Equal("4", GameObject.Find("DayText").GetComponent<Text>().text);
	}

	[Fact]
	public void FiveCoinsLoseTheCustomersServed()
	{
		Start(() => { PlayerPrefs.SetInt("Coins", 5); PlayerPrefs.SetInt("Deal", 5); });
		Wait(0.1f);
		Tap("LoseCustomers");
		Assert.Equal((0, 0, 0), (AppController.Coins, PlayerPrefs.GetInt("Coins"), AppController.CustomerDone));
		Assert.True(Shown("FlavorMenu") && !Shown("FeedPop"));
		Assert.Equal(5, CountShown("Health", 5));
	}

	[Fact]
	public void TrollButtonsOpenTheFakePageOnceAndTheOriginalPage()
	{
		Start(() => PlayerPrefs.SetInt("Deal", 5));
		// Either page comes at random; the shop is visited again until level 4 has come once.
		do
		{
			Application.LoadLevel(2);
			Wait(0.1f);
			Tap("TrollPage");
			Assert.True(Shown("FakePage") && !Shown("OrignalPage"));
			Assert.False(AppController.PlayFake);
		} while (Application.loadedLevel == 5);
		// However many rounds ran, only one stop line is printed.
		Assert.Single(Lines("GamePlaySound: sound stops"));
		Application.LoadLevel(2);
		Wait(1.2f);
		Tap("Next");
		Tap("Flavor2");
		Tap("Troll");
		Assert.True(Shown("OrignalPage") && !Shown("FakePage"));
	}

	[Fact]
	public void PetsTurnAtTheirBounds()
	{
		Start();
		Application.LoadLevel(4);
		Wait(0.1f);
		var pet = GameObject.Find("Fish").transform;
		// Whichever axis the pet moves on, it heads back from the corner of both upper bounds and
		// from the corner of both lower ones; each round rolls the axis anew.
		for (int i = 0; i < 20; i++)
		{
			pet.GetComponent<PetMovement>().GetRandom();
			pet.position = new Vector3(4, 3, 0);
			Wait(0.04f);
			// At (4, 3) the sum is 7, so a move back on either axis drops it below 7; at (-4, -1)
			// the sum is -5 and a move back raises it.
			Assert.True(pet.position.x + pet.position.y < 7);
			pet.position = new Vector3(-4, -1, 0);
			Wait(0.04f);
			Assert.True(pet.position.x + pet.position.y > -5);
		}
	}

	[Fact]
	public void BannerIsShownAtStartHiddenWhileServingAndShownInTheShop()
	{
		Start();
		Wait(0.1f);
		Application.LoadLevel(3);
		Wait(3);
		Assert.Equal(new[] { "loaded", "shown", "shown", "hidden", "shown" }, Events("AdMob BannerView"));
	}

	[Fact]
	public void InterstitialIsShownWhenTheShopAsksAndRequestedAgain()
	{
		Start();
		// 165 frames, about 5.5 s, let the shop ask for the interstitial, show it, destroy it and
		// load a new one.
		Wait(5.5f);
		Assert.Equal(new[] { "loaded", "shown", "destroyed", "loaded" }, Events("AdMob InterstitialAd"));
	}

	[Fact]
	public void InterstitialIsRequestedAgainAfterAFailedLoad()
	{
		// Offline is set before start so the first loads fail; each failure is followed by a
		// destroy, and loading works again once Offline is cleared.
		Start(() => GoogleMobileAds.Api.Ad.Offline = true);
		Wait(5.5f);
		GoogleMobileAds.Api.Ad.Offline = false;
		Wait(5.5f);
		Assert.Equal(new[] { "failed", "destroyed", "failed", "destroyed", "loaded", "shown" }, Events("AdMob InterstitialAd"));
	}

	[Fact]
	public void ChartboostAdIsShownWhileServingAndCachedAgain()
	{
		Start();
		Application.LoadLevel(3);
		Wait(0.1f);
		Assert.Equal(new[] { "cached", "shown", "cached" }, Events("Chartboost interstitial"));
	}

	[Fact]
	public void AdColonyVideoIsShownOnATrollPageAndConfiguredAgain()
	{
		Start();
		Application.LoadLevel(5);
		Wait(0.1f);
		Assert.Equal(new[] { "ready", "shown", "ready" }, Events("AdColony video"));
	}

	[Fact]
	public void TapjoyConnectsAtStart()
	{
		Start();
		Assert.Single(Lines("C#: HandleTapjoyConnectSuccess"));
	}

	[Fact]
	public void EachSceneStartLogsOneScreenView()
	{
		Start();
		Wait(0.1f);
		Application.LoadLevel(3);
		Wait(0.1f);
		Application.LoadLevel(4);
		Wait(0.1f);
		Assert.Equal(new[] { "Shop", "Serve", "Troll" }, GoogleAnalytics.instance.screens);
	}

	[Fact]
	public void NoAdsDestroysTheBannerAndShowsNoAd()
	{
		// NoAds is set before the first frame so every script reads it from the start.
		Start(() => AppController.NoAds = true);
		Wait(0.1f);
		Application.LoadLevel(3);
		Wait(0.1f);
		Application.LoadLevel(4);
		Wait(0.1f);
		Assert.Equal(new[] { "loaded", "shown", "destroyed" }, Events("AdMob BannerView"));
		Assert.Empty(Lines("AdMob InterstitialAd shown").Concat(Lines("Chartboost interstitial shown")).Concat(Lines("AdColony video shown")));
	}
}
