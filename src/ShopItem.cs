/*
 * Buys an item from a credit or gem wallet: Spend deducts only when the wallet covers the price,
 * and only then does Own mark the item bought, which subclasses may override. Select records the
 * choice.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour
{
	public int Price;
	public int PremiumPrice;
	public bool Bought;

	public bool Buy()
	{
		return Pay(ref PlayerProgression.Credits, Price);
	}

	public bool BuyWithPremiumCredits()
	{
		return Pay(ref PlayerProgression.PremiumCredits, PremiumPrice);
	}

	bool Pay(ref int wallet, int price)
	{
		if (!Spend(ref wallet, price))
			return false;
		Own();
		return true;
	}

	public static bool Spend(ref int wallet, int price)
	{
		if (wallet < price)
			return false;
		wallet -= price;
		return true;
	}

	protected virtual void Own()
	{
		Bought = true;
	}

	public virtual void Select()
	{
		PlayerProgression.FreakStuff = name;
	}
}
