using System;

public class Achievement
{
	public Enums.Achievement AchievementType;
	// Three tiers each: the prize and the Amount that completes the tier.
	public int[] PrizeLevels;
	public int[] Requirements;
	public float Amount;
	public int LevelsReclaimed;

	public int LevelsCompleted
	{
		get { return Array.FindAll(Requirements, requirement => Amount >= requirement).Length; }
	}
}
