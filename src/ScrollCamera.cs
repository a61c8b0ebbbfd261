using UnityEngine;

public class ScrollCamera : MonoBehaviour
{
	// The camera draws only the area: its rect is the area's bounds as the main camera sees them.
	public void SetDrawCollider(BoxCollider2D area)
	{
		Vector3 min = Camera.main.WorldToViewportPoint(area.bounds.min);
		Vector3 max = Camera.main.WorldToViewportPoint(area.bounds.max);
		GetComponent<Camera>().rect = new Rect(min.x, min.y, max.x - min.x, max.y - min.y);
	}
}
