/*
 * Each GameManager that wakes clears the shared IsDead flag for the new level.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
	public static bool IsDead;

	void Awake()
	{
		IsDead = false;
	}
}
