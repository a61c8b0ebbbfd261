/// <summary>
/// A character item: Select records its name, and MenuEvents level-ups raise Level.
/// </summary>
public class CharacterItem : ShopItem
{
	public int Level;
	public int LevelUpPrice;
	public int LevelUpPremiumPrice;

	public override void Select()
	{
		PlayerProgression.SelectedCharacter = name;
	}
}
