/*
 * Shows the current episode's boss sprite, counting episodes from 1.
 */
using UnityEngine;

public class BossIcons : MonoBehaviour 
{
	public Sprite[] BossSprites;
	// Use this for initialization
	void Start () 
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = BossSprites[GameInfo.CurrentEpisode-1];
	}
}
