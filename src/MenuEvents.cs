/*
 * Handles the menu level's buttons: its public methods open, close or swap windows, change
 * GameInfo and PlayerProgression, or pay for shop items through ShopItem, whose Spend checks a
 * wallet before it takes anything. Methods with a ref UISounds set it to CashRegister after a
 * credit payment or to Curtain when a level loads, and otherwise leave it as given. The garage
 * tabs, event tabs, cars and characters are arrays in which ShowOne keeps a single object active,
 * and the shown index is kept in a private field. Awake stores the component in instance.
 */
using UnityEngine;
using Enums;

public class MenuEvents : MonoBehaviour
{
	/// <summary>
	/// Set in Awake, so it holds the most recently woken MenuEvents.
	/// </summary>
	public static MenuEvents instance;

	// Drag state.
	public static bool IsScrolling;
	public static Vector3 MouseWP;
	public static Vector3 OldMouseWP;

	// Credits a credit pack gives for one gem.
	public const int CreditsPerGem = 10;
	public const string ShareText = "Come and race me up the hill!";

	public GameObject MainMenu, EpisodesWindow, CheckpointWindow, OptionsWindow, ShopWindow, GarageWindow, CharacterWindow,
		SigninWindow, StatsWindow, AchievementsPanel, StatsPanel, FuelWindow, EventsWindow, DailyWindow, EndlessWindow,
		UseGemsWindow, ShareWindow;
	// Shown one at a time: the garage's tabs in Tab order, the events' tabs, the level dialog's cars
	// and the character panel's characters.
	public GameObject[] Tabs, EventTabs, Cars, Characters;
	public UpgradeItem SpeedUpgrade;
	public AudioSource MusicSource;
	// One clip per UISounds value.
	public AudioClip[] Sounds;

	/// <summary>
	/// Indices of the shown event tab, car and character; they start at 0, the object that OneShown
	/// leaves visible.
	/// </summary>
	private int eventTab, car, character;

	void Awake()
	{
		instance = this;
	}

	public void OnPlayButtonClicked(GameObject button)
	{
		MainMenu.SetActive(false);
		EpisodesWindow.SetActive(true);
	}

	public void OnBackToMainMenuButtonClick()
	{
		EpisodesWindow.SetActive(false);
		MainMenu.SetActive(true);
	}

	public void OnCloseButtonClick(GameObject window)
	{
		window.SetActive(false);
	}

	/// <summary>
	/// Hides the window the shop button sits in, such as the fuel window, before it opens the shop.
	/// </summary>
	public void OnShopButtonClick(GameObject window)
	{
		window.SetActive(false);
		ShopWindow.SetActive(true);
	}

	public void OnOptionsButtonClick()
	{
		OptionsWindow.SetActive(true);
	}

	public void OnGarageButtonClick()
	{
		GarageWindow.SetActive(true);
	}

	public void OnCharacterButtonClick()
	{
		CharacterWindow.SetActive(true);
	}

	public void OnSigninPanelButtonClick()
	{
		SigninWindow.SetActive(true);
	}

	public void OnStatsButtonClick()
	{
		StatsWindow.SetActive(true);
	}

	public void OnFuelButtonClick()
	{
		FuelWindow.SetActive(true);
	}

	public void OnEventsClicked()
	{
		EventsWindow.SetActive(true);
	}

	public void OnAchievementsTabClicked()
	{
		AchievementsPanel.SetActive(true);
		StatsPanel.SetActive(false);
	}

	public void OnStatsTabClicked()
	{
		StatsPanel.SetActive(true);
		AchievementsPanel.SetActive(false);
	}

	public void TabButtonClick(Tab tab)
	{
		// The Tab value is the index into Tabs, so Tabs must stay in enum order.
		ShowOne(Tabs, (int)tab);
	}

	public void OnDailyDropDownClicked(GameObject button)
	{
		DailyWindow.SetActive(!DailyWindow.activeSelf);
	}

	public void OnEventTabClicked(GameObject tab)
	{
		// The shown index is stored so that next and previous continue from the chosen tab.
		eventTab = ShowOne(EventTabs, tab.GetComponent<Button>().Parameter);
	}

	public void OnNextEventTabClick()
	{
		eventTab = ShowOne(EventTabs, eventTab + 1);
	}

	public void OnPreviousEventTabClick()
	{
		eventTab = ShowOne(EventTabs, eventTab - 1);
	}

	private int ShowOne(GameObject[] items, int index)
	{
		// This wraps one step past either end: with two tabs, -1 becomes 1 and 2 becomes 0. items
		// must not be empty, because a modulo by zero throws.
		index = (index + items.Length) % items.Length;
		for (int i = 0; i < items.Length; i++)
			items[i].SetActive(i == index);
		return index;
	}

	public void OnNextButtonClick(ref UISounds sound)
	{
		// Stops at the last episode, which is 5 with the five episodes PlayerProgression builds.
		if (GameInfo.CurrentEpisode < PlayerProgression.Episodes.Count)
			GameInfo.CurrentEpisode++;
	}

	public void OnPreviousButtonClick()
	{
		// Episodes are 1-based, so 1 is the floor.
		if (GameInfo.CurrentEpisode > 1)
			GameInfo.CurrentEpisode--;
	}

	public void OnCheckpointButtonClick(GameObject button)
	{
		// The button's Parameter is the 1-based checkpoint, which is 2 for the "Checkpoint 2"
		// button.
		GameInfo.CurrentCheckpoint = button.GetComponent<Button>().Parameter;
		CheckpointWindow.SetActive(true);
	}

	public void OnPlayCheckpointButtonClick(ref UISounds sound)
	{
		// Playing costs one fuel: starting from 5, the first play leaves 4. At 0 the fuel window
		// opens and no level loads.
		if (PlayerProgression.Fuel > 0)
		{
			PlayerProgression.Fuel--;
			sound = UISounds.Curtain;
			Application.LoadLevel("Game");
		}
		else
			FuelWindow.SetActive(true);
	}

	public void OnDailyChallengeButtonClicked()
	{
		Application.LoadLevel("DailyChallenge");
	}

	public void OnEndlessPreviewButtonClicked(int episode)
	{
		GameInfo.CurrentEpisode = episode;
		EndlessWindow.SetActive(true);
	}

	public void OnEndlessPlayButtonClicked()
	{
		Application.LoadLevel("Endless");
	}

	public void OnSFXButtonClick(GameObject button)
	{
		GameInfo.SoundEffects = !GameInfo.SoundEffects;
	}

	public void OnMusicButtonClick(GameObject button)
	{
		GameInfo.Music = !GameInfo.Music;
		// Mute follows the toggled setting, so switching music off mutes the source.
		MusicSource.mute = !GameInfo.Music;
	}

	public void PlayClickSound(UISounds sound)
	{
		// Sounds is indexed by the enum value and played through this object's AudioSource, which
		// in the menu level is also MusicSource.
		if (GameInfo.SoundEffects)
			GetComponent<AudioSource>().PlayOneShot(Sounds[(int)sound]);
	}

	public void OnExitButtonClick()
	{
		Application.Quit();
	}

	// A bought item is selected, else bought with credits; short of credits, the use-gems window
	// offers it for gems.
	private void BuyOrSelect(ShopItem item, ref UISounds sound)
	{
		// Buy spends nothing when credits are short: with 300 credits the 500-credit Truck is not
		// bought, and the use-gems window offers it for 50 gems instead.
		if (item.Bought)
			item.Select();
		else if (item.Buy())
			sound = UISounds.CashRegister;
		else
		{
			UseGemsWindow.SetActive(true);
			// The item is stored on the window's first Button, so that OnUseGemsButtonClicked can
			// act on it.
			UseGemsWindow.GetComponentInChildren<Button>().ComponentParameter = item;
		}
	}

	/// <summary>
	/// item must be a ShopItem for the cast. Without enough gems the shop opens so more can be
	/// bought, and Default is returned.
	/// </summary>
	public UISounds OnUseGemsButtonClicked(Component item)
	{
		UseGemsWindow.SetActive(false);
		if (((ShopItem)item).BuyWithPremiumCredits())
			return UISounds.CashRegister;
		ShopWindow.SetActive(true);
		return UISounds.Default;
	}

	public void OnCarButtonClick(CarItem item, ref UISounds sound)
	{
		BuyOrSelect(item, ref sound);
	}

	public void OnCharacterButtonClick(CharacterItem item, ref UISounds sound)
	{
		BuyOrSelect(item, ref sound);
	}

	public void OnFreakStuffButtonClick(GameObject button, ref UISounds sound)
	{
		BuyOrSelect(button.GetComponent<ShopItem>(), ref sound);
	}

	public void OnUpgradeButtonClick(UpgradeItem item, ref UISounds sound)
	{
		BuyOrSelect(item, ref sound);
	}

	// The tutorial's first step gives the speed upgrade a level.
	public void OnShopTutorialUpgradeSpeedClick(ref UISounds sound)
	{
		// The level rises without any payment and without Bought being updated.
		SpeedUpgrade.Level++;
	}

	public void ShowNextCar()
	{
		car = ShowOne(Cars, car + 1);
	}

	public void ShowPreviousCar()
	{
		car = ShowOne(Cars, car - 1);
	}

	public void LevelDialogBuyVehicle(Button button, ref UISounds sound)
	{
		// Both level-dialog handlers act on the car currently shown, Cars[car].
		BuyOrSelect(Cars[car].GetComponent<CarItem>(), ref sound);
	}

	public void LevelDialogChooseVehicle(Button button, ref UISounds sound)
	{
		BuyOrSelect(Cars[car].GetComponent<CarItem>(), ref sound);
	}

	public void OnNextCharacterClick()
	{
		character = ShowOne(Characters, character + 1);
	}

	public void OnPreviousCharacterClick()
	{
		character = ShowOne(Characters, character - 1);
	}

	public void OnSelectCharacterClick(ref UISounds sound)
	{
		BuyOrSelect(Characters[character].GetComponent<CharacterItem>(), ref sound);
	}

	public void CharacterLevelUp_Credit(ref UISounds sound)
	{
		// Credits is passed by ref, so Spend deducts straight from the shared field: 100 credits
		// for a level of Granny.
		LevelUp(ref PlayerProgression.Credits, Characters[character].GetComponent<CharacterItem>().LevelUpPrice, ref sound);
	}

	public void CharacterLevelUp_PremiumCredit(ref UISounds sound)
	{
		LevelUp(ref PlayerProgression.PremiumCredits, Characters[character].GetComponent<CharacterItem>().LevelUpPremiumPrice, ref sound);
	}

	private void LevelUp(ref int wallet, int price, ref UISounds sound)
	{
		// Only the shown character gains a level, whichever wallet paid.
		if (ShopItem.Spend(ref wallet, price))
		{
			Characters[character].GetComponent<CharacterItem>().Level++;
			sound = UISounds.CashRegister;
		}
	}

	public void OnCreditButtonClick(int credits)
	{
		// Integer division: 1000 credits cost 100 gems and 15 credits cost 1 gem; when gems are
		// short, nothing changes.
		if (ShopItem.Spend(ref PlayerProgression.PremiumCredits, credits / CreditsPerGem))
			PlayerProgression.Credits += credits;
	}

	public void OnPremiumCreditButtonClick(PurchasableItem item)
	{
		// A null item opens the shop; a failed purchase changes nothing here, whereas GameEvents
		// shows its failure window.
		if (item == null)
			ShopWindow.SetActive(true);
		else if (GameInfo.CurrentIapHandler.Purchase(item.Name))
			PlayerProgression.PremiumCredits += item.Amount;
	}

	public void OnFullFuelButtonClick(PurchasableItem item)
	{
		if (GameInfo.CurrentIapHandler.Purchase(item.Name))
			DDService.OnPurchaseGasSuccess(item.Name);
	}

	public void OnOneYuanFullFuelButtonClick(PurchasableItem item)
	{
		OnFullFuelButtonClick(item);
	}

	// The special event has no item: it asks for a share instead of a payment.
	public void OnEventContentClicked(ShopItem item = null)
	{
		// A non-null item buys the PurchaseEvent product and marks the slot given by its Button's
		// Parameter, which is 1 for the Racer Pack.
		if (item == null)
			ShareWindow.SetActive(true);
		else if (GameInfo.CurrentIapHandler.Purchase(PlayerProgression.PurchaseEvent))
			PlayerProgression.EventsBought[item.GetComponent<Button>().Parameter] = true;
	}

	public void OnFriendShareClicked()
	{
		WeiXin.Share(ShareText, false);
		ShareWindow.SetActive(false);
	}

	public void OnWeiXinShareClicked()
	{
		WeiXin.Share(ShareText, true);
		ShareWindow.SetActive(false);
	}

	public void OnShareCancelButtonClicked(GameObject button)
	{
		ShareWindow.SetActive(false);
	}

	public void OnSigninButtonClick()
	{
		// The window closes only when authentication reports success; a failure leaves it open.
		Social.localUser.Authenticate(success =>
		{
			if (success)
				SigninWindow.SetActive(false);
		});
	}

	public void OnReclaimButtonClicked(object achievement, Component item)
	{
		Achievement reclaimed = (Achievement)achievement;
		// The tier paid is LevelsReclaimed, so the first reclaim pays PrizeLevels[0], which is 100
		// credits for distance; with three prizes, a fourth reclaim would throw
		// IndexOutOfRangeException.
		PlayerProgression.Credits += reclaimed.PrizeLevels[reclaimed.LevelsReclaimed];
		// Counting the reclaim moves the next call on to the following tier, and once it reaches
		// LevelsCompleted the LevelNotification badge condition no longer holds.
		reclaimed.LevelsReclaimed++;
		((AchievementItem)item).RefreshItem();
	}
}
