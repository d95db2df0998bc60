/*
 * Button handlers that load scene indices 1 to 3 and 7 to 9 directly, plus two store links built
 * from strings set on the component.
 */
using UnityEngine;

public class Menu : MonoBehaviour {

	public static Menu Instance;

	public string nazwaKonta;
	public string paczkaIDios;
	public string paczkaIDapk;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void GoliathDzien(){

		Application.LoadLevel(1);
	}
	public void GoliathNoc(){

		Application.LoadLevel(2);
	}
	public void GoliathSpace(){
		
		Application.LoadLevel(3);
	}
	public void WoodenDzien(){
		
		Application.LoadLevel(7);
	}
	public void WoodenNoc(){
		
		Application.LoadLevel(8);
	}
	public void WoodenSpace(){
		
		Application.LoadLevel(9);
	}

	public void RatePress(){

		// The package id is appended unescaped, so an empty paczkaIDapk opens a details page with
		// no id.
		Application.OpenURL("market://details?id=" + paczkaIDapk);
	}
	
	public void MorePress(){
		
		Application.OpenURL("market://search?q=pub:" + nazwaKonta);
	}
}
