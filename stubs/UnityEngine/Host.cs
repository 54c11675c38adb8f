// A stand-in for the Unity engine, written for this project (see README.md): the one scene, its
// frame loop, coroutines, messages, cloning and destruction, plus the host-side calls that the
// example and the tests use to play the engine's part (build the scene, step frames, feed input,
// press GUI buttons, register Resources assets, set the save folder).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public Coroutine handle = new Coroutine();
			public double wakeAt;
			public Coroutine waitFor;
			public int lastFrame;
		}

		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<KeyValuePair<Object, double>> doomed = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static GameObject mouseTarget;
		static bool inFrame;
		internal static readonly object Missing = new object();
		internal static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		internal static string saveFolder = ".";
		internal static string levelToLoad;
		internal static int frame;
		internal static int screenWidth = 960, screenHeight = 640;

		/// <summary>What the scripts logged (Debug.Log, print), oldest first.</summary>
		public static readonly List<string> log = new List<string>();
		/// <summary>Exceptions thrown by scripts; the engine logs them and goes on, as Unity does.</summary>
		public static readonly List<Exception> errors = new List<Exception>();
		public static readonly List<string> levelsLoaded = new List<string>();
		public static readonly List<string> urlsOpened = new List<string>();
		/// <summary>Writes each log line to the console as it comes, after the game time.</summary>
		public static bool echo;
		public const float FrameTime = 0.02f;

		/// <summary>An empty scene at time 0, saving under folder, with Random seeded 0 and the scripts'
		/// static fields cleared, as a fresh start of the game has them.</summary>
		public static void Reset(string folder)
		{
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			resources.Clear();
			log.Clear();
			errors.Clear();
			levelsLoaded.Clear();
			urlsOpened.Clear();
			saveFolder = folder;
			levelToLoad = null;
			mouseTarget = null;
			frame = 0;
			Time.now = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			AudioListener.volume = 1;
			Input.touches = new Touch[0];
			Input.held = Input.heldBefore = false;
			Input.keys.Clear();
			GUI.pressed = null;
			// Random restarts from seed 0 on every reset, so each run draws the same numbers,
			// while Unity seeds its generator differently at each start of the game.
			Seed(0);
			foreach (Type t in AppDomain.CurrentDomain.GetAssemblies().Where(a => a.GetReferencedAssemblies().Any(n => n.Name == "UnityEngine"))
				.SelectMany(a => a.GetTypes()).Where(t => t.IsSubclassOf(typeof(MonoBehaviour))))
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsLiteral) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
		}

		public static void Seed(int seed) { Random.source = new System.Random(seed); }

		/// <summary>Makes a scene object an asset that Resources.Load(path) returns.</summary>
		public static void Register(string path, Object asset)
		{
			if (asset is GameObject go) foreach (GameObject part in Tree(go)) scene.Remove(part);
			resources[path] = asset;
		}

		/// <summary>Every object in the scene, active or not, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects() { return scene.Where(go => !go.destroyed).ToList(); }

		// ---- input for the next frame ----

		public static void Touch(params Touch[] touches) { Input.touches = touches; }
		public static void Touch(TouchPhase phase, Vector3 position) { Touch(new Touch(phase, new Vector2(position.x, position.y), new Vector2(0, 0))); }
		public static void Mouse(Vector3 position, bool held) { Input.mouse = position; Input.held = held; }
		public static void Key(string name) { Input.keys.Add(name); }
		public static void Key(KeyCode key) { Input.keys.Add(key == KeyCode.UpArrow ? "up" : "down"); }
		public static void Press(string label, int index = 0) { GUI.pressed = label; GUI.pressedIndex = index; }

		/// <summary>The screen point of an object: its GUI element's centre, else where the main
		/// camera sees it.</summary>
		public static Vector3 ScreenPoint(GameObject go)
		{
			GUIElement e = go.GetComponent<GUIElement>();
			if (e != null)
			{
				Rect r = e.ScreenRect();
				return new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			}
			return Camera.main.WorldToScreenPoint(go.transform.position);
		}

		/// <summary>A mouse press on the object for one frame, then the release.</summary>
		public static void Click(GameObject go)
		{
			Mouse(ScreenPoint(go), true);
			Step();
			Mouse(ScreenPoint(go), false);
			Step();
		}

		// ---- the frame loop ----

		public static void Run(float seconds, float dt = FrameTime)
		{
			for (int n = (int)Math.Ceiling(seconds / dt - 1e-4); n > 0; n--) Step(dt);
		}

		public static void Step(float dt = FrameTime)
		{
			inFrame = true;
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.now += Time.deltaTime;
			foreach (GameObject go in Live()) Wake(go);
			foreach (MonoBehaviour b in Running(false))
				if (!b.started && b.enabled)
				{
					b.started = true;
					Call(b, "Start");
				}
			// FixedUpdate is sent exactly once per frame here, with the frame's own deltaTime,
			// unlike Unity, which sends it zero or more times per frame at its fixed timestep.
			Send("FixedUpdate");
			Triggers();
			MouseEvents();
			Send("Update");
			RunRoutines();
			GUI.seen = 0;
			Send("OnGUI");
			GUI.pressed = null;
			Input.touches = new Touch[0];
			Input.keys.Clear();
			Input.heldBefore = Input.held;
			inFrame = false;
			EndOfFrame();
		}

		internal static IEnumerable<GameObject> Live() { return scene.Where(go => go.activeInHierarchy).ToList(); }

		static IEnumerable<MonoBehaviour> Running(bool startedOnly)
		{
			foreach (GameObject go in Live())
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour b && b.awoken && !b.destroyed && go.activeInHierarchy && (b.started || !startedOnly))
						yield return b;
		}

		static void Send(string message)
		{
			foreach (MonoBehaviour b in Running(true))
				if (b.enabled) Call(b, message);
		}

		internal static IEnumerable<Collider> Colliders()
		{
			return Live().Select(go => go.collider).Where(c => c != null && c.enabled).ToList();
		}

		/// <summary>Awake, then Main, for every script of the object and its children not yet awake.</summary>
		internal static void Wake(GameObject root)
		{
			foreach (GameObject go in Tree(root))
			{
				if (!go.activeInHierarchy) continue;
				List<MonoBehaviour> fresh = go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList();
				foreach (MonoBehaviour b in fresh)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
				foreach (MonoBehaviour b in fresh) Call(b, "Main");
			}
		}

		static IEnumerable<GameObject> Tree(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Tree(child.gameObject)) yield return go;
		}

		internal static void AddToScene(GameObject go)
		{
			go.inScene = true;
			scene.Add(go);
		}

		/// <summary>Calls a script's method by name, as the engine's messages do; a method that
		/// returns IEnumerator runs as a coroutine. Missing when the script has no such method.</summary>
		internal static object Call(MonoBehaviour b, string name, params object[] args)
		{
			string key = b.GetType().FullName + "." + name + "/" + args.Length;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
				methods[key] = m;
			}
			if (m == null) return Missing;
			try
			{
				object result = m.Invoke(b, args);
				if (result is IEnumerator routine) StartRoutine(b, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
				return null;
			}
		}

		static void Fail(Exception e)
		{
			errors.Add(e);
			Record(e.GetType().Name + ": " + e.Message);
		}

		internal static void Record(string line)
		{
			log.Add(line);
			if (echo) Console.WriteLine("[" + Time.time.ToString("0.00") + "] " + line);
		}

		// ---- coroutines ----

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, body = body };
			if (!owner.gameObject.activeInHierarchy)
			{
				Record("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				r.handle.done = true;
				return r.handle;
			}
			if (Advance(r)) routines.Add(r);
			return r.handle;
		}

		/// <summary>Runs the routine to its next yield; false once it has finished.</summary>
		static bool Advance(Routine r)
		{
			r.lastFrame = frame;
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Fail(e); more = false; }
			if (!more)
			{
				r.handle.done = true;
				return false;
			}
			object wait = r.body.Current;
			r.wakeAt = wait is WaitForSeconds w ? Time.now + w.seconds - 1e-5 : 0;
			r.waitFor = wait as Coroutine;
			return true;
		}

		static void RunRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!routines.Contains(r) || r.lastFrame == frame) continue;
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					routines.Remove(r);
				else if (Time.now >= r.wakeAt && (r.waitFor == null || r.waitFor.done) && !Advance(r))
					routines.Remove(r);
			}
		}

		internal static void StopRoutines(GameObject root)
		{
			HashSet<GameObject> tree = new HashSet<GameObject>(Tree(root));
			foreach (Routine r in routines.Where(r => tree.Contains(r.owner.gameObject)).ToList())
			{
				r.handle.done = true;
				routines.Remove(r);
			}
		}

		// ---- physics and mouse ----

		/// <summary>OnTriggerEnter to both objects when an enabled collider's box comes to overlap a
		/// trigger's box.</summary>
		static void Triggers()
		{
			List<Collider> all = Colliders().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					// Unity raises trigger events only when one of the two objects also has a
					// Rigidbody, and it sends OnTriggerStay and OnTriggerExit as well. This stub
					// needs no Rigidbody and sends only OnTriggerEnter, once per new overlap.
					if (!(a.isTrigger || b.isTrigger) || a.gameObject == b.gameObject || !a.Overlaps(b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b)) || touching.Contains((b, a))) continue;
					Message(a.gameObject, "OnTriggerEnter", b);
					Message(b.gameObject, "OnTriggerEnter", a);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Message(GameObject go, string name, params object[] args)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (go.activeInHierarchy && !b.destroyed) Call(b, name, args);
		}

		/// <summary>The GUI element under the pointer (highest z first), else the nearest collider.</summary>
		static GameObject UnderMouse()
		{
			GUIElement top = Live().SelectMany(go => go.components.OfType<GUIElement>())
				.Where(e => e.enabled && e.HitTest(Input.mouse))
				.OrderByDescending(e => e.transform.position.z).FirstOrDefault();
			if (top != null) return top.gameObject;
			Camera cam = Camera.main;
			return cam != null && Physics.Raycast(cam.ScreenPointToRay(Input.mouse), out RaycastHit hit) ? hit.collider.gameObject : null;
		}

		static void MouseEvents()
		{
			if (Input.held && !Input.heldBefore)
			{
				mouseTarget = UnderMouse();
				if (mouseTarget != null) Message(mouseTarget, "OnMouseDown");
			}
			else if (Input.held && mouseTarget != null)
				Message(mouseTarget, "OnMouseDrag");
			else if (!Input.held && Input.heldBefore && mouseTarget != null)
			{
				Message(mouseTarget, "OnMouseUp");
				mouseTarget = null;
			}
		}

		// ---- cloning, destruction, level loads ----

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
			if (!(original is GameObject) && !(original is Component)) return original.RawCopy();
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Value is MonoBehaviour b) CopyFields((MonoBehaviour)pair.Key, b, map);
			if (position.HasValue) copy.transform.position = position.Value;
			if (rotation.HasValue) copy.transform.rotation = rotation.Value;
			if (copy.activeInHierarchy) Wake(copy);
			return original is GameObject ? copy : map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			map[source] = copy;
			Transform t = copy.transform;
			t.parent = parent;
			t.localPosition = source.transform.localPosition;
			t.rotation = source.transform.rotation;
			t.localScale = source.transform.localScale;
			map[source.transform] = t;
			foreach (Component c in source.components.Skip(1))
			{
				Component clone = c is MonoBehaviour ? (Component)Activator.CreateInstance(c.GetType(), true) : (Component)c.RawCopy();
				if (clone is Behaviour cb) cb.enabled = ((Behaviour)c).enabled;
				copy.Attach(clone);
				map[c] = clone;
			}
			foreach (Transform child in source.transform.children.ToArray())
				CopyTree(child.gameObject, t, map);
			return copy;
		}

		/// <summary>Copies the public fields, as the engine's serializer does; references into the
		/// copied hierarchy are pointed at the copies, and arrays are copied.</summary>
		static void CopyFields(MonoBehaviour from, MonoBehaviour to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					// Only public fields are copied here. A private field marked SerializeField
					// keeps its initial value in the clone, though Unity copies it. A List or
					// other non-array collection is shared with the original rather than given to
					// the clone as its own copy, as Unity's serializer would.
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					object v = f.GetValue(from);
					if (v is Array a)
					{
						Array c = (Array)a.Clone();
						for (int i = 0; i < c.Length; i++)
							if (c.GetValue(i) is Object o && map.TryGetValue(o, out Object m)) c.SetValue(m, i);
						v = c;
					}
					else if (v is Object o && map.TryGetValue(o, out Object m))
						v = m;
					f.SetValue(to, v);
				}
		}

		internal static void Destroy(Object o, float delay)
		{
			if (ReferenceEquals(o, null)) return;
			doomed.Add(new KeyValuePair<Object, double>(o, Time.now + delay));
			if (!inFrame && delay <= 0) EndOfFrame();
		}

		static void EndOfFrame()
		{
			foreach (KeyValuePair<Object, double> d in doomed.ToArray())
				if (d.Value <= Time.now + 1e-5)
				{
					doomed.Remove(d);
					DestroyNow(d.Key);
				}
			if (levelToLoad != null)
			{
				// A level load here only records the name and destroys the old root objects that
				// are not kept. No objects of the new level are built, unlike Unity, which builds
				// that scene's objects.
				levelsLoaded.Add(levelToLoad);
				levelToLoad = null;
				foreach (GameObject go in scene.Where(g => g.transform.parent == null && !g.kept).ToList())
					DestroyNow(go);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o is GameObject go)
			{
				StopRoutines(go);
				foreach (GameObject part in Tree(go).ToList())
				{
					part.destroyed = true;
					foreach (Component c in part.components) c.destroyed = true;
					scene.Remove(part);
				}
				go.transform.parent = null;
			}
			else if (o is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				routines.RemoveAll(r => r.owner == c);
			}
			else
				o.destroyed = true;
		}
	}
}
