// The host's part, as the Unity player plays it: frames and taps on the loaded level's objects.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Engine
{
	// Start once before the first Update, then Update, then the coroutines whose wait has passed.
	public static void Frame(float seconds)
	{
		Time.deltaTime = seconds * Time.timeScale;
		Time.time += Time.deltaTime;
		List<MonoBehaviour> behaviours = GameObject.all.SelectMany(gameObject => gameObject.components).OfType<MonoBehaviour>().Where(behaviour => behaviour.live).ToList();
		foreach (MonoBehaviour behaviour in behaviours.FindAll(behaviour => !behaviour.started))
		{
			behaviour.started = true;
			behaviour.Send("Start");
		}
		foreach (MonoBehaviour behaviour in behaviours.FindAll(behaviour => behaviour.live))
			behaviour.Send("Update");
		foreach (MonoBehaviour behaviour in behaviours)
		{
			foreach (Coroutine coroutine in behaviour.coroutines.ToArray())
				coroutine.Step();
			behaviour.coroutines.RemoveAll(coroutine => coroutine.done);
		}
	}

	public static void Tap(GameObject target)
	{
		Collider2D collider = target.GetComponent<Collider2D>();
		if (collider != null && collider.enabled && target.activeInHierarchy)
		{
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
			target.SendMessage("OnMouseUpAsButton");
		}
	}
}
