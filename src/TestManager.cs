using UnityEngine;

public class TestManager : MonoBehaviour 
{

	// Use this for initialization
	void Awake () 
	{
		// Called in Awake so translations are initialised before any Start in the scene.
		Translatable.Init();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
