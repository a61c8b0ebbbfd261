/*
 * Holds the collected sack count; instance points at the most recently woken counter.
 */
using UnityEngine;

public class SackCounter : MonoBehaviour
{
	public static SackCounter instance;

	public int SackCount;

	void Awake()
	{
		instance = this;
	}
}
