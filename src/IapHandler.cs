using System.Collections.Generic;

public class IapHandler
{
	// Each Name is also the name of the button that buys it.
	public List<PurchasableItem> PurchasableItems = new List<PurchasableItem>
	{
		new PurchasableItem { Name = "Gems 100", Amount = 100 },
		new PurchasableItem { Name = "Gems 600", Amount = 600 },
		new PurchasableItem { Name = "Full Fuel" },
		new PurchasableItem { Name = "One Yuan Fuel" }
	};

	public bool Purchase(string product)
	{
		return Store.Buy(product);
	}
}
