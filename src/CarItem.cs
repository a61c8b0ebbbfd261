/// <summary>
/// Selecting a car records the item's object name as the chosen car.
/// </summary>
public class CarItem : ShopItem
{
	public override void Select()
	{
		PlayerProgression.SelectedCar = name;
	}
}
