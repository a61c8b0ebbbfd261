// Stand-in for the Unity engine's value types, time, screen, input and math.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up => new Vector2(0, 1);
		public static Vector2 zero => new Vector2(0, 0);

		public static Vector2 operator *(Vector2 vector, float factor) => new Vector2(vector.x * factor, vector.y * factor);
		public static implicit operator Vector3(Vector2 vector) => new Vector3(vector.x, vector.y, 0);
		public static implicit operator Vector2(Vector3 vector) => new Vector2(vector.x, vector.y);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z = 0)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 vector, float factor) => new Vector3(vector.x * factor, vector.y * factor, vector.z * factor);

		// A critically damped spring that reaches the target in about smoothTime.
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			// Unlike Unity, this stub has no speed cap and no guard against overshooting the
			// target. It also divides by a zero smoothTime instead of clamping it to a small
			// minimum.
			float omega = 2f / smoothTime;
			float x = omega * Time.deltaTime;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			Vector3 offset = current - target;
			Vector3 pull = (currentVelocity + offset * omega) * Time.deltaTime;
			currentVelocity = (currentVelocity - pull * omega) * decay;
			return target + (offset + pull) * decay;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds
	{
		public Vector3 center, size;

		public Bounds(Vector3 center, Vector3 size)
		{
			this.center = center;
			this.size = size;
		}

		public Vector3 min => center - size * 0.5f;
		public Vector3 max => center + size * 0.5f;
	}

	public static class Time
	{
		public static float deltaTime, time, timeScale = 1;
	}

	// Set by the host.
	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	// Set by the host.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 mousePosition;

		public static int touchCount => touches.Length;

		public static Touch GetTouch(int index) => touches[index];
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// Unity also has Stationary, Ended and Canceled phases; this stub has only these two.
	/// </summary>
	public enum TouchPhase { Began, Moved }

	public static class Mathf
	{
		public static float Abs(float value) => Math.Abs(value);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		// 2D gradient noise in 0..1: a hashed unit gradient at each lattice corner, blended smoothly.
		public static float PerlinNoise(float x, float y)
		{
			int cellX = (int)Math.Floor(x);
			int cellY = (int)Math.Floor(y);
			float u = Fade(x - cellX);
			float v = Fade(y - cellY);
			float bottom = Lerp(Gradient(cellX, cellY, x, y), Gradient(cellX + 1, cellY, x, y), u);
			float top = Lerp(Gradient(cellX, cellY + 1, x, y), Gradient(cellX + 1, cellY + 1, x, y), u);
			return 0.5f + 0.5f * Lerp(bottom, top, v);
		}

		private static float Fade(float t) => t * t * t * (t * (t * 6 - 15) + 10);

		private static float Gradient(int cornerX, int cornerY, float x, float y)
		{
			uint hash = (uint)(cornerX * 374761393 + cornerY * 668265263);
			hash = (hash ^ (hash >> 13)) * 1274126177;
			double angle = (hash ^ (hash >> 16)) * (2 * Math.PI / uint.MaxValue);
			return (float)(Math.Cos(angle) * (x - cornerX) + Math.Sin(angle) * (y - cornerY));
		}
	}
}
