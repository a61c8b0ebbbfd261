using System.Collections.Generic;
using System.Linq;

public static class PlayerProgression
{
	public static bool ShopTutorialCompleted;
	// One flag per event, indexed by the event button's Parameter.
	public static bool[] EventsBought = new bool[2];
	public static string PurchaseEvent;
	public static int Credits;
	public static int PremiumCredits;
	public static int Fuel = GameInfo.MaxFuel;
	public static string SelectedCar;
	public static string SelectedCharacter;
	public static string FreakStuff;

	// Five episodes of three checkpoints; episode 5's checkpoints ask for 5, 10 and 15 sacks.
	public static List<EpisodeData> Episodes = Enumerable.Range(1, 5).Select(episode => new EpisodeData
	{
		Checkpoints = Enumerable.Range(1, 3).Select(checkpoint => new CheckpointData
		{
			Objectives = episode < 5 ? new List<Objective>() : new List<Objective> { new BallSack { Requirement = 5 * checkpoint } }
		}).ToList()
	}).ToList();
}
