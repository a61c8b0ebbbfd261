/// <summary>
/// Any successful fuel purchase refills PlayerProgression.Fuel to GameInfo.MaxFuel.
/// </summary>
public static class DDService
{
	public static void OnPurchaseGasSuccess(string product)
	{
		PlayerProgression.Fuel = GameInfo.MaxFuel;
	}
}
