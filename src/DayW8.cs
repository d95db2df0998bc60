/*
 * Shows an interstitial ad through the GoogleAds singleton when the scene starts, then reveals the
 * OK button three seconds later. Each of the six public handlers destroys the banner before
 * loading a fixed scene, indices 4 to 6 and 10 to 12.
 */
using UnityEngine;
using System.Collections;

public class DayW8 : MonoBehaviour {

	public GameObject OKButton;
	// Use this for initialization
	void Start () {

		GoogleAds.Instance.showInterstitial();
		StartCoroutine (OKButtonCor ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GoliathPlayDzien(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(4);
	}

	public void GoliathPlayNoc(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(5);
	}

	public void GoliathPlaySpace(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(6);
	}
	public void WoodenPlayDzien(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(10);
	}
	
	public void WoodenPlayNoc(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(11);
	}
	
	public void WoodenPlaySpace(){

		GoogleAds.Instance.DestroyBanner ();
		Application.LoadLevel(12);
	}
	IEnumerator OKButtonCor(){

		yield return new WaitForSeconds(3);
		// OKButton must be assigned, or this throws once the wait ends.
		OKButton.SetActive (true);
	}
}
