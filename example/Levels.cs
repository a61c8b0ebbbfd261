// The "Menu" and "Game" levels' objects, as their scene files hold them, with blank placeholder art.
using System.Collections.Generic;
using System.Linq;
using Enums;
using UnityEngine;

public static class Levels
{
	// By name; a window's buttons are named "Window/tag".
	public static Dictionary<string, GameObject> Objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// The current level's parent object, kept inactive while the level is built so that no script
	/// wakes before every field is set.
	/// </summary>
	private static GameObject root;

	public static GameObject Get(string name)
	{
		// An unknown name throws KeyNotFoundException from the dictionary.
		return Objects[name];
	}

	public static bool Open(string name)
	{
		// activeSelf is the object's own flag, so a window reports open even while an inactive
		// parent hides it.
		return Objects[name].activeSelf;
	}

	public static string Text(string name)
	{
		// The object must carry a TextMesh, as the ones made with Make<TextMesh> do.
		return Objects[name].GetComponent<TextMesh>().text;
	}

	public static void Tap(params string[] names)
	{
		foreach (string name in names)
		{
			Engine.Tap(Objects[name]);
			Engine.Frame(0.2f);
		}
	}

	public static void Menu()
	{
		// Every MenuEvents field below is assigned while the root is still inactive, before the
		// final SetActive(true) wakes the level.
		Begin("Menu");
		MenuEvents menu = Make<MenuEvents>("Menu Events");
		menu.MusicSource = menu.gameObject.AddComponent<AudioSource>();
		// Six clips, one per UISounds value; PlayClickSound indexes this array by the enum, so
		// fewer clips would throw for CashRegister.
		menu.Sounds = Enumerable.Range(0, 6).Select(i => new AudioClip()).ToArray();
		// Each tag becomes a tappable child named "Main/<tag>" with a Button; Window leaves the
		// window hidden, so the main menu is shown explicitly next.
		menu.MainMenu = Window<Button>("Main", "play_button", "options_button", "garage_button", "character_panel_button",
			"sign_in_panel_button", "stats_button", "fuel_button", "event_button", "exit_button", "more_games_button",
			"privacy_button", "team_button", "daily_dropdown_button");
		menu.MainMenu.SetActive(true);
		// The badge sits inside the main menu, so hiding the menu disables the badge and its
		// OnDisable switches the renderer off; the SpriteRenderer gives LevelNotification a
		// renderer to switch.
		Make<SpriteRenderer>("Achievement Badge", menu.MainMenu).gameObject.AddComponent<LevelNotification>();
		menu.OptionsWindow = Window<Button>("Options", "sfx_button", "music_button", "close_button", "mask");
		menu.EpisodesWindow = Window<Button>("Episodes", "next_button", "previous_button", "back_to_mainmenu_button");
		// Parameter 2 is the value OnCheckpointButtonClick copies into GameInfo.CurrentCheckpoint.
		Button("checkpoint_button", menu.EpisodesWindow, "Checkpoint 2").Parameter = 2;
		// Episode3 has the value 3, because Episode1 starts the enum at 1.
		Tappable("endless_button", menu.EpisodesWindow, "Endless 3").AddComponent<EndlessButton>().Episode = Episode.Episode3;
		menu.CheckpointWindow = Window<Button>("Checkpoint", "play_checkpoint_button", "next_car", "previous_car",
			"ingame_buy_vehicle", "ingame_change_car_button");
		// Jeep stays shown and Truck is hidden, matching MenuEvents' car index of 0; prices of 100
		// and 500 credits give 10 and 50 gems.
		menu.Cars = OneShown(Item<CarItem>("Jeep", menu.CheckpointWindow, 100), Item<CarItem>("Truck", menu.CheckpointWindow, 500));
		menu.DailyWindow = Window<Button>("Daily", "daily_challenge_button");
		menu.EndlessWindow = Window<Button>("Endless", "play_endless_button");
		menu.FuelWindow = Window<Button>("Fuel", "watch_ad_button", "shop_button", "close_button");
		Button("unlimited_fuel_button", menu.FuelWindow, "Full Fuel");
		Button("oneyuan_fullfuel_button", menu.FuelWindow, "One Yuan Fuel");
		menu.ShopWindow = Window<Button>("Shop", "close_button");
		// Parameter is the credit amount: OnCreditButtonClick(1000) costs 1000 / CreditsPerGem =
		// 100 gems.
		Button("credits_button", menu.ShopWindow, "Credits 1000").Parameter = 1000;
		// The name matches the IapHandler product "Gems 100".
		Button("premium_credits_button", menu.ShopWindow, "Gems 100");
		menu.UseGemsWindow = Window<Button>("Use Gems", "use_gems_button");

		menu.GarageWindow = Window<Button>("Garage", "car_tab", "character_tab", "freak_tab", "close_button");
		// Tabs follow Tab order (Car, Character, FreakStuff) because TabButtonClick indexes by the
		// enum; only the car tab starts shown.
		menu.Tabs = OneShown(Make("Car Tab", menu.GarageWindow), Make("Character Tab", menu.GarageWindow), Make("Freak Tab", menu.GarageWindow));
		Item<CarItem>("Buggy", menu.Tabs[0], 300, "car_button");
		// With MaxLevel 5, UpgradeItem's Own marks the speed upgrade bought only after the fifth
		// purchase, 5 × 200 = 1000 credits in all.
		menu.SpeedUpgrade = Item<UpgradeItem>("Speed", menu.Tabs[0], 200, "upgrade_button").GetComponent<UpgradeItem>();
		menu.SpeedUpgrade.MaxLevel = 5;
		Item<ShopItem>("Helmet", menu.Tabs[2], 150, "freakstuff_button");
		GameObject tutorial = Make("Shop Tutorial", menu.GarageWindow);
		// Hints follow TutorialShopState order; the speed hint is the one shown because
		// GameInfo.TutorialShop starts at UpgradeSpeed, value 0.
		tutorial.AddComponent<TutorialShopManager>().Hints = OneShown(Make("Speed Hint", tutorial), Make("Freak Hint", tutorial), Make("Helmet Hint", tutorial));
		menu.CharacterWindow = Window<Button>("Characters", "previous_character_button", "next_character_button",
			"select_character", "upgrade_character_Credit", "upgrade_character_PremiumCredits");
		// Kid costs 0, so Buy succeeds even with no credits, since Spend refuses only when the
		// wallet is below the price; Granny's 800 credits give 80 gems.
		menu.Characters = OneShown(Item<CharacterItem>("Kid", menu.CharacterWindow, 0), Item<CharacterItem>("Granny", menu.CharacterWindow, 800));
		// Get finds Granny because Item registered the button under its name.
		Get("Granny").GetComponent<CharacterItem>().LevelUpPrice = 100;
		Get("Granny").GetComponent<CharacterItem>().LevelUpPremiumPrice = 10;

		menu.SigninWindow = Window<Button>("Sign In", "sign_in_button");
		menu.EventsWindow = Window<Button>("Events", "next_event_tab_button", "previous_event_tab_button");
		menu.EventTabs = OneShown(Make("Event 0", menu.EventsWindow), Make("Event 1", menu.EventsWindow));
		// Parameter 1 makes OnEventTabClicked show EventTabs[1].
		Button("event_tab", menu.EventsWindow, "Event Tab 1").Parameter = 1;
		// This content has no ShopItem, so it stands for the event that asks for a share.
		Button("event_content", menu.EventTabs[0], "event_content_batman");
		// Parameter 1 is the EventsBought slot this pack sets; its price of 0 gives 0 gems.
		Item<ShopItem>("Racer Pack", menu.EventTabs[1], 0, "event_content").GetComponent<Button>().Parameter = 1;
		menu.ShareWindow = Window<Button>("Share", "friend_share_button", "weixin_share_button", "cancel_share");
		menu.StatsWindow = Window<Button>("Stats", "achievements_tab_button", "stats_tab_button", "close_button");
		menu.StatsPanel = Make("Stats Panel", menu.StatsWindow);
		// Only the achievements panel starts visible in the stats window.
		menu.StatsPanel.SetActive(false);
		menu.AchievementsPanel = Achievements(menu.StatsWindow);
		root.SetActive(true);
		Engine.Frame(0.2f);
	}

	// The achievements list, scrolled by dragging.
	private static GameObject Achievements(GameObject window)
	{
		GameObject panel = Make<BoxCollider2D>("Achievements Panel", window).gameObject;
		// The drag area is 8 by 6 world units rather than the default 1 by 1.
		Make<BoxCollider2D>("Drag Area", panel).size = new Vector2(8, 6);
		AchievementsScroll scroll = panel.AddComponent<AchievementsScroll>();
		// The scroll camera is made at the root, not inside the panel, and keeps the Untagged tag,
		// so Camera.main still finds the level's main camera.
		scroll.ScrollCamera = Make<ScrollCamera>("Scroll Camera").gameObject;
		scroll.ScrollCamera.AddComponent<Camera>();
		scroll.ScrollCamera.SetActive(false);
		scroll.ScrollContainer = Make("Achievements List", panel);
		scroll.TopSnapPoint = Make("Top Snap Point", panel);
		// The top snap point sits 3 units up, while the bottom one keeps its default position.
		scroll.TopSnapPoint.transform.position = new Vector3(0, 3);
		scroll.BottomSnapPoint = Make("Bottom Snap Point", panel);

		AchievementItem item = Make<AchievementItem>("Distance Achievement", scroll.ScrollContainer);
		item.LevelContainer = Make("Levels", item.gameObject);
		// Three level sprites, one per tier, as each achievement has three Requirements.
		foreach (string level in new[] { "1st Level Sprite", "2nd Level Sprite", "3rd Level Sprite" })
			Make(level, item.LevelContainer);
		item.Reward = Make<TextMesh>("Reward", item.gameObject);
		Make("Done", item.gameObject).SetActive(false);
		Make("Progress Bar", Make("Progression", item.gameObject));
		// Get fetches Progression because the nested Make above returned only the bar.
		Make<TextMesh>("Progress Text", Get("Progression"));
		Make<TextMesh>("Achievement Description Text", item.gameObject).text = "Drive amount m";
		// Its name "Reclaim" is what the example taps to reclaim a prize.
		item.ReclaimButton = Button("reclaim_button", item.gameObject, "Reclaim").gameObject;
		return panel;
	}

	public static void Game()
	{
		Begin("Game");
		// Begin made and tagged the main camera, so the follow script goes onto that object.
		Get("Main Camera").AddComponent<SmoothCamera2D>();
		Make<GameManager>("Game Manager");
		Make<TestManager>("Test Manager");
		// Translatable and TextMesh are both added before the root wakes, so Start finds the text
		// "Go!" to look up.
		Make<Translatable>("Go Text").gameObject.AddComponent<TextMesh>().text = "Go!";
		GameEvents events = Make<GameEvents>("Game Events");
		events.MusicSource = events.gameObject.AddComponent<AudioSource>();
		events.Sounds = Enumerable.Range(0, 6).Select(i => new AudioClip()).ToArray();
		Tappable("ingame_pause", null, "Pause Button").AddComponent<InGameButton>();
		events.PauseWindow = Window<InGameButton>("Pause", "ingame_resume", "close_button", "sfx_button", "music_button", "exit_button", "retry_button");
		events.PauseWindow.tag = "options_window";
		events.PurchaseFailedWindow = Window<InGameButton>("Purchase Failed", "close_button");
		events.PurchaseFailedWindow.tag = "purchase_failed_window";
		events.ShopWindow = Window<InGameButton>("Shop", "ingame_close_button");
		Tappable("premium_credits_button_in_game", events.ShopWindow, "Gems 100").AddComponent<InGameButton>();
		events.WinWindow = Window<InGameButton>("Win", "next_button", "boss_button");
		events.LoseWindow = Window<InGameButton>("Lose", "retry_button");
		// The dialog itself holds the CarItem that OnBuyVehicleClick reads; because the price is
		// set directly, PremiumPrice stays 0.
		Window<InGameButton>("Vehicle Dialog", "ingame_buy_vehicle").AddComponent<CarItem>().Price = 300;
		// Window hides every window it makes, so the vehicle dialog is shown explicitly.
		Get("Vehicle Dialog").SetActive(true);

		Make<IngameCharacterController>("Driver");
		Make<SackCounter>("Sack Counter");
		Make<FinishLine>("Finish Line").gameObject.AddComponent<BoxCollider2D>();
		HillGenerator2000 hill = Make<HillGenerator2000>("Hill");
		hill.Length = 50;
		hill.Height = 0.5f;
		hill.Scale = 10;
		Make<Blink>("Finish Arrow").gameObject.AddComponent<SpriteRenderer>();
		Make<BossIcons>("Boss Icon").BossSprites = Enumerable.Range(0, 5).Select(i => new Sprite()).ToArray();
		Get("Boss Icon").AddComponent<SpriteRenderer>();
		Make<TestBrainStart>("Brain").gameObject.AddComponent<Rigidbody2D>().isKinematic = true;
		root.SetActive(true);
		Vehicle("Container", "Container");
		Vehicle("Boss", "Untagged");
		Engine.Frame(0.2f);
	}

	// A vehicle is a root of its own: the finish line judges a contact by its root's name and tag.
	private static void Vehicle(string name, string tag)
	{
		GameObject vehicle = new GameObject(name) { tag = tag };
		// Each part is tagged with its own name and registered as "<vehicle>/<part>", for example
		// "Container/front_tire".
		foreach (string part in new[] { "front_tire", "Untagged" })
			Make(name + "/" + part, vehicle, part).AddComponent<BoxCollider2D>();
	}

	// Forgets the old level; the new one's objects wake together when its root is activated, and
	// play their first frame.
	private static void Begin(string level)
	{
		Application.LoadLevel(level);
		Objects.Clear();
		root = new GameObject(level);
		root.SetActive(false);
		// The MainCamera tag is how Camera.main finds this camera.
		Make<Camera>("Main Camera").gameObject.tag = "MainCamera";
	}

	private static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject made = new GameObject(name) { tag = tag };
		// A null parent means the level root, so everything made this way wakes with it.
		made.transform.parent = (parent ?? root).transform;
		// A repeated name overwrites the entry, leaving the earlier object reachable only through
		// its parent.
		Objects[name] = made;
		return made;
	}

	private static T Make<T>(string name, GameObject parent = null) where T : Component, new()
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// The arguments run tag, parent, name, unlike Make's name, parent, tag.
	/// </summary>
	private static GameObject Tappable(string tag, GameObject parent, string name)
	{
		GameObject button = Make(name, parent, tag);
		button.AddComponent<BoxCollider2D>();
		button.AddComponent<SpriteRenderer>().sprite = new Sprite();
		return button;
	}

	private static Button Button(string tag, GameObject parent, string name)
	{
		return Tappable(tag, parent, name).AddComponent<Button>();
	}

	private static GameObject Window<T>(string name, params string[] tags) where T : Component, new()
	{
		// Windows are made at the root, not inside another window.
		GameObject window = Make(name);
		foreach (string tag in tags)
			Tappable(tag, window, name + "/" + tag).AddComponent<T>();
		window.SetActive(false);
		return window;
	}

	private static GameObject[] OneShown(params GameObject[] objects)
	{
		// The first object keeps its state and the rest are hidden; an empty array is returned
		// unchanged.
		foreach (GameObject hidden in objects.Skip(1))
			hidden.SetActive(false);
		return objects;
	}

	// A shop button: its price in credits, and a tenth of that in gems.
	private static GameObject Item<T>(string name, GameObject parent, int price, string tag = "Untagged") where T : ShopItem, new()
	{
		T item = Button(tag, parent, name).gameObject.AddComponent<T>();
		item.Price = price;
		// Integer division: 150 credits give 15 gems, and any price under 10 gives 0.
		item.PremiumPrice = price / 10;
		return item.gameObject;
	}
}
