// Stand-in for the ScoreFlash message asset: Push shows the message on the console and keeps it.
using System;
using System.Collections.Generic;

public static class ScoreFlash
{
	public static List<string> messages = new List<string>();
	
	public static void Push( string message )
	{
		messages.Add( message );
		Console.WriteLine( "ScoreFlash: " + message );
	}
}
