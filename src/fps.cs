using UnityEngine;

public class fps : MonoBehaviour {

	// Use this for initialization
	void Start () {

		Application.targetFrameRate = 30;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// HD.Instance must already be set and DeviceHD decided when this runs.
		if (HD.Instance.DeviceHD) {
			
			Instantiate(Resources.Load("High") , Vector3.zero , Quaternion.identity);
			QualitySettings.SetQualityLevel(3 , true);
			
		}

		
		
	}

	// Update is called once per frame
	void Update () {
	
	}
}
