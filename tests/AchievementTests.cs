using UnityEngine;
using Xunit;
using static Levels;
using static Play;

public class AchievementTests
{
	/// <summary>
	/// Every test gets the same shared achievement object, so each test sets Amount and
	/// LevelsReclaimed before opening the menu.
	/// </summary>
	private Achievement distance = AchievementManager.Achievements[0];

	[Fact]
	public void ItemShowsTheNextTierThenDone()
	{
		distance.Amount = 30;
		distance.LevelsReclaimed = 0;
		Menu();
		Tap("Main/stats_button");
		// 30 of the first tier's 120 shows with that tier's description and reward.
		Assert.Equal("30/120 Drive 120 m 100", Text("Progress Text") + " " + Text("Achievement Description Text") + " " + Text("Reward"));
		Assert.Equal(0.1f, Get("Progress Bar").transform.localScale.x, 4);
		Assert.False(Open("Reclaim") || Open("1st Level Sprite") || Open("Done"));
		distance.LevelsReclaimed = 3;
		Menu();
		Tap("Main/stats_button");
		Assert.True(Open("3rd Level Sprite") && Open("Done") && !Open("Progression"));
		Assert.Equal("Drive 1000 m", Text("Achievement Description Text"));
	}

	[Fact]
	public void ReclaimPaysEachCompletedTier()
	{
		distance.Amount = 600;
		distance.LevelsReclaimed = 0;
		PlayerProgression.Credits = 0;
		Menu();
		Assert.True(Get("Achievement Badge").renderer.enabled);
		Tap("Main/stats_button", "Reclaim");
		Assert.False(Get("Achievement Badge").renderer.enabled);
		Assert.Equal("600/500", Text("Progress Text"));
		Check("Reclaim", "Reclaim", false);
		// Credits start at zero, so 350 is exactly what one reclaim paid for the tiers completed
		// at 600.
		Assert.Equal(350, PlayerProgression.Credits);
		Assert.Equal("Drive 1000 m", Text("Achievement Description Text"));
	}

	[Fact]
	public void ScrollDragsWithMomentumAndSnapsBack()
	{
		Menu();
		Tap("Main/stats_button");
		Assert.Equal(0.6f, Get("Scroll Camera").GetComponent<Camera>().rect.height, 4);
		Transform list = Get("Achievements List").transform;
		Get("Achievements Panel").SendMessage("OnMouseDown");
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(0, 36) } };
		Engine.Frame(0.02f);
		Assert.Equal(0.5f, list.position.y, 4);
		Input.touches = new Touch[0];
		Get("Achievements Panel").SendMessage("OnMouseUp");
		Engine.Frame(0.02f);
		// The release keeps the drag's velocity, so the list coasts on from 0.5 in the next frame.
		Assert.Equal(0.98f, list.position.y, 4);
		for (int frame = 0; frame < 100; frame++)
			Engine.Frame(0.02f);
		// After 100 more frames of 0.02 s the list has settled at 3.
		Assert.Equal(3f, list.position.y, 2);
		Check("Stats/close_button", "Scroll Camera", false);
	}
}
