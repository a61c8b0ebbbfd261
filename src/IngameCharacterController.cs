/*
 * Keeps the latest controller in instance; Die only raises GameManager.IsDead, whatever the death
 * type.
 */
using UnityEngine;
using Enums;

public class IngameCharacterController : MonoBehaviour
{
	public static IngameCharacterController instance;

	void Awake()
	{
		instance = this;
	}

	public void Die(DeathType deathType)
	{
		GameManager.IsDead = true;
	}
}
