public class UpgradeItem : ShopItem
{
	public int Level;
	public int MaxLevel;

	// Each purchase raises Level; the upgrade counts as bought at MaxLevel.
	protected override void Own()
	{
		Level++;
		Bought = Level >= MaxLevel;
	}

	public override void Select()
	{
	}
}
