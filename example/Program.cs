// Plays a short run through the game's levels as the Unity player would, printing what each step changed.
using System;
using UnityEngine;
using static Levels;

public static class Program
{
	public static void Main()
	{
		Menu();
		Step("Main/options_button", () => "options open: " + Open("Options"));
		Step("Options/close_button", () => "options open: " + Open("Options"));
		// Distance requirements are 120, 500 and 1000, so 600 completes two tiers, and the first
		// reclaim pays 100 credits.
		AchievementManager.Achievements[0].Amount = 600;
		Step("Main/stats_button", () => "achievement shows " + Text("Progress Text") + ", " + Text("Achievement Description Text"));
		Step("Reclaim", () => "credits " + PlayerProgression.Credits + ", achievement shows " + Text("Progress Text") + ", " + Text("Achievement Description Text"));
		// These taps print nothing: the play button opens the episodes window, and Checkpoint 2
		// sets the checkpoint to 2.
		Tap("Main/play_button", "Checkpoint 2");
		Step("Checkpoint/play_checkpoint_button", () => "loaded " + Application.loadedLevelName + " at checkpoint " + GameInfo.CurrentCheckpoint + ", fuel left " + PlayerProgression.Fuel);
		Game();
		// Sends the finish line the contact event that physics would raise, with the Container's
		// front tire collider.
		Get("Finish Line").SendMessage("OnTriggerEnter2D", Get("Container/front_tire").GetComponent<Collider2D>());
		Console.WriteLine("front tire crosses the finish line -> win open: " + Open("Win"));
	}

	private static void Step(string button, Func<string> result)
	{
		Tap(button);
		Console.WriteLine(button + " -> " + result());
	}
}
