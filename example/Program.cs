// Does the engine's part: builds the objects, sets their fields as the Inspector would, calls Start,
// sends OnTriggerEnter and steps the STK_LevelUnlock coroutine, waiting what it yields.
using System;
using System.Collections;
using System.Threading;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Start is called by hand because the engine stub has no loop; with enableNeverSleep set,
		// the test expects Screen.sleepTimeout to become -1.
		KeepScreenAwake awake = new GameObject( "Screen" ).AddComponent<KeepScreenAwake>();
		awake.enableNeverSleep = true;
		awake.Start();
		Console.WriteLine( "Screen.sleepTimeout = " + Screen.sleepTimeout );
		
		GameObject player = new GameObject( "Player" ) { tag = "Player" };
		PlayerHealth health = player.AddComponent<PlayerHealth>();
		health.health = 100;
		// OnTriggerEnter receives this Collider; its tag property reads the tag of the Player
		// object it sits on.
		Collider playerCollider = player.AddComponent<Collider>();
		DamageOnTouch spikes = new GameObject( "Spikes" ).AddComponent<DamageOnTouch>();
		spikes.damage = 25;
		spikes.OnTriggerEnter( playerCollider );
		Console.WriteLine( "Player health after the touch = " + health.health );
		
		STK_ExperienceAndLevelSystem levelSystem = new GameObject( "STK_Exeperiene and Level System" ).AddComponent<STK_ExperienceAndLevelSystem>();
		ExperienceCollector collector = new GameObject( "Orb" ).AddComponent<ExperienceCollector>();
		collector.experience = 10;
		// A "deadbody" touch, per the tests, adds the collector's 10 to the level system and
		// destroys the Orb, so Find then returns null.
		collector.OnTriggerEnter( new GameObject( "Zombie" ) { tag = "deadbody" }.AddComponent<Collider>() );
		Console.WriteLine( "Experience gathered = " + levelSystem.experience + ", collector gone = " + ( GameObject.Find( "Orb" ) == null ) );
		
		GameObject finish = new GameObject( "Finish" );
		AudioSource source = finish.AddComponent<AudioSource>();
		STK_LevelUnlock unlock = finish.AddComponent<STK_LevelUnlock>();
		unlock.levelSelect = 2;
		// levelSelect indexes this array, so 2 picks "Level2".
		unlock.levelName = new[] { "Menu", "Level1", "Level2" };
		unlock.StartingLine = new AudioClip { name = "StartingLine" };
		unlock.GoogleMobileAd = new GameObject( "Ad" );
		// The ad starts hidden so the printed state shows the coroutine turning it on.
		unlock.GoogleMobileAd.SetActive( false );
		unlock.Start();
		// Calling OnTriggerEnter only builds the iterator; its body runs on each MoveNext.
		IEnumerator routine = unlock.OnTriggerEnter( playerCollider );
		while( routine.MoveNext() )
		{
			Console.WriteLine( "Playing " + source.clip.name + " = " + source.isPlaying + ", ad active = " + unlock.GoogleMobileAd.activeSelf );
			// Each yielded WaitForSeconds is slept in milliseconds, e.g. 3 s becomes 3000 ms.
			Thread.Sleep( (int)( ( (WaitForSeconds)routine.Current ).seconds * 1000 ) );
		}
		// GetInt returns 0 for a key never set.
		Console.WriteLine( "Level loaded = " + Application.loadedLevelName + ", unlockedLevel_2 = " + PlayerPrefs.GetInt( "unlockedLevel_2" ) );
	}
}
