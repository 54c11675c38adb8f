// A stand-in for the Unity engine, written for this project (see README.md): time, input,
// coroutine waits, logging, application, resources, immediate GUI and physics queries.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine
	{
		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Time
	{
		internal static double now;
		public static float time { get { return (float)now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Record(message == null ? "Null" : message.ToString()); }
	}

	public static class Application
	{
		public static string persistentDataPath { get { return Host.saveFolder; } }
		public static void LoadLevel(string name) { Host.levelToLoad = name; }
		public static void OpenURL(string url) { Host.urlsOpened.Add(url); }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			return path != null && Host.resources.TryGetValue(path, out Object o) ? o : null;
		}
	}

	public static class Screen
	{
		public static int height { get { return Host.screenHeight; } }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }
	public enum KeyCode { UpArrow, DownArrow }

	public struct Touch
	{
		public TouchPhase phase { get; }
		public Vector2 position { get; }
		public Vector2 deltaPosition { get; }
		/// <summary>Host side: a touch for Host.Touch.</summary>
		public Touch(TouchPhase phase, Vector2 position, Vector2 deltaPosition)
		{
			this.phase = phase;
			this.position = position;
			this.deltaPosition = deltaPosition;
		}
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];
		internal static Vector3 mouse;
		internal static bool held, heldBefore;
		internal static readonly HashSet<string> keys = new HashSet<string>();

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static Vector3 mousePosition { get { return mouse; } }
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2 always read false here, unlike Unity, where
		/// they report the real buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !heldBefore; }
		public static bool GetKeyDown(string name) { return keys.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key == KeyCode.UpArrow ? "up" : "down"); }
	}

	public static class GUI
	{
		internal static string pressed;
		internal static int pressedIndex, seen;

		/// <summary>True in the OnGUI pass where the host presses this label (its n-th button, where
		/// several share the label).</summary>
		public static bool Button(Rect position, string text)
		{
			// The rectangle is ignored. The press matches by label and by how many buttons with
			// that label came before it in this pass, unlike Unity, which returns true for a click
			// inside the rectangle.
			return text == pressed && seen++ == pressedIndex;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.PositiveInfinity, -1); }

		/// <summary>The nearest enabled collider box along the ray within distance; layers are not
		/// modelled, so every mask takes every collider.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = new RaycastHit();
			float best = distance;
			bool found = false;
			foreach (Collider c in Host.Colliders())
			{
				float t = Entry(ray, c);
				if (t >= 0 && t <= best)
				{
					best = t;
					found = true;
					hit = new RaycastHit { collider = c, point = ray.origin + ray.direction * t };
				}
			}
			return found;
		}

		static float Entry(Ray ray, Collider c)
		{
			Vector3 p = c.transform.position;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { p.x - c.size.x / 2, p.y - c.size.y / 2, p.z - c.size.z / 2 }, hi = { p.x + c.size.x / 2, p.y + c.size.y / 2, p.z + c.size.z / 2 };
			float tmin = 0, tmax = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				if (d[i] == 0)
				{
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = System.Math.Max(tmin, System.Math.Min(t1, t2));
				tmax = System.Math.Min(tmax, System.Math.Max(t1, t2));
			}
			return tmin <= tmax ? tmin : -1;
		}
	}
}

namespace Boo.Lang.Runtime
{
	/// <summary>A stand-in for the UnityScript runtime's string addition, written for this project.</summary>
	public static class RuntimeServices
	{
		public static string op_Addition(string a, object b) { return a + b; }
	}
}
