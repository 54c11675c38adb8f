// A stand-in for the Unity engine, written for this project (see README.md): the object model.
// Objects, components and the hierarchy live in the one scene that Host keeps; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy(Object o) { Host.Destroy(o, 0f); }
		public static void Destroy(Object o, float t) { Host.Destroy(o, t); }
		public static Object Instantiate(Object o) { return Host.Clone(o, null, null); }
		public static Object Instantiate(Object o, Vector3 position, Quaternion rotation) { return Host.Clone(o, position, rotation); }
		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o as GameObject ?? (o as Component)?.gameObject;
			if (go != null) go.kept = true;
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name; }
		internal Object RawCopy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; internal set; } = true;
		internal bool inScene;
		internal bool kept;
		public string tag = "Untagged";

		/// <summary>Host side: a new object in the scene; its scripts wake at the next frame.</summary>
		public GameObject(string name) : this(name, true) { }
		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			Attach(new Transform());
			if (inScene) Host.AddToScene(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		internal bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>
		/// A name containing a slash is compared literally here, unlike Unity, which reads it as a
		/// path through the hierarchy.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.Live())
				if (go.name == name) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Host.Live())
				if (go.tag == tag) found.Add(go);
			return found.ToArray();
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (was && !activeInHierarchy) Host.StopRoutines(this);
			else if (!was && activeInHierarchy && Host.frame > 0) Host.Wake(this);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in components)
				if (c.GetType().Name == type) return c;
			return null;
		}

		/// <summary>Host side: adds a component as the inspector does; it wakes at the next frame.</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			// No Awake runs during this call, unlike Unity, which wakes the new component before
			// AddComponent returns.
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour b && Host.Call(b, methodName) != Host.Missing) received = true;
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public override string name { get { return go.name; } set { go.name = value; } }
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public GUITexture guiTexture { get { return go.guiTexture; } }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine); }
		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}
		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Host.Call(this, methodName);
				yield return new WaitForSeconds(repeatRate);
			}
		}
		public static void print(object message) { Debug.Log(message); }
	}

	public enum Space { World }

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		/// <summary>
		/// The rotation is stored as set and no parent's rotation is folded in, unlike Unity, where
		/// rotation is the world value combining every parent.
		/// </summary>
		public Quaternion rotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			// Only the parent's position is added and its rotation and scale are ignored, unlike
			// Unity, which applies the parent's full transform. A child at local (1, 0, 0) under a
			// turned parent at (4, 0, 0) is at (5, 0, 0) here.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + Quaternion.Apply(rotation, translation); }
		public void Translate(Vector3 translation, Space relativeTo) { position = position + translation; }
		public void Rotate(Vector3 eulerAngles) { rotation = Quaternion.Multiply(rotation, Quaternion.Euler(eulerAngles)); }
		public void LookAt(Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}
}
