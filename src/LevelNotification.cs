using UnityEngine;

public class LevelNotification : MonoBehaviour
{
	// The badge shows while an achievement has a completed level that is not yet reclaimed.
	void Update()
	{
		renderer.enabled = AchievementManager.Achievements.Exists(achievement => achievement.LevelsReclaimed < achievement.LevelsCompleted);
	}

	void OnDisable()
	{
		renderer.enabled = false;
	}
}
