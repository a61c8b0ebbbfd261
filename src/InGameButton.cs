/*
 * Sends an in-game button click, from OnMouseUpAsButton or a direct Click call, to GameEvents
 * according to this collider's tag. Nothing happens while GameEvents.GUIButtonsDisabled is set.
 * The exit, retry, next and boss buttons set that flag before calling, which locks out further
 * clicks. A close button acts according to its parent window's tag. Every click that gets past the
 * disabled check plays the UI sound, even if its tag matches no branch.
 */
using UnityEngine;

public class InGameButton : MonoBehaviour 
{
	void OnMouseUpAsButton()
	{
		Click();
	}

	public void Click()
	{
        if (!GameEvents.instance.GUIButtonsDisabled)
        {
            Enums.UISounds sound = Enums.UISounds.Default;

            if (collider2D.CompareTag("ingame_pause"))
            {
                GameEvents.instance.OnPauseButtonClick();
            }
            else if (collider2D.CompareTag("exit_button"))
            {
                // The lock is set before the call, so repeated taps during the transition are
                // ignored.
                GameEvents.instance.GUIButtonsDisabled = true;
                GameEvents.instance.OnExitButtonClick();
            }
            else if (collider2D.CompareTag("retry_button"))
            {
                GameEvents.instance.GUIButtonsDisabled = true;
                GameEvents.instance.OnRestartButtonClick();
            }
            else if (collider2D.CompareTag("ingame_resume"))
            {
                GameEvents.instance.OnResumeButtonClick();
            }
            else if (collider2D.CompareTag("close_button"))
            {
                // One tag means different things depending on the window: options closes by
                // resuming, a failed purchase closes its dialog, and any other parent does nothing
                // but play the sound.
                if (transform.parent.CompareTag("options_window"))
                {
                    GameEvents.instance.OnResumeButtonClick();
                }
                else if (transform.parent.CompareTag("purchase_failed_window"))
                {
                    GameEvents.instance.OnClosePurchaseFailedDialogClicked();
                }
            }
            else if (collider2D.CompareTag("sfx_button"))
            {
                GameEvents.instance.OnSFXButtonClick();
            }
            else if (collider2D.CompareTag("music_button"))
            {
                GameEvents.instance.OnMusicButtonClick();
            }
            else if (collider2D.CompareTag("next_button"))
            {
                GameEvents.instance.GUIButtonsDisabled = true;
                GameEvents.instance.OnNextButtonClick();
            }
            else if (collider2D.CompareTag("boss_button"))
            {
                GameEvents.instance.GUIButtonsDisabled = true;
                // Marks the next run as a boss battle, then carries on like the next button.
                GameInfo.BossBattle = true;
                GameEvents.instance.OnNextButtonClick();
            }
            else if (collider2D.CompareTag("premium_credits_button_in_game"))
            {
                if (collider2D.gameObject.name != "Secret Buy Gems Button")
                {
                    // Looks for the purchasable item whose name equals this object's name. The
                    // secret gems button passes null instead.
                    GameEvents.instance.OnPremiumCreditButtonClick(
                        GameInfo.CurrentIapHandler.PurchasableItems.Find(x => x.Name.Equals(gameObject.name)));
                }
                else
                {
                    GameEvents.instance.OnPremiumCreditButtonClick(null);
                }
            }
            else if (collider2D.CompareTag("ingame_buy_vehicle"))
            {
                // Passes the button's parent transform, not the button itself.
                GameEvents.instance.OnBuyVehicleClick(collider2D.gameObject.transform.parent);
            }
            else if (collider2D.CompareTag("ingame_close_button"))
            {
                GameEvents.instance.OnCloseShopClick();
            }
            // The sound is never changed above, so it always stays Default.
            GameEvents.instance.PlayUISound(sound);
        }
	}
}
