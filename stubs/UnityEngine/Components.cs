// A stand-in for the Unity engine, written for this project (see README.md): the built-in
// components. They keep their state only (text, texture, colour, clip, volume, sizes); nothing is
// drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }
	public class AudioClip : Object { }

	public class GUIElement : Behaviour
	{
		/// <summary>Host side: the element's pixel rectangle around its viewport position.</summary>
		public Rect pixelInset = new Rect(-50, -50, 100, 100);

		internal Rect ScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Host.screenWidth + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}

		public bool HitTest(Vector3 screenPosition) { return ScreenRect().Contains(screenPosition); }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Material : Object
	{
		internal readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		/// <summary>Host side: the texture last set under that name.</summary>
		public Texture GetTexture(string propertyName) { return textures.TryGetValue(propertyName, out Texture t) ? t : null; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public bool enabled = true;
		/// <summary>Host side: the box, centred on the object, and whether it is a trigger.</summary>
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Mathf.Abs(a.x - b.x) * 2 <= size.x + other.size.x
				&& Mathf.Abs(a.y - b.y) * 2 <= size.y + other.size.y
				&& Mathf.Abs(a.z - b.z) * 2 <= size.z + other.size.z;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		/// <summary>Host side: whether Play was called since the last Stop.</summary>
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		/// <summary>A one-shot sound at a point: it has no state to keep, so nothing remains of it.</summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
	}

	public static class AudioListener
	{
		public static float volume { get; set; } = 1;
	}

	public class AnimationState
	{
		public float length { get; internal set; }
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> clips = new Dictionary<string, AnimationState>();
		/// <summary>Host side: the clip that Play started last.</summary>
		public string lastPlayed { get; private set; }

		public AnimationState this[string clip] { get { return clips.TryGetValue(clip, out AnimationState s) ? s : null; } }
		public void Play(string clip) { lastPlayed = clip; }
		/// <summary>Host side: a clip and its length, as the imported animation has it.</summary>
		public void SetClip(string clip, float length) { clips[clip] = new AnimationState { length = length }; }
	}

	public class ParticleEmitter : Component
	{
		public float minSize, maxSize, maxEnergy, angularVelocity, rndAngularVelocity;
		public Vector3 worldVelocity, localVelocity, rndVelocity;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	/// <summary>An orthographic camera looking along z: pixelsPerUnit screen pixels to a world unit,
	/// the screen's centre on the camera's x and y.</summary>
	public class Camera : Behaviour
	{
		public float pixelsPerUnit = 100;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
					if (go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Host.screenWidth / 2) / pixelsPerUnit, c.y + (p.y - Screen.height / 2f) / pixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * pixelsPerUnit + Host.screenWidth / 2, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), new Vector3(0, 0, 1)); }
	}
}
