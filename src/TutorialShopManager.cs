using UnityEngine;

public class TutorialShopManager : MonoBehaviour
{
	public static TutorialShopManager instance;

	// One hint per step, in TutorialShopState order.
	public GameObject[] Hints;

	void Awake()
	{
		instance = this;
	}

	// Moves to the next step and shows its hint; after Helmet the tutorial is completed.
	public void ChangeState()
	{
		Hints[(int)GameInfo.TutorialShop].SetActive(false);
		if (GameInfo.TutorialShop == Enums.TutorialShopState.Helmet)
		{
			PlayerProgression.ShopTutorialCompleted = true;
			return;
		}
		GameInfo.TutorialShop++;
		Hints[(int)GameInfo.TutorialShop].SetActive(true);
	}
}
