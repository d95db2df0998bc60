using UnityEngine;
using GoogleMobileAds.Api;

public class GoogleAds : MonoBehaviour {

	static GoogleAds instance;

	public static GoogleAds Instance {

		get{ return instance;}
	}

	public string bannerID;
	public string interstitialID;

	private BannerView banner;
	private InterstitialAd interstitial;

	void Awake(){

		// Set here and kept across scenes, since the wait screens reach it from another scene.
		instance = this;
		DontDestroyOnLoad(this.gameObject);
	}

	// Use this for initialization
	void Start () {

		banner = new BannerView(bannerID, AdSize.Banner, AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		interstitial = new InterstitialAd(interstitialID);
		interstitial.LoadAd(new AdRequest());
	}

	public void showInterstitial(){

		if (interstitial.IsLoaded()) {

			interstitial.Show();
		}
	}

	public void DestroyBanner(){

		banner.Destroy();
	}
}
