using UnityEngine;
using Xunit;
using static GameInfo;
using static Levels;
using static Play;

public class LevelTests
{
	/// <summary>
	/// Fires the finish trigger as if the given part had touched it.
	/// </summary>
	private static void Cross(string part)
	{
		Get("Finish Line").SendMessage("OnTriggerEnter2D", Get(part).GetComponent<Collider2D>());
	}

	[Fact]
	public void BlinkShowsForPointEightAndHidesForPointFour()
	{
		Game();
		// The elapsed times are 0.5, 0.8, 1.1 and 1.3 s. The arrow is shown for 0 to 0.8 s and
		// hidden for 0.8 to 1.2 s, then the cycle repeats.
		foreach ((float seconds, bool visible) in new[] { (0.5f, true), (0.3f, false), (0.3f, false), (0.2f, true) })
		{
			Engine.Frame(seconds);
			Assert.Equal(visible, Get("Finish Arrow").renderer.enabled);
		}
	}

	[Fact]
	public void BossIconShowsTheCurrentEpisode()
	{
		CurrentEpisode = 3;
		Game();
		BossIcons icon = Get("Boss Icon").GetComponent<BossIcons>();
		// Episodes count from 1 but the sprite array from 0.
		Assert.Same(icon.BossSprites[2], icon.GetComponent<SpriteRenderer>().sprite);
	}

	[Fact]
	public void FinishLineWinsOnceForAVehiclePartAndLosesOtherwise()
	{
		CurrentEpisode = 1;
		CurrentCheckpoint = 3;
		Game();
		Cross("Container/front_tire");
		// A second crossing, even by the boss, must not change the result.
		Cross("Boss/front_tire");
		// Checkpoint 3 is stored at index 2.
		Assert.True(Open("Win") && !Open("Lose") && PlayerProgression.Episodes[0].Checkpoints[2].Completed);
		foreach (string part in new[] { "Boss/front_tire", "Container/Untagged" })
		{
			Game();
			// The line is moved away so that the camera's follow toward x = 10 can be checked.
			Get("Finish Line").transform.position = new Vector3(10, 0);
			Cross(part);
			Engine.Frame(1);
			Assert.True(Open("Lose") && !Open("Win") && GameManager.IsDead);
			Assert.True(Get("Main Camera").transform.position.x > 9);
		}
		Game();
		// Once the player is dead, a crossing neither wins nor loses.
		IngameCharacterController.instance.Die(Enums.DeathType.BossLose);
		Cross("Container/front_tire");
		Assert.False(Open("Win") || Open("Lose"));
	}

	[Fact]
	public void EpisodeFiveWinsOnlyWithEnoughSacks()
	{
		CurrentEpisode = 5;
		CurrentCheckpoint = 2;
		foreach (int sacks in new[] { 9, 10 })
		{
			Game();
			// 10 sacks win and 9 lose.
			SackCounter.instance.SackCount = sacks;
			Cross("Container/front_tire");
			Assert.Equal(sacks == 10, Open("Win"));
			Assert.Equal(sacks == 9, Open("Lose"));
		}
	}

	[Fact]
	public void HillHandsOutConsecutiveSlicesOfNoise()
	{
		Game();
		HillGenerator2000 hill = Get("Hill").GetComponent<HillGenerator2000>();
		Vector2[] first = hill.GetVerts(20, 1f);
		Vector2[] second = hill.GetVerts(20, 1f);
		// Each call continues the x values where the last one stopped: 0..19, then 20..39. After
		// these two calls, 10 vertices are left.
		Assert.Equal(new[] { 0f, 19f, 20f, 39f, 10f }, new[] { first[0].x, first[19].x, second[0].x, second[19].x, hill.CountLeft });
		// The first vertex samples noise at 0.1, halves it and adds 1.
		Assert.Equal(Mathf.PerlinNoise(0.1f, 0) * 0.5f + 1f, first[0].y, 5);
		Assert.NotEqual(first[1].y, first[2].y);
	}

	[Fact]
	public void LevelButtons()
	{
		Store.Pays = false;
		Game();
		Tap("Pause Button");
		Assert.True(Time.timeScale == 0 && Open("Pause"));
		Tap("Pause/ingame_resume", "Pause Button", "Pause/close_button");
		Assert.False(Time.timeScale == 0 || Open("Pause"));
		GameEvents.instance.ShopWindow.SetActive(true);
		Engine.Frame(0.2f);
		Check("Gems 100", "Purchase Failed", true);
		Tap("Purchase Failed/close_button", "Shop/ingame_close_button");
		Assert.False(Open("Purchase Failed") || Open("Shop"));
		PlayerProgression.Credits = 300;
		Check("Vehicle Dialog/ingame_buy_vehicle", "Vehicle Dialog", false);
		Assert.True(Get("Vehicle Dialog").GetComponent<CarItem>().Bought);
	}

	[Fact]
	public void ExitRetryNextAndBossLoadALevelAndLockTheButtons()
	{
		BossBattle = false;
		// BossBattle is cleared first, so the final check shows that the boss button set it.
		foreach ((string button, string level, int checkpoint) in new[] { ("Pause/exit_button", "Menu", 1), ("Pause/retry_button", "Game", 1), ("Win/next_button", "Game", 2), ("Win/boss_button", "Game", 1) })
		{
			CurrentCheckpoint = 1;
			Game();
			GameEvents.instance.PauseWindow.SetActive(true);
			GameEvents.instance.WinWindow.SetActive(true);
			Engine.Frame(0.2f);
			// The extra tap checks that the buttons stay locked once a level load has started.
			Tap(button, "Pause Button");
			Assert.Null(Object.FindObjectOfType<GameEvents>());
			Assert.Equal(level + checkpoint, Application.loadedLevelName + CurrentCheckpoint);
			// Leaving the level from pause must restore the time scale that pausing set to 0.
			Assert.Equal(1, Time.timeScale);
		}
		Assert.True(BossBattle);
	}

	[Fact]
	public void BrainTurnsDynamicAfterTwoAndAHalfSeconds()
	{
		Game();
		Rigidbody2D body = Get("Brain").GetComponent<Rigidbody2D>();
		// 2.4 s is still kinematic and 2.6 s is not, which brackets 2.5 s.
		Engine.Frame(2.4f);
		Assert.True(body.isKinematic);
		Engine.Frame(0.2f);
		Assert.False(body.isKinematic);
	}

	[Fact]
	public void TextShowsItsTranslation()
	{
		Application.systemLanguage = SystemLanguage.Chinese;
		Game();
		Assert.Equal("出发！", Text("Go Text"));
		Application.systemLanguage = SystemLanguage.English;
		Game();
		Assert.Equal("Go!", Text("Go Text"));
	}
}
