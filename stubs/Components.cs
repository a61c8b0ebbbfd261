// Stand-in for the Unity engine's built-in components: no rendering, no physics, no sound output.
// They keep what the scripts set; the Camera maps points as an orthographic camera does.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Sprite : Object
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 center;
		public Vector2 size = new Vector2(1, 1);

		/// <summary>
		/// These bounds ignore the transform's scale and rotation, unlike Unity, whose collider
		/// bounds are the world-space box of the scaled, rotated shape.
		/// </summary>
		public Bounds bounds => new Bounds(transform.position + center, size);
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		public static Camera main => GameObject.Find<Camera>(gameObject => gameObject.CompareTag("MainCamera"));

		private float halfWidth => orthographicSize * Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			return new Vector3(transform.position.x + (point.x / Screen.width * 2 - 1) * halfWidth,
				transform.position.y + (point.y / Screen.height * 2 - 1) * orthographicSize, point.z);
		}

		public Vector3 WorldToViewportPoint(Vector3 point)
		{
			return new Vector3((point.x - transform.position.x) / halfWidth / 2 + 0.5f,
				(point.y - transform.position.y) / orthographicSize / 2 + 0.5f, point.z - transform.position.z);
		}
	}

	public class AudioSource : Behaviour
	{
		public bool mute;
		public List<AudioClip> played = new List<AudioClip>();

		/// <summary>
		/// Records the clip in played instead of playing it, unlike Unity, which outputs the sound.
		/// </summary>
		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}
	}

	public class AudioClip : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}
}
