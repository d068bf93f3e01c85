// Stand-in for the Unity engine: only the UnityEngine members that the scripts, the example and the
// tests call. No physics, rendering, scene loading or engine loop; the example does the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		
		public static void Destroy( Object obj )
		{
			GameObject.all.Remove( obj as GameObject );
		}
	}
	
	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		private List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public bool activeSelf = true;
		
		public GameObject( string name )
		{
			this.name = name;
			all.Add( this );
		}
		
		public static GameObject Find( string name )
		{
			return all.Find( o => o.name == name );
		}
		
		public void SetActive( bool value )
		{
			activeSelf = value;
		}
		
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add( component );
			return component;
		}
		
		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find( c => c is T );
		}
		
		// Calls the method of that name on every component of this object, as Unity does.
		public void SendMessage( string methodName, object value, SendMessageOptions options )
		{
			bool received = false;
			foreach( Component c in components.ToArray() )
			{
				MethodInfo method = c.GetType().GetMethod( methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic );
				if( method == null )
					continue;
				method.Invoke( c, new[] { value } );
				received = true;
			}
			if( !received && options == SendMessageOptions.RequireReceiver )
				Console.Error.WriteLine( "SendMessage " + methodName + " has no receiver!" );
		}
	}
	
	public class Component : Object
	{
		public GameObject gameObject;
		public string tag { get { return gameObject.tag; } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}
	
	public class MonoBehaviour : Component {}
	
	public class Collider : Component {}
	
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
	
	public class AudioClip : Object {}
	
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying;
		
		public void Play()
		{
			isPlaying = clip != null;
		}
	}
	
	public class WaitForSeconds
	{
		public float seconds;
		
		public WaitForSeconds( float seconds )
		{
			this.seconds = seconds;
		}
	}
	
	public class HideInInspector : Attribute {}
	
	public static class Screen
	{
		public static int sleepTimeout = -2;
	}
	
	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}
	
	// Scenes are not written: loading a level only records and logs its name.
	public static class Application
	{
		public static string loadedLevelName;
		
		public static void LoadLevel( string name )
		{
			loadedLevelName = name;
			Debug.Log( "Application: loaded level " + name );
		}
	}
	
	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		
		public static void SetInt( string key, int value )
		{
			ints[key] = value;
		}
		
		public static int GetInt( string key )
		{
			return ints.GetValueOrDefault( key );
		}
	}
	
	public static class Debug
	{
		public static void Log( object message )
		{
			Console.WriteLine( message );
		}
	}
}
