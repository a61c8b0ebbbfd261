using UnityEngine;

public class TestBrainStart : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		// Physics switches on 2.5 seconds after start; until then the body keeps its scene
		// setting.
		Invoke("StartBrain", 2.5f);
	}

	// Update is called once per frame
	void Update () 
	{	
	}

	void StartBrain()
	{
		rigidbody2D.isKinematic = false;
	}
}
