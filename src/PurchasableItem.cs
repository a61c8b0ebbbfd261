/// <summary>
/// A store product: Name is sent to the store, and Amount is the number of gems credited.
/// </summary>
public class PurchasableItem
{
	public string Name;
	public int Amount;
}
