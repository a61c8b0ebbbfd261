/*
 * The shared achievement list that the menu reads and reclaims from; a tier is reached once Amount
 * meets its Requirement, so a distance of 600 completes the 120 and 500 tiers.
 */
using System.Collections.Generic;

public static class AchievementManager
{
	// One achievement for each Enums.Achievement kind.
	public static List<Achievement> Achievements = new List<Achievement>
	{
		new Achievement { AchievementType = Enums.Achievement.Distance, Requirements = new[] { 120, 500, 1000 }, PrizeLevels = new[] { 100, 250, 500 } },
		new Achievement { AchievementType = Enums.Achievement.Flips, Requirements = new[] { 5, 20, 50 }, PrizeLevels = new[] { 100, 250, 500 } },
		new Achievement { AchievementType = Enums.Achievement.Checkpoints, Requirements = new[] { 3, 10, 25 }, PrizeLevels = new[] { 150, 300, 600 } }
	};
}
