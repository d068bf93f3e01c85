// One class, so that the tests, which share the engine's static state, run one after another.
using System.Collections;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// Builds a fresh object named and tagged alike, with the Collider that OnTriggerEnter takes.
	/// </summary>
	private static Collider Touch( string tag )
	{
		return new GameObject( tag ) { tag = tag }.AddComponent<Collider>();
	}
	
	[Fact]
	public void DamageOnTouchHurtsOnlyThePlayer()
	{
		Collider player = Touch( "Player" );
		PlayerHealth health = player.gameObject.AddComponent<PlayerHealth>();
		health.health = 100;
		Collider enemy = Touch( "Enemy" );
		// The enemy also has a PlayerHealth, so its staying at 0 shows that the tag, not the
		// component, decides who is hurt.
		PlayerHealth other = enemy.gameObject.AddComponent<PlayerHealth>();
		DamageOnTouch spikes = new GameObject( "Spikes" ).AddComponent<DamageOnTouch>();
		spikes.damage = 30;
		
		spikes.OnTriggerEnter( player );
		spikes.OnTriggerEnter( enemy );
		
		// 100 minus the damage of 30 leaves 70.
		Assert.Equal( 70, health.health );
		Assert.Equal( 0, other.health );
	}
	
	[Fact]
	public void ExperienceCollectorGivesExpForADeadBodyAndIsDestroyed()
	{
		STK_ExperienceAndLevelSystem levelSystem = new GameObject( "STK_Exeperiene and Level System" ).AddComponent<STK_ExperienceAndLevelSystem>();
		ExperienceCollector collector = new GameObject( "Orb" ).AddComponent<ExperienceCollector>();
		collector.experience = 7;
		
		// A Player touch must neither grant experience nor destroy the orb.
		collector.OnTriggerEnter( Touch( "Player" ) );
		Assert.Equal( 0, levelSystem.experience );
		Assert.Same( collector.gameObject, GameObject.Find( "Orb" ) );
		
		collector.OnTriggerEnter( Touch( "deadbody" ) );
		Assert.Equal( 7, levelSystem.experience );
		// Destroy removes the object from the static list that Find searches.
		Assert.Null( GameObject.Find( "Orb" ) );
	}
	
	[Fact]
	public void KeepScreenAwakeSetsNeverSleepOnlyWhenEnabled()
	{
		// 30 is preset so that an unchanged value shows Start did nothing; -1 below is
		// SleepTimeout.NeverSleep.
		Screen.sleepTimeout = 30;
		KeepScreenAwake awake = new GameObject( "Screen" ).AddComponent<KeepScreenAwake>();
		awake.Start();
		Assert.Equal( 30, Screen.sleepTimeout );
		
		awake.enableNeverSleep = true;
		awake.Start();
		Assert.Equal( -1, Screen.sleepTimeout );
	}
	
	[Fact]
	public void LevelUnlockFlashesPlaysShowsAdThenLoadsAfterTheWait()
	{
		GameObject finish = new GameObject( "Finish" );
		AudioSource source = finish.AddComponent<AudioSource>();
		STK_LevelUnlock unlock = finish.AddComponent<STK_LevelUnlock>();
		unlock.levelSelect = 1;
		unlock.levelName = new[] { "Menu", "Level1" };
		unlock.StartingLine = new AudioClip();
		unlock.GoogleMobileAd = new GameObject( "Ad" );
		unlock.GoogleMobileAd.SetActive( false );
		// loadedLevelName is static and shared by all tests, so it is cleared before checking that
		// the load waits.
		Application.loadedLevelName = null;
		
		unlock.Start();
		// messages is static; [^1] reads only the newest push, so earlier tests' messages don't
		// matter.
		Assert.Equal( "!!!SEARCH AND FIND SURVIVORS!!!", ScoreFlash.messages[^1] );
		
		Assert.False( unlock.OnTriggerEnter( Touch( "Enemy" ) ).MoveNext() );
		Assert.False( unlock.GoogleMobileAd.activeSelf );
		
		IEnumerator routine = unlock.OnTriggerEnter( Touch( "Player" ) );
		// The first MoveNext runs up to the yield: flash, clip playing, ad shown, level not yet
		// loaded.
		Assert.True( routine.MoveNext() );
		Assert.Equal( "!!!WELL DONE NEXT LEVEL UNLOCKED!!!", ScoreFlash.messages[^1] );
		Assert.Same( unlock.StartingLine, source.clip );
		Assert.True( source.isPlaying );
		Assert.True( unlock.GoogleMobileAd.activeSelf );
		Assert.Equal( 3, ( (WaitForSeconds)routine.Current ).seconds );
		Assert.Null( Application.loadedLevelName );
		
		// The second MoveNext finishes after the wait and loads levelName[1], "Level1".
		Assert.False( routine.MoveNext() );
		Assert.Equal( "Level1", Application.loadedLevelName );
	}
	
	[Fact]
	public void LoadLevelLoadsUpToThirtyAndUnlocksFromTwo()
	{
		STK_LevelUnlock unlock = new GameObject( "Finish" ).AddComponent<STK_LevelUnlock>();
		// 32 names let every index from 0 to 31 be tried, so both ends of the loadable range are
		// checked.
		unlock.levelName = new string[32];
		for( int i = 0; i < 32; i++ )
			unlock.levelName[i] = "Level" + i;
		
		for( int i = 0; i < 32; i++ )
		{
			Application.loadedLevelName = null;
			unlock.levelSelect = i;
			unlock.LoadLevel();
			// Loads are expected for 0 to 30 only; unlockedLevel_i is set to 1 just for 2 to 30,
			// e.g. i = 1 loads "Level1" but leaves its key at 0.
			Assert.Equal( i <= 30 ? "Level" + i : null, Application.loadedLevelName );
			Assert.Equal( i >= 2 && i <= 30 ? 1 : 0, PlayerPrefs.GetInt( "unlockedLevel_" + i ) );
		}
	}
}
