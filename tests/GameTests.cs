/*
 * Drives the game through Program's helpers on the stub engine and checks what the scenes' scripts
 * do: which level each button loads, the store links, the wait screen's timing, the ads and the HD
 * choice made from memory size. Engine, Application, QualitySettings, Screen and SystemInfo keep
 * their state in statics that every test shares. The constructor therefore resets them before each
 * test, and parallel runs are turned off, since Capture also swaps the one process-wide console
 * writer.
 */
using System;
using System.IO;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this reset runs before every one; without it,
	/// objects kept by an earlier test and its loaded level or quality would leak into the next.
	/// </summary>
	public GameTests() {
		Application.loadedLevel = 0;
		Engine.objects.Clear();
		Application.targetFrameRate = -1;
		Screen.sleepTimeout = -2;
		QualitySettings.SetQualityLevel(0, true);
		SystemInfo.systemMemorySize = 2048;
	}

	/// <summary>
	/// Swaps Console.Out for a StringWriter while the action runs, since the stubs' Debug.Log
	/// writes to the console. The finally block restores the real writer even when the action
	/// throws.
	/// </summary>
	static string Capture(Action action) {
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return log.ToString();
	}

	[Theory]
	[InlineData("GoliathDzien", 1)]
	[InlineData("GoliathNoc", 2)]
	[InlineData("GoliathSpace", 3)]
	[InlineData("WoodenDzien", 7)]
	[InlineData("WoodenNoc", 8)]
	[InlineData("WoodenSpace", 9)]
	public void MenuRideButtonLoadsItsWaitScreen(string button, int level) {
		Program.Show(0);
		Program.Press(button);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages() {
		Program.Show(0);
		string log = Capture(() => {
			Program.Press("RatePress");
			Program.Press("MorePress");
		});
		Assert.Contains("Open URL market://details?id=com.example.coaster", log);
		Assert.Contains("Open URL market://search?q=pub:Example Studio", log);
	}

	[Fact]
	public void WaitScreenShowsTheInterstitialThenTheOKButtonAfterThreeSeconds() {
		Program.Show(0);
		string log = Capture(() => {
			Program.Build(1);
			Program.Run(2.5f);
		});
		Assert.Contains("Interstitial shown", log);
		GameObject okButton = Engine.objects.Find(gameObject => gameObject.name == "OKButton");
		Assert.False(okButton.activeSelf);
		Program.Run(1);
		Assert.True(okButton.activeSelf);
	}

	[Fact]
	public void InterstitialThatFailedToLoadIsNotShown() {
		// Build(0) without Run leaves Start unrun, so the blank id set next is the one Start hands
		// to the InterstitialAd. Show(0) would have run Start already with the real id.
		Program.Build(0);
		GoogleAds.Instance.interstitialID = "";
		string log = Capture(() => {
			Program.Run(1);
			GoogleAds.Instance.showInterstitial();
		});
		Assert.Contains("Interstitial failed to load", log);
		Assert.DoesNotContain("Interstitial shown", log);
	}

	[Theory]
	[InlineData("GoliathPlayDzien", 4)]
	[InlineData("GoliathPlayNoc", 5)]
	[InlineData("GoliathPlaySpace", 6)]
	[InlineData("WoodenPlayDzien", 10)]
	[InlineData("WoodenPlayNoc", 11)]
	[InlineData("WoodenPlaySpace", 12)]
	public void PlayButtonDestroysTheBannerAndLoadsItsRide(string button, int level) {
		Program.Show(0);
		// A wait screen is loaded first because the play buttons are pressed from there; level 1's
		// screen is used for all six cases, Wooden ones included.
		Program.Press("GoliathDzien");
		Assert.Contains("Banner destroyed", Capture(() => Program.Press(button)));
		Assert.Equal(level, Application.loadedLevel);
	}

	[Theory]
	[InlineData(2048, false)]
	[InlineData(3072, true)]
	public void DevicesDecidesHDFromMemory(int memory, bool deviceHD) {
		// With a 2048 MB setting DeviceHD is expected false, and with 3072 MB it is expected true.
		SystemInfo.systemMemorySize = memory;
		Program.Show(0);
		Assert.Equal(deviceHD, HD.Instance.DeviceHD);
	}

	[Fact]
	public void HDIsKeptAcrossLevels() {
		Program.Show(0);
		Program.Press("GoliathDzien");
		Assert.Contains(HD.Instance.gameObject, Engine.objects);
	}

	[Theory]
	[InlineData(3072, true)]
	[InlineData(2048, false)]
	public void RideSetsFrameRateAndQualityFromHD(int memory, bool deviceHD) {
		// For an HD device the ride is expected to set quality level 3 and to leave an object
		// named High(Clone) behind, since the stub names each clone after its original plus
		// "(Clone)". Without HD, quality stays 0 and no such clone exists, while the frame rate of
		// 30 and NeverSleep are expected in both cases.
		SystemInfo.systemMemorySize = memory;
		Program.Show(0);
		Program.Press("WoodenNoc");
		Program.Press("WoodenPlayNoc");
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(deviceHD ? 3 : 0, QualitySettings.GetQualityLevel());
		Assert.Equal(deviceHD, Engine.objects.Exists(gameObject => gameObject.name == "High(Clone)"));
	}

	[Fact]
	public void BuildAdRequestPassesEveryFieldAndSkipsNulls() {
		// Sends every AdRequest field through Utils.BuildAdRequest and reads back the
		// NativeRequest that the GADU calls filled in.
		NativeRequest full = Externs.Get(Utils.BuildAdRequest(new AdRequest {
			Keywords = { "coaster" },
			TestDevices = { "phone" },
			Birthday = new DateTime(1990, 5, 3),
			Gender = Gender.Female,
			TagForChildDirectedTreatment = true,
			Extras = { { "color", "red" } }
		}));
		Assert.Equal(new[] { "coaster" }, full.Keywords);
		Assert.Equal(new[] { "phone" }, full.TestDevices);
		Assert.Equal(new DateTime(1990, 5, 3), full.Birthday);
		Assert.Equal(2, full.Gender);
		Assert.True(full.ChildDirectedTreatment);
		Assert.Equal("red", full.Extras["color"]);

		// An empty request must leave the nullable fields null, so the builder has to skip unset
		// values rather than pass defaults on.
		NativeRequest empty = Externs.Get(Utils.BuildAdRequest(new AdRequest()));
		Assert.Null(empty.Birthday);
		Assert.Null(empty.Gender);
		Assert.Null(empty.ChildDirectedTreatment);
	}
}
