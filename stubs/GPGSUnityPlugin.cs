// A plain stand-in for the Google Play Games sign-in and leaderboards plugin: each call prints one
// line with its name and arguments. No real sign-in, no network.
using System;

public class GPGSUnityPlugin {

	public static void EnableDebugLog (bool enabled){
		Console.WriteLine("EnableDebugLog " + enabled);
	}

	public static void StartPlay (bool enabled){
		Console.WriteLine("StartPlay " + enabled);
	}

	public static void StartConnections (){
		Console.WriteLine("StartConnections");
	}

	public static void BeginUserInitiatedSignIn (){
		Console.WriteLine("BeginUserInitiatedSignIn");
	}

	public static void SubmitScore (string leaderboard_id, int score){
		Console.WriteLine("SubmitScore " + leaderboard_id + " " + score);
	}

	public static void ShowLeaderboards (){
		Console.WriteLine("ShowLeaderboards");
	}
}
