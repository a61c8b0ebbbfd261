/*
 * Eases the camera each frame toward its target's x and y with SmoothDamp while keeping its own
 * depth; until SetTarget gives it a target, it stays put.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour
{
	public static SmoothCamera2D instance;

	public float DampTime = 0.15f;

	private Transform target;
	private Vector3 velocity;

	void Awake()
	{
		instance = this;
	}

	public void SetTarget(Transform target)
	{
		this.target = target;
	}

	void Update()
	{
		if (target != null)
		{
			Vector3 destination = new Vector3(target.position.x, target.position.y, transform.position.z);
			transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, DampTime);
		}
	}
}
