// Billing stand-in: no store can be reached here, so every purchase goes unpaid unless a test
// itself sets Pays.
public static class Store
{
	public static bool Pays;

	public static bool Buy(string product)
	{
		return Pays;
	}
}
