// The start: plays Unity's part for the game's scenes. It builds each level's objects as its scene
// would, runs simulated frames and presses the buttons named on the command line, in order.
// dotnet run -- MEMORY BUTTON...
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

static class Program {

	static void Main(string[] args) {

		SystemInfo.systemMemorySize = int.Parse(args[0]);
		Show(0);
		foreach (string button in args.Skip(1)) {

			Press(button);
		}
	}

	internal static void Build(int level) {

		if (level == 0) {

			new GameObject("HD").AddComponent<HD>();
			new GameObject("Devices").AddComponent<Devices>();
			GoogleAds ads = new GameObject("GoogleAds").AddComponent<GoogleAds>();
			ads.bannerID = "ca-app-pub-3940256099942544/6300978111";
			ads.interstitialID = "ca-app-pub-3940256099942544/1033173712";
			Menu menu = new GameObject("Menu").AddComponent<Menu>();
			menu.nazwaKonta = "Example Studio";
			menu.paczkaIDapk = "com.example.coaster";
			menu.paczkaIDios = "1234567890";
		} else if (new[] { 1, 2, 3, 7, 8, 9 }.Contains(level)) {

			GameObject okButton = new GameObject("OKButton");
			okButton.SetActive(false);
			new GameObject("DayW8").AddComponent<DayW8>().OKButton = okButton;
		} else {

			new GameObject("fps").AddComponent<fps>();
		}
	}

	internal static void Run(float seconds) {

		for (float time = 0; time < seconds; time += 0.1f) {

			Engine.Step(0.1f);
		}
	}

	internal static void Show(int level) {

		Build(level);
		Run(4);
		bool okButton = Engine.objects.Any(gameObject => gameObject.name == "OKButton" && gameObject.activeSelf);
		Console.WriteLine("level " + level + ": OK button active " + okButton + ", DeviceHD " + HD.Instance.DeviceHD
			+ ", quality level " + QualitySettings.GetQualityLevel() + ", target frame rate " + Application.targetFrameRate);
	}

	// Presses the first button of the current level with this name, and shows the level it loads.
	internal static void Press(string button) {

		int level = Application.loadedLevel;
		foreach (MonoBehaviour script in Engine.objects.SelectMany(gameObject => gameObject.components).ToArray()) {

			MethodInfo method = script.GetType().GetMethod(button, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (method != null) {

				method.Invoke(script, null);
				if (Application.loadedLevel != level) {

					Show(Application.loadedLevel);
				}
				return;
			}
		}
		Console.WriteLine("level " + level + " has no button " + button);
	}
}
