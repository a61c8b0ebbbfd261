/*
 * Handles the game level's buttons: pause freezes time with Time.timeScale 0, resume sets it back
 * to 1, and each level change goes through LoadLevel. The sound toggles and the gem purchase work
 * as they do in the menu, except that a failed store purchase opens the purchase-failed window.
 * FinishEpisode marks the current checkpoint completed on a win and shows the win or lose window.
 */
using UnityEngine;
using Enums;

public class GameEvents : MonoBehaviour
{
	public static GameEvents instance;

	public bool GUIButtonsDisabled;

	public GameObject PauseWindow, PurchaseFailedWindow, ShopWindow, WinWindow, LoseWindow;
	public AudioSource MusicSource;
	// One clip per UISounds value.
	public AudioClip[] Sounds;

	void Awake()
	{
		instance = this;
	}

	public void OnPauseButtonClick()
	{
		Time.timeScale = 0;
		PauseWindow.SetActive(true);
	}

	public void OnResumeButtonClick()
	{
		Time.timeScale = 1;
		PauseWindow.SetActive(false);
	}

	public void OnExitButtonClick()
	{
		LoadLevel("Menu");
	}

	public void OnRestartButtonClick()
	{
		LoadLevel(Application.loadedLevelName);
	}

	// Moves on to the next checkpoint, unless the boss battle of this one is next.
	public void OnNextButtonClick()
	{
		if (!GameInfo.BossBattle)
			GameInfo.CurrentCheckpoint++;
		LoadLevel("Game");
	}

	private void LoadLevel(string level)
	{
		// timeScale survives a level load, so it is reset here first; otherwise leaving from the
		// pause window would start the next level frozen.
		Time.timeScale = 1;
		Application.LoadLevel(level);
	}

	public void OnSFXButtonClick()
	{
		GameInfo.SoundEffects = !GameInfo.SoundEffects;
	}

	public void OnMusicButtonClick()
	{
		GameInfo.Music = !GameInfo.Music;
		MusicSource.mute = !GameInfo.Music;
	}

	public void PlayUISound(UISounds sound)
	{
		if (GameInfo.SoundEffects)
			GetComponent<AudioSource>().PlayOneShot(Sounds[(int)sound]);
	}

	public void OnPremiumCreditButtonClick(PurchasableItem item)
	{
		if (item == null)
			ShopWindow.SetActive(true);
		else if (GameInfo.CurrentIapHandler.Purchase(item.Name))
			PlayerProgression.PremiumCredits += item.Amount;
		else
			PurchaseFailedWindow.SetActive(true);
	}

	public void OnClosePurchaseFailedDialogClicked()
	{
		PurchaseFailedWindow.SetActive(false);
	}

	public void OnBuyVehicleClick(Transform dialog)
	{
		// The dialog must carry a CarItem, as the Vehicle Dialog does; it closes whether or not
		// Buy succeeded.
		dialog.GetComponent<CarItem>().Buy();
		dialog.gameObject.SetActive(false);
	}

	public void OnCloseShopClick()
	{
		ShopWindow.SetActive(false);
	}

	public void FinishEpisode(bool won)
	{
		// CurrentEpisode and CurrentCheckpoint are 1-based: episode 1, checkpoint 2 marks
		// Episodes[0].Checkpoints[1].
		if (won)
			PlayerProgression.Episodes[GameInfo.CurrentEpisode - 1].Checkpoints[GameInfo.CurrentCheckpoint - 1].Completed = true;
		(won ? WinWindow : LoseWindow).SetActive(true);
	}
}
