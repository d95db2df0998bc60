using UnityEngine;

public class fps : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Application.targetFrameRate = 30;
		// -1 is SleepTimeout.NeverSleep, which keeps the screen on during the ride.
		Screen.sleepTimeout = -1;

		// HD.Instance must already be set and DeviceHD decided when this runs.
		if (HD.Instance.DeviceHD) {
			
			Instantiate(Resources.Load("High") , new Vector3(0 , 0 , 0) , Quaternion.identity);
			QualitySettings.SetQualityLevel(3 , true);
			
		}

		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
