using UnityEngine;

public class KeepScreenAwake : MonoBehaviour
{
	public bool enableNeverSleep = false;
	
	public void Start()
	{
		// -1 equals Unity's SleepTimeout.NeverSleep, so the display never dims.
		if(enableNeverSleep == true)
			Screen.sleepTimeout = -1;
	}
}
