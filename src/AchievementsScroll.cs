/*
 * Scrolls a container vertically with one finger while MenuEvents.IsScrolling is set. Pressing
 * this object's collider sets that flag and releasing clears it. When the finger lifts, the last
 * frame's movement carries on as momentum and slowly fades. If the container passes the top or
 * bottom snap point, it eases back with SmoothDamp. Enabling the component turns on the scroll
 * camera and hands it the "Drag Area" collider, and disabling turns the camera off.
 */
using UnityEngine;

public class AchievementsScroll : MonoBehaviour 
{
	public GameObject ScrollCamera;
	public GameObject ScrollContainer;
	public GameObject TopSnapPoint;
	public GameObject BottomSnapPoint;
	
	private float translation;
	private Vector3 velocity;
	private Vector3 velocity2;
	
	private Transform achievementsTransform;
	private GameObject[] achievementButtons;
	void Start () 
	{
		achievementsTransform = ScrollContainer.transform;
	}
	
	void Update () 
	{
		if(MenuEvents.IsScrolling && Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Moved)
		{
			Vector2 screenPos = Input.GetTouch(0).position;
			MenuEvents.MouseWP = Camera.main.ScreenToWorldPoint(screenPos);
			// This is the world-space finger movement for this frame, kept afterwards as momentum.
			translation = MenuEvents.MouseWP.y - MenuEvents.OldMouseWP.y;
			achievementsTransform.Translate(Vector2.up
					*translation);
			MenuEvents.OldMouseWP = MenuEvents.MouseWP;
		}
		else
		{
			// Each frame momentum moves toward zero by Time.deltaTime until it is 0.1 or less. At
			// 60 fps, 0.5 loses about 0.017 per frame.
			if(Mathf.Abs(translation) > 0.1f)
			{
				if(translation < 0)
				{
					translation += Time.deltaTime;
				}
				else if(translation > 0)
				{
					translation -= Time.deltaTime;
				}
				achievementsTransform.Translate(Vector2.up*translation);
			}
			
			// Overshooting stops the momentum and eases back over about 0.2 s. Each snap target
			// keeps its own velocity field for SmoothDamp.
			if(achievementsTransform.position.y > TopSnapPoint.transform.position.y)
			{
				translation = 0;
				achievementsTransform.position= Vector3.SmoothDamp(achievementsTransform.position, TopSnapPoint.transform.position, ref velocity, 0.2f);
			}
			else if(achievementsTransform.position.y < BottomSnapPoint.transform.position.y)
			{
				translation = 0;
				achievementsTransform.position = Vector3.SmoothDamp(achievementsTransform.position, BottomSnapPoint.transform.position, ref velocity2, 0.2f);
			}
		}
	}

	void OnMouseDown()
    {
        MenuEvents.IsScrolling = true;
        Vector2 screenPos = Input.mousePosition;
        MenuEvents.MouseWP = Camera.main.ScreenToWorldPoint(screenPos);
		// Setting the old point equal to the press point makes the first Moved frame measure from
		// where the drag began.
		MenuEvents.OldMouseWP = MenuEvents.MouseWP;
    }
	
	void OnMouseUp()
	{
		MenuEvents.IsScrolling = false;
	}
	
	void OnEnable()
	{
        ScrollCamera.SetActive(true);
		ScrollCamera.GetComponent<ScrollCamera>().SetDrawCollider(transform.FindChild("Drag Area").GetComponent<BoxCollider2D>());
		ScrollCamera.GetComponent<Camera>().orthographicSize=3.5f;
	}
	
	void OnDisable()
	{
        if (ScrollCamera != null)
        {
            ScrollCamera.SetActive(false);
        }
	}
}
