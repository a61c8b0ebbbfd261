/*
 * Links one achievement row to its matching Achievement in Awake. Each time the row is enabled it
 * refreshes: up to three level sprites show how many levels were reclaimed, and the reclaim button
 * appears, wired to the achievement and this component, while a completed level is still
 * unclaimed. After a short delay, the reward, the progress bar and the description text fill in
 * for the next unclaimed level. Once all three levels are claimed, the row shows "Done" instead.
 */
using UnityEngine;
using System.Collections;
using Enums;

public class AchievementItem : MonoBehaviour 
{
	// Public properties
	public Achievement Achievement { get; set; }
	public Enums.Achievement AchievementType;
	public GameObject LevelContainer;
	public GameObject ReclaimButton;
	public TextMesh Reward;
	
	// Protected
	protected string ID;
	protected int[] PrizeLevels;
	
	// Privates
	private int MaxLevel;
	
	private int[] prizes;
	private int[] requirements;
	private string WordToReplace;
	// Use this for initialization
	void Awake () 
	{
		// Takes the first achievement whose type equals the inspector-set AchievementType, so a
		// matching achievement must exist before prizes and requirements are read below.
		foreach(var achievement in AchievementManager.Achievements)
		{
			if(achievement.AchievementType == AchievementType)
			{
				this.Achievement = achievement;
				break;
			}
		}
		
		prizes = Achievement.PrizeLevels;
		requirements = Achievement.Requirements;
	}
	
	void OnEnable()
	{
		WordToReplace = "amount";
		RefreshItem();
	}
	
	public void RefreshItem()
	{
		FindObjectOfType<LevelNotification>().enabled = false;
		LevelContainer.transform.FindChild("1st Level Sprite").gameObject.SetActive(
			Achievement.LevelsReclaimed > 0);
		LevelContainer.transform.FindChild("2nd Level Sprite").gameObject.SetActive(
			Achievement.LevelsReclaimed > 1);
		LevelContainer.transform.FindChild("3rd Level Sprite").gameObject.SetActive(
			Achievement.LevelsReclaimed > 2);
		
		// For example, with 2 levels completed and 1 reclaimed, the button shows and a click can
		// claim level 2.
		if(Achievement.LevelsReclaimed < Achievement.LevelsCompleted)
		{
			ReclaimButton.SetActive(true);
			ReclaimButton.GetComponent<Button>().ObjectParameter = Achievement;
			ReclaimButton.GetComponent<Button>().ComponentParameter = GetComponent<AchievementItem>();
		}
		else
		{
			ReclaimButton.SetActive(false);
		}
		
		// LevelsReclaimed (0 to 2) indexes prizes and requirements for the next level to claim. At
		// 3, the description keeps the last requirement.
		if(Achievement.LevelsReclaimed < 3)
		{
			StartCoroutine(SetRewardText(prizes[Achievement.LevelsReclaimed]));
			StartCoroutine(SetProgressBar((int)Achievement.Amount,requirements[Achievement.LevelsReclaimed]));
			StartCoroutine(SetDescriptionText(requirements[Achievement.LevelsReclaimed]));
		}
		else
		{
			transform.FindChild("Reward").gameObject.SetActive(false);
			transform.FindChild("Done").gameObject.SetActive(true);
			transform.FindChild("Progression").gameObject.SetActive(false);
			StartCoroutine(SetDescriptionText(requirements[2]));
		}
	}
	
	protected IEnumerator SetProgressBar(int current, int requirement)
	{
		yield return new WaitForSeconds(0.125f);
		Transform progressBar = transform.FindChild("Progression/Progress Bar");
		TextMesh progressText = transform.FindChild("Progression/Progress Text").GetComponent<TextMesh>();
		// The bar's width goes from 0 to 0.4 as progress rises. Lerp clamps its factor, so 50/100
		// gives 0.2 and 150/100 stays at 0.4.
		progressBar.localScale = new Vector3(Mathf.Lerp(0f,0.4f,(float)current/requirement),
			progressBar.localScale.y,progressBar.localScale.z);
		progressText.text = current + "/" + requirement;
	}
	
	protected IEnumerator SetRewardText(int reward)
	{
		yield return new WaitForSeconds(0.125f);
		Reward.text = reward.ToString();
	}
	
	protected IEnumerator SetDescriptionText(int requirement)
	{
		yield return new WaitForSeconds(0.125f);
		TextMesh descriptionText = transform.FindChild("Achievement Description Text").GetComponent<TextMesh>();
		string currentDialogue = descriptionText.text;
		// Puts the requirement number in place of the placeholder word.
		descriptionText.text = currentDialogue.Replace(WordToReplace,requirement.ToString());
		// Remembers the number just written so the next refresh swaps it for the new requirement,
		// for example "amount" becomes "50", then "50" becomes "100".
		WordToReplace = requirement.ToString();
	}
}
