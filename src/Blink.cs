/*
 * Blinks the object: its renderer stays on for 0.8 s and off for 0.4 s, over and over, driven by a
 * per-frame countdown.
 */
using UnityEngine;

public class Blink : MonoBehaviour 
{
	Vector3 newSize;
	float timer = 0.8f;
	bool isVisible = true;
	
	// Use this for initialization
	void Start () 
	{
		newSize = gameObject.transform.localScale;
	}

	// Update is called once per frame
	void Update () 
	{
		timer -= Time.deltaTime;
		
		if(isVisible && timer < 0)
		{
			isVisible = false;
			timer = 0.4f;
			gameObject.renderer.enabled = isVisible;
			newSize.x += 0.1f;
			newSize.y += 0.1f;
		}
		
		// The first branch just reset the timer to 0.4, so both branches never run in the same
		// frame.
		if(!isVisible && timer < 0)
		{
			isVisible = true;
			timer = 0.8f;
			gameObject.renderer.enabled = isVisible;
		}
	}
}
