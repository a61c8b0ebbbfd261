using UnityEngine;
using System;

public class Button : MonoBehaviour 
{
	public GameObject ButtonSpriteObject;
	
    public bool Rescale = true;
	public bool Recolor = true;	
	
	public bool Selected = false;	
	public bool Scrollable = false;	
	public Enums.ScrollDirection ScrollDirection;
	public int Parameter=0;
	
    private bool _disabled;

    public bool Disabled
    {
        get { return _disabled; }
        set 
        {
            _disabled = value;

            BoxCollider2D coll = gameObject.GetComponent<BoxCollider2D>();
            if (coll != null)
            {
                coll.enabled = !value;
            }
        }
    }
	
	// Shared object space between buttons
	public Component ComponentParameter { get; set; }
	public object ObjectParameter { get; set; }
	
	private bool isDragging = false;
    private Vector3 originalSize;
    private Vector3 currentSize;
    private Vector2 originalPosition;
    private Vector2 newPosition;
	private GameObject  pressedButton = null;
	private float distanceScrolled = 0;
	
	private Vector2 dragStart;
	
	// Use this for initialization
	void Start () 
	{
        if (ButtonSpriteObject == null)
        {
            SpriteRenderer sprite = gameObject.GetComponentInChildren<SpriteRenderer>();
            if (sprite != null)
            {
                ButtonSpriteObject = sprite.gameObject;
            }
        }

        if (ButtonSpriteObject == null)
        {
            ButtonSpriteObject = new GameObject();
            ButtonSpriteObject.name = "TelratorButton";
            ButtonSpriteObject.AddComponent<SpriteRenderer>();
        }

        originalSize = ButtonSpriteObject.transform.localScale;
	}
	
	public void Click()
	{
        if (Rescale)
        {
            ButtonSpriteObject.transform.localScale = originalSize;
        }

        if (Recolor)
        {
		    ButtonSpriteObject.GetComponent<SpriteRenderer>().color = Color.white;
        }
		  Enums.UISounds sound = Enums.UISounds.Default;

        if (gameObject.CompareTag("play_button"))
        {
            
        	sound = Enums.UISounds.Curtain;
            MenuEvents.instance.OnPlayButtonClicked(this.gameObject);
        }
		else if(gameObject.CompareTag("close_button"))
		{
			MenuEvents.instance.OnCloseButtonClick(transform.parent.gameObject);
		}
		else if(gameObject.CompareTag("options_button"))
		{
			MenuEvents.instance.OnOptionsButtonClick();
		}
        else if (gameObject.CompareTag("close_button"))
        {
            MenuEvents.instance.OnCloseButtonClick(transform.parent.gameObject);
        }
        else if (gameObject.CompareTag("checkpoint_button"))
        {
            MenuEvents.instance.OnCheckpointButtonClick(gameObject);
        }
		else if(gameObject.CompareTag("next_button"))
		{
			MenuEvents.instance.OnNextButtonClick(ref sound);
		}
        else if (gameObject.CompareTag("previous_button"))
        {
            MenuEvents.instance.OnPreviousButtonClick();
        }
		else if(gameObject.CompareTag("shop_button"))
		{
			MenuEvents.instance.OnShopButtonClick(transform.parent.gameObject);
		}
		else if(gameObject.CompareTag("sfx_button"))
		{
			MenuEvents.instance.OnSFXButtonClick(this.gameObject);
		}
		else if(gameObject.CompareTag("music_button"))
		{
			MenuEvents.instance.OnMusicButtonClick(this.gameObject);
		}
		else if(gameObject.CompareTag("exit_button"))
		{
			MenuEvents.instance.OnExitButtonClick();
		}
        else if (gameObject.CompareTag("more_games_button"))
        {
            string url = string.Empty;
        #if UNITY_IOS
                url = "itms://itunes.apple.com/WebObjects/MZStore.woa/wa/viewArtist?id=YOUR_ARTIST_ID";

        #elif UNITY_ANDROID
                url = "market://search?q=pub:Bellaria Games";

        #elif	UNITY_WEBPLAYER
            url = "http://telrator.co.uk";
        #endif
            Application.OpenURL(url);
        }
        else if (gameObject.CompareTag("privacy_button"))
        {
            Application.OpenURL("http://norvavel.net/privacypolicy.html");
        }
        else if (gameObject.CompareTag("team_button"))
        {
            Application.OpenURL("http://norvavel.net/credits.html");
        }
		else if(gameObject.CompareTag("google_play_button"))
		{
		}
		else if(gameObject.CompareTag("credits_button"))
		{
			MenuEvents.instance.OnCreditButtonClick(
				gameObject.GetComponent<Button>().Parameter);
		}
		else if(gameObject.CompareTag("premium_credits_button"))
		{
			if(gameObject.name != "Secret Buy Gems Button")
			{
				MenuEvents.instance.OnPremiumCreditButtonClick(
				GameInfo.CurrentIapHandler.PurchasableItems.Find(x => x.Name.Equals(gameObject.name)));
			}
			else
			{
				MenuEvents.instance.OnPremiumCreditButtonClick(null);
			}
		}
		else if(gameObject.CompareTag("car_button"))
		{
            MenuEvents.instance.OnCarButtonClick(gameObject.GetComponent<CarItem>(), ref sound);
		}
		else if(gameObject.CompareTag("character_button"))
		{
			MenuEvents.instance.OnCharacterButtonClick(gameObject.GetComponent<CharacterItem>(), ref sound);
		}
		else if(gameObject.CompareTag("garage_button"))
		{
			sound = Enums.UISounds.Splitter;
			MenuEvents.instance.OnGarageButtonClick();
		}
		else if(gameObject.CompareTag("character_panel_button"))
		{
			sound = Enums.UISounds.Splitter;
			MenuEvents.instance.OnCharacterButtonClick();
		}
		else if(gameObject.CompareTag("sign_in_panel_button"))
		{
			sound = Enums.UISounds.Splitter;
			MenuEvents.instance.OnSigninPanelButtonClick();
		}
		else if(gameObject.CompareTag("sign_in_button"))
		{
			MenuEvents.instance.OnSigninButtonClick();
		}
		else if(gameObject.CompareTag("upgrade_button"))
		{
			if(!PlayerProgression.ShopTutorialCompleted && GameInfo.TutorialShop==Enums.TutorialShopState.UpgradeSpeed)
			{
				MenuEvents.instance.OnShopTutorialUpgradeSpeedClick(ref sound);
				TutorialShopManager.instance.ChangeState();
				return;
			}
			
			MenuEvents.instance.OnUpgradeButtonClick(gameObject.GetComponent<UpgradeItem>(), ref sound);
		}
		else if(gameObject.CompareTag("freakstuff_button"))
		{
			MenuEvents.instance.OnFreakStuffButtonClick(gameObject,ref sound);
			if(!PlayerProgression.ShopTutorialCompleted && GameInfo.TutorialShop==Enums.TutorialShopState.Helmet)
			{
				TutorialShopManager.instance.ChangeState();
			}
		}
		else if(gameObject.CompareTag("car_tab"))
		{
			sound = Enums.UISounds.Tab;
			MenuEvents.instance.TabButtonClick(Enums.Tab.Car);
		}
		else if(gameObject.CompareTag("character_tab"))
		{
			sound = Enums.UISounds.Tab;
			MenuEvents.instance.TabButtonClick(Enums.Tab.Character);
		}
		else if(gameObject.CompareTag("freak_tab"))
		{
			sound = Enums.UISounds.Tab;
			MenuEvents.instance.TabButtonClick(Enums.Tab.FreakStuff);
			if(!PlayerProgression.ShopTutorialCompleted && GameInfo.TutorialShop==Enums.TutorialShopState.FreakShop)
			{
				TutorialShopManager.instance.ChangeState();
			}
		}
		else if(gameObject.CompareTag("play_checkpoint_button"))
		{
			MenuEvents.instance.OnPlayCheckpointButtonClick(ref sound);
		}
		else if(gameObject.CompareTag("stats_button"))
		{
			MenuEvents.instance.OnStatsButtonClick();
		}
        else if (gameObject.CompareTag("mask"))
        {
            MenuEvents.instance.OnCloseButtonClick(gameObject.transform.parent.gameObject);
        }
		else if(gameObject.CompareTag("fuel_button"))
		{
            sound = Enums.UISounds.Gasoline;
			MenuEvents.instance.OnFuelButtonClick();

		}
		else if(gameObject.CompareTag("daily_dropdown_button"))
		{
			MenuEvents.instance.OnDailyDropDownClicked(gameObject);
		}
		else if(gameObject.CompareTag("game_center_button"))
		{
		}
		else if(gameObject.CompareTag("daily_challenge_button"))
			{
			
			DateTime nextDailyChallenge;
			DateTime.TryParse(PlayerPrefs.GetString("NextDailyChallenge"), out nextDailyChallenge);
			
			if(DateTime.Now.CompareTo(nextDailyChallenge) > 0)
			{
				Debug.Log("Daily");
				nextDailyChallenge = DateTime.Now.AddDays(1);
				PlayerPrefs.SetString("NextDailyChallenge", nextDailyChallenge.ToString());
				PlayerPrefs.Save();
				MenuEvents.instance.OnDailyChallengeButtonClicked();
				
				Debug.Log((nextDailyChallenge.Subtract(DateTime.Now).TotalSeconds) + " To next daily open");
				transform.parent.gameObject.SetActive(false);
			}
			else
			{
				Debug.Log("Not Ready yet" + nextDailyChallenge.Subtract(DateTime.Now).Seconds);
			}
		}
		else if(gameObject.CompareTag("use_gems_button"))
		{
			 sound = MenuEvents.instance.OnUseGemsButtonClicked(ComponentParameter);
		}
		else if(gameObject.CompareTag("watch_ad_button"))
		{
			DDService.OnPurchaseGasSuccess("watch_ad");
		}
		else if(gameObject.CompareTag("achievements_tab_button"))
		{
			MenuEvents.instance.OnAchievementsTabClicked();
		}
		else if(gameObject.CompareTag("stats_tab_button"))
		{
			MenuEvents.instance.OnStatsTabClicked();
		}
		else if(gameObject.CompareTag("reclaim_button"))
		{
          
            MenuEvents.instance.OnReclaimButtonClicked(ObjectParameter, ComponentParameter);
            sound = Enums.UISounds.CashRegister;
		}
		else if(gameObject.CompareTag("unlimited_fuel_button"))
		{
			MenuEvents.instance.OnFullFuelButtonClick(
			GameInfo.CurrentIapHandler.PurchasableItems.Find(x => x.Name.Equals(gameObject.name)));
		}
		else if (gameObject.CompareTag("oneyuan_fullfuel_button"))
		{
			MenuEvents.instance.OnOneYuanFullFuelButtonClick(
			GameInfo.CurrentIapHandler.PurchasableItems.Find(x => x.Name.Equals(gameObject.name)));
		}
		else if(gameObject.CompareTag("cancel_share"))
		{
			MenuEvents.instance.OnShareCancelButtonClicked(gameObject);
		}
		else if(gameObject.CompareTag("endless_button"))
		{
			if(this is EndlessButton)
			{
				MenuEvents.instance.OnEndlessPreviewButtonClicked((int)GetComponent<EndlessButton>().Episode);
			}
		}
		else if(gameObject.CompareTag("play_endless_button"))
		{
			MenuEvents.instance.OnEndlessPlayButtonClicked();
		}
		else if(gameObject.CompareTag("event_button"))
		{
			MenuEvents.instance.OnEventsClicked();
		}
		else if(gameObject.CompareTag("event_tab"))
		{
			MenuEvents.instance.OnEventTabClicked(gameObject);
		}
		else if(gameObject.CompareTag("event_content"))
		{
			// Return if the event is bought
			if(PlayerProgression.EventsBought[Parameter])
			{
				return;
			}
		
			// For the special Batman event
			if(this.gameObject.name == "event_content_batman")
			{
				MenuEvents.instance.OnEventContentClicked();
			}
			else
			{
				PlayerProgression.PurchaseEvent = this.gameObject.name;
				MenuEvents.instance.OnEventContentClicked(gameObject.GetComponent<ShopItem>());
			}

		}
		else if(gameObject.CompareTag("previous_character_button"))
		{
			MenuEvents.instance.OnPreviousCharacterClick();
		}
		else if(gameObject.CompareTag("next_character_button"))
		{
			MenuEvents.instance.OnNextCharacterClick();
		}
		else if(gameObject.CompareTag("select_character"))
		{
			MenuEvents.instance.OnSelectCharacterClick(ref sound);
		}
		else if(gameObject.CompareTag("next_event_tab_button"))
		{
			MenuEvents.instance.OnNextEventTabClick();
		}
		else if(gameObject.CompareTag("previous_event_tab_button"))
		{
			MenuEvents.instance.OnPreviousEventTabClick();
		}
		else if(gameObject.CompareTag("back_to_mainmenu_button"))
		{
			MenuEvents.instance.OnBackToMainMenuButtonClick();
		}
		else if (gameObject.CompareTag("friend_share_button"))
		{
			MenuEvents.instance.OnFriendShareClicked();
		}

		else if (gameObject.CompareTag("weixin_share_button"))
		{
			MenuEvents.instance.OnWeiXinShareClicked();
		}
		else if(gameObject.CompareTag("upgrade_character_Credit"))
		{
			MenuEvents.instance.CharacterLevelUp_Credit(ref sound);
		}
		else if(gameObject.CompareTag("upgrade_character_PremiumCredits"))
		{
			MenuEvents.instance.CharacterLevelUp_PremiumCredit(ref sound);
		}
        else if (gameObject.CompareTag("ingame_buy_vehicle"))
        {
            MenuEvents.instance.LevelDialogBuyVehicle(this.gameObject.GetComponent<Button>(), ref sound);
        }
        else if (gameObject.CompareTag("ingame_change_car_button"))
        {
            MenuEvents.instance.LevelDialogChooseVehicle(this.gameObject.GetComponent<Button>(), ref sound);
        }
		else if(gameObject.CompareTag("next_car"))
		{
			MenuEvents.instance.ShowNextCar();
		}
		else if(gameObject.CompareTag("previous_car"))
		{
			MenuEvents.instance.ShowPreviousCar();
		}
        MenuEvents.instance.PlayClickSound(sound);
        Reset();
	}

    

	void OnMouseUpAsButton()
	{
		Click();
	}

	private void Reset()
	{
		distanceScrolled = 0;
		isDragging = false;
		dragStart = Vector2.zero;
		MenuEvents.IsScrolling = false;
	}
}
