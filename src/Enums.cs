/*
 * Enums shared by menu and game; several of them index arrays by value, such as Sounds by
 * UISounds, Tabs by Tab and hints by TutorialShopState.
 */
namespace Enums
{
	public enum Achievement { Distance, Flips, Checkpoints }
	public enum ScrollDirection { Horizontal, Vertical }
	public enum UISounds { Default, Curtain, Splitter, Tab, Gasoline, CashRegister }
	public enum TutorialShopState { UpgradeSpeed, FreakShop, Helmet }
	public enum Tab { Car, Character, FreakStuff }
	public enum Episode { Episode1 = 1, Episode2, Episode3, Episode4, Episode5 }
	public enum DeathType { BossLose }
}
