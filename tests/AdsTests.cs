using System;
using System.IO;
using System.Runtime.InteropServices;
using GoogleMobileAds.Api;
using GoogleMobileAds.iOS;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests {

	public AdsTests() {
		Engine.objects.Clear();
	}

	internal static string Capture(Action action) {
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

	static DayW8 WaitScreen(string interstitialID) {
		GoogleAds ads = new GameObject("GoogleAds").AddComponent<GoogleAds>();
		ads.bannerID = "banner";
		ads.interstitialID = interstitialID;
		GameObject ok = new GameObject("OKButton");
		ok.SetActive(false);
		DayW8 wait = new GameObject("DayW8").AddComponent<DayW8>();
		wait.OKButton = ok;
		return wait;
	}

	[Fact]
	public void WaitScreenStartShowsTheInterstitial() {
		WaitScreen("interstitial");
		Assert.Contains("Interstitial shown", Capture(() => Engine.Step(0.1f)));
	}

	[Fact]
	public void InterstitialThatFailedToLoadIsNotShown() {
		WaitScreen("");
		string log = Capture(() => Engine.Step(0.1f));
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
		DayW8 wait = WaitScreen("interstitial");
		Engine.Step(0.1f);
		string log = Capture(() => typeof(DayW8).GetMethod(button).Invoke(wait, null));
		Assert.Contains("Banner destroyed", log);
		Assert.Equal(level, Application.loadedLevel);
	}

	static NativeRequest Native(AdRequest request) {
		return (NativeRequest)GCHandle.FromIntPtr(Utils.BuildAdRequest(request)).Target;
	}

	[Fact]
	public void BuildAdRequestPassesEveryFieldAndSkipsNulls() {
		NativeRequest full = Native(new AdRequest {
			Keywords = { "coaster" },
			TestDevices = { "phone" },
			Birthday = new DateTime(1990, 5, 3),
			Gender = Gender.Female,
			TagForChildDirectedTreatment = true,
			Extras = { { "color", "red" } }
		});
		Assert.Equal(new[] { "coaster" }, full.Keywords);
		Assert.Equal(new[] { "phone" }, full.TestDevices);
		Assert.Equal(new DateTime(1990, 5, 3), full.Birthday);
		Assert.Equal(2, full.Gender);
		Assert.True(full.ChildDirectedTreatment);
		Assert.Equal("red", full.Extras["color"]);

		NativeRequest empty = Native(new AdRequest());
		Assert.Null(empty.Birthday);
		Assert.Null(empty.Gender);
		Assert.Null(empty.ChildDirectedTreatment);
	}
}
