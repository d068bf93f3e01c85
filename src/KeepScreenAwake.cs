/*
 * At Start, stops the device screen from sleeping when enableNeverSleep is set.
 */
using UnityEngine;

public class KeepScreenAwake : MonoBehaviour
{
	public bool enableNeverSleep = false;
	
	public void Start()
	{
		if(enableNeverSleep == true)
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
