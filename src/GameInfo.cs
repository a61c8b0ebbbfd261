/// <summary>
/// Session state both levels share: the 1-based episode and checkpoint, the tutorial step, sound
/// toggles, the store handler and a fuel cap of 5.
/// </summary>
public static class GameInfo
{
	// Both 1-based.
	public static int CurrentEpisode = 1;
	public static int CurrentCheckpoint = 1;
	public static IapHandler CurrentIapHandler = new IapHandler();
	public static Enums.TutorialShopState TutorialShop;
	public static bool BossBattle;
	public static bool SoundEffects = true;
	public static bool Music = true;
	public static int MaxFuel = 5;
}
