using UnityEngine;

public class HD : MonoBehaviour {

	static HD  instance;

	public static HD Instance {

		get{ return instance;}
	}

	private bool created;

	/// <summary>
	/// Set by Devices from system memory and read by fps to choose higher quality.
	/// </summary>
	public bool DeviceHD;

	void Awake(){

		if(!created) {

			DontDestroyOnLoad(this.gameObject);
			created = true;
			
		} else {

			Destroy (this.gameObject);
		}
	}
	// Use this for initialization
	void Start () {

		instance = this;
	}

	// Update is called once per frame
	void Update () {
	
	}
}
