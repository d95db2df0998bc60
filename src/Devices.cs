/*
 * After a one-second delay, sets the shared HD singleton's DeviceHD flag from the reported system
 * memory. fps reads that flag to choose the higher quality level.
 */
using UnityEngine;
using System.Collections;

public class Devices : MonoBehaviour {

	private UnityEngine.iOS.DeviceGeneration iOSGen;
	private UnityEngine.iOS.DeviceGeneration iPhon4;
	private UnityEngine.iOS.DeviceGeneration iPhon4S;
	private UnityEngine.iOS.DeviceGeneration iPhon5;
	private UnityEngine.iOS.DeviceGeneration iPhon5s;
	private UnityEngine.iOS.DeviceGeneration iPhon5c;
	private UnityEngine.iOS.DeviceGeneration iPhon6;
	private UnityEngine.iOS.DeviceGeneration iPhon6Plus;

	private UnityEngine.iOS.DeviceGeneration iPad1G;
	private UnityEngine.iOS.DeviceGeneration iPad2G;
	private UnityEngine.iOS.DeviceGeneration iPad3G;
	private UnityEngine.iOS.DeviceGeneration iPad4G;
	private UnityEngine.iOS.DeviceGeneration iPadAir1;
	private UnityEngine.iOS.DeviceGeneration iPadAir2;

	private UnityEngine.iOS.DeviceGeneration iPdTouch3Gen;
	private UnityEngine.iOS.DeviceGeneration iPdTouch4Gen;
	private UnityEngine.iOS.DeviceGeneration iPdTouch5Gen;

	// Use this for initialization
	void Start () {
		StartCoroutine (HDChecker ());
	}

	IEnumerator HDChecker(){

		// HD assigns its Instance in Start, so this wait gives that a chance to run before
		// Instance is used below.
		yield return new WaitForSeconds (1);
		// systemMemorySize is in megabytes: 2048 leaves the flag false, while 3072 sets it true.
		if (SystemInfo.systemMemorySize >= 2100) {

			HD.Instance.DeviceHD = true;
		} else {

			HD.Instance.DeviceHD = false;
		}
	}
}
