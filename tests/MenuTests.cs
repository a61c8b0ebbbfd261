using Enums;
using UnityEngine;
using Xunit;
using static GameInfo;
using static Levels;
using static Play;
using static PlayerProgression;

public class MenuTests
{
	[Fact]
	public void WindowsOpenAndClose()
	{
		Menu();
		Check("Main/play_button", "Main", false);
		Check("Episodes/back_to_mainmenu_button", "Episodes", false);
		Check("Main/options_button", "Options", true);
		Check("Options/mask", "Options", false);
		Tap("Main/garage_button");
		// Opening the freak tab closes the car tab.
		Check("Garage/freak_tab", "Car Tab", false);
		Check("Garage/close_button", "Garage", false);
		Check("Main/stats_button", "Achievements Panel", true);
		Check("Stats/stats_tab_button", "Achievements Panel", false);
		Check("Stats/achievements_tab_button", "Stats Panel", false);
		Tap("Main/fuel_button");
		Check("Fuel/shop_button", "Fuel", false);
		Tap("Main/event_button", "Event Tab 1");
		Check("Events/next_event_tab_button", "Event 1", false);
		Check("Events/previous_event_tab_button", "Event 1", true);
		Check("Main/daily_dropdown_button", "Daily", true);
		// The same button opens and then closes the dropdown.
		Check("Main/daily_dropdown_button", "Daily", false);
	}

	[Fact]
	public void ChooseAndStartARun()
	{
		CurrentEpisode = 4;
		Fuel = 1;
		Menu();
		Tap("Main/play_button", "Episodes/next_button", "Episodes/next_button", "Episodes/previous_button", "Checkpoint 2");
		// Episode 4, checkpoint 2, read as 42.
		Assert.Equal(42, CurrentEpisode * 10 + CurrentCheckpoint);
		// The single unit of fuel is spent on starting the run.
		Check("Checkpoint/play_checkpoint_button", "Fuel", false);
		Assert.Equal("Game0", Application.loadedLevelName + Fuel);
		Menu();
		Tap("Main/play_button", "Checkpoint 2");
		// With no fuel left, the Fuel window opens instead of a level.
		Check("Checkpoint/play_checkpoint_button", "Fuel", true);
		Tap("Endless 3", "Endless/play_endless_button");
		Assert.Equal("Endless", Application.loadedLevelName);
		PlayerPrefs.SetString("NextDailyChallenge", "");
		foreach (string level in new[] { "DailyChallenge", "Menu" })
		{
			Menu();
			// The first daily tap loads the challenge; the second leaves the menu in place.
			Tap("Main/daily_dropdown_button", "Daily/daily_challenge_button");
			Assert.Equal(level, Application.loadedLevelName);
		}
	}

	[Fact]
	public void SoundTogglesAndClickSounds()
	{
		SoundEffects = Music = true;
		Menu();
		MenuEvents menu = MenuEvents.instance;
		Tap("Main/garage_button", "Main/options_button", "Options/music_button", "Options/sfx_button", "Options/close_button");
		// The garage click plays Splitter, and the options and music clicks play sound 0. Turning
		// sound effects off silences the last two clicks.
		Assert.Equal(new[] { menu.Sounds[(int)UISounds.Splitter], menu.Sounds[0], menu.Sounds[0] }, menu.MusicSource.played);
		Assert.True(menu.MusicSource.mute);
		Game();
		Tap("Pause Button", "Pause/sfx_button", "Pause/music_button", "Pause/ingame_resume");
		Assert.True(SoundEffects && Music && !GameEvents.instance.MusicSource.mute);
		// Pausing is silent, and turning sound effects back on makes the sfx, music and resume
		// clicks audible.
		Assert.Equal(3, GameEvents.instance.MusicSource.played.Count);
	}

	[Fact]
	public void LeaveAndLinks()
	{
		Menu();
		Tap("Main/exit_button");
		Assert.True(Application.quit);
		foreach ((string button, string url) in new[] { ("more_games", "market://search"), ("privacy", "privacypolicy.html"), ("team", "credits.html") })
		{
			Tap("Main/" + button + "_button");
			Assert.Contains(url, Application.openedURL);
		}
	}

	[Fact]
	public void SpendCredits()
	{
		ShopTutorialCompleted = true;
		Credits = 300;
		PremiumCredits = 20;
		Menu();
		// The second tap selects the car.
		Tap("Main/garage_button", "Buggy", "Buggy");
		Assert.Equal("Buggy", SelectedCar);
		// 300 credits cannot pay for the speed upgrade, so gems are offered.
		Check("Speed", "Use Gems", true);
		Check("Use Gems/use_gems_button", "Use Gems", false);
		Assert.Equal(1, MenuEvents.instance.SpeedUpgrade.Level);
		Tap("Garage/freak_tab", "Helmet", "Use Gems/use_gems_button");
		// Too few gems for the helmet opens the shop and buys nothing.
		Assert.True(Open("Shop") && !Get("Helmet").GetComponent<ShopItem>().Bought);
		Credits = 1400;
		PremiumCredits = 110;
		Tap("Main/play_button", "Checkpoint 2", "Checkpoint/next_car", "Checkpoint/ingame_buy_vehicle", "Checkpoint/ingame_change_car_button");
		Assert.Equal("Truck", SelectedCar);
		Check("Checkpoint/previous_car", "Truck", false);
		Tap("Episodes/back_to_mainmenu_button", "Main/character_panel_button", "Characters/next_character_button", "Characters/select_character", "Characters/select_character");
		Assert.Equal("Granny", SelectedCharacter);
		Tap("Characters/upgrade_character_Credit", "Characters/upgrade_character_PremiumCredits", "Characters/upgrade_character_Credit", "Credits 1000");
		Assert.Equal(2, Get("Granny").GetComponent<CharacterItem>().Level);
		// The two upgrades plus the 1000-credit pack leave exactly 1000 in total.
		Assert.Equal(1000, Credits + PremiumCredits);
	}

	[Fact]
	public void ShopTutorial()
	{
		ShopTutorialCompleted = false;
		TutorialShop = TutorialShopState.UpgradeSpeed;
		Credits = 150;
		Menu();
		// Each tutorial step opens the hint for the next step.
		Check("Main/garage_button", "Speed Hint", true);
		Check("Speed", "Freak Hint", true);
		Assert.Equal(1, MenuEvents.instance.SpeedUpgrade.Level);
		Check("Garage/freak_tab", "Helmet Hint", true);
		Check("Helmet", "Helmet Hint", false);
		Assert.True(ShopTutorialCompleted && Get("Helmet").GetComponent<ShopItem>().Bought);
	}

	[Fact]
	public void RealMoneyPurchasesNeedPayment()
	{
		Fuel = PremiumCredits = 0;
		Store.Pays = false;
		EventsBought[1] = false;
		Menu();
		Tap("Main/fuel_button", "Full Fuel", "Fuel/shop_button", "Gems 100", "Main/event_button", "Event Tab 1", "Racer Pack");
		// Without payment, no real-money item grants anything.
		Assert.False(Fuel > 0 || PremiumCredits > 0 || EventsBought[1]);
		Store.Pays = true;
		Tap("Racer Pack", "Gems 100", "Main/fuel_button", "One Yuan Fuel");
		Assert.True(Fuel == MaxFuel && PremiumCredits == 100 && EventsBought[1]);
		PurchaseEvent = null;
		Fuel = 0;
		// Watching an ad refills fuel without starting a purchase.
		Tap("Racer Pack", "Fuel/watch_ad_button");
		Assert.True(PurchaseEvent == null && Fuel == MaxFuel);
	}

	[Fact]
	public void SignIn()
	{
		Menu();
		Check("Main/sign_in_panel_button", "Sign In", true);
		Check("Sign In/sign_in_button", "Sign In", false);
	}

	[Fact]
	public void ShareTheSpecialEvent()
	{
		WeiXin.Shared.Clear();
		Menu();
		Tap("Main/event_button");
		Check("event_content_batman", "Share", true);
		Check("Share/friend_share_button", "Share", false);
		Tap("event_content_batman", "Share/weixin_share_button", "event_content_batman");
		Check("Share/cancel_share", "Share", false);
		// Cancelling shares nothing, so only the two completed shares are recorded, in order.
		Assert.Equal(new[] { "friend: " + MenuEvents.ShareText, "moments: " + MenuEvents.ShareText }, WeiXin.Shared);
	}

	[Fact]
	public void ADisabledButtonIgnoresTaps()
	{
		Menu();
		Get("Main/options_button").GetComponent<Button>().Disabled = true;
		// A disabled button ignores the tap.
		Check("Main/options_button", "Options", false);
		GameObject bare = new GameObject { tag = "options_button" };
		bare.AddComponent<BoxCollider2D>();
		bare.AddComponent<Button>();
		Engine.Frame(0.2f);
		// A new button carrying the same tag still opens Options, so the action follows the tag.
		Engine.Tap(bare);
		Assert.True(Open("Options"));
	}
}
