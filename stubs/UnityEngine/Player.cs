/*
 * The host side of the Unity stand-in: what Unity's player does for a game, and no more. It steps the
 * frame loop, takes the pointer, keys and touches, builds a scene through SceneBuilder when LoadLevel
 * asks for one, and keeps what the game asked of the device. Tests, the example and anyone trying the
 * game use this class and the Unity-named members alone. Scenes are not written: the caller builds a
 * level's objects with the project's own components, inside Build.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Player
	{
		public static int ScreenWidth = 1000, ScreenHeight = 1000;
		// Builds the named level's objects when LoadLevel asks for it; Levels names them by build index.
		public static Action<string> SceneBuilder;
		public static string[] Levels = new string[0];
		public static NetworkReachability Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

		// What the game asked of the device.
		public static readonly List<string> OpenedUrls = new List<string>();
		public static readonly List<AudioClip> Played = new List<AudioClip>();
		public static bool QuitAsked;
		public static string LoadedLevel;

		internal class Call { public MonoBehaviour owner; public string method; public double due; public float rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator steps; public object wait; public double until; public int frame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroying = new List<Object>();
		internal static readonly List<Call> invokes = new List<Call>();
		static readonly List<Routine> routines = new List<Routine>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static readonly HashSet<Renderer> seen = new HashSet<Renderer>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		internal static double now;
		internal static string nextLevel;
		static int frame, building;
		static GameObject pressed;

		public static void Reset()
		{
			foreach (GameObject g in objects)
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			destroying.Clear();
			invokes.Clear();
			routines.Clear();
			touching.Clear();
			seen.Clear();
			now = frame = building = 0;
			nextLevel = LoadedLevel = null;
			pressed = null;
			Input.pointer = Vector3.zero;
			Input.held = Input.wasHeld = false;
			Input.keys.Clear();
			Input.touchList = new Touch[0];
			PlayerPrefs.ints.Clear();
			AudioListener.volume = 1;
			OpenedUrls.Clear();
			Played.Clear();
			QuitAsked = false;
			SceneBuilder = null;
			Levels = new string[0];
			Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		}

		// Objects made inside build wake together when it ends, as a loaded scene's do.
		public static void Build(Action build)
		{
			building++;
			try { build(); }
			finally { building--; }
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null)
					Awaken(g);
		}

		// Takes the object out of the scene as an asset that Instantiate copies.
		public static GameObject Prefab(GameObject g)
		{
			g.prefab = true;
			return g;
		}

		// The pointer, in screen pixels, and whether its button is held, from the next step on.
		public static void Pointer(Vector2 screen, bool held)
		{
			Input.pointer = screen;
			Input.held = held;
		}

		// A key pressed in the next step.
		public static void Key(KeyCode key) { Input.keys.Add(key); }

		// The touches of the next step.
		public static void Touches(params Touch[] touches) { Input.touchList = touches; }

		public static void Run(float seconds, float dt = 0.02f)
		{
			for (int i = (int)Math.Round(seconds / dt); i > 0; i--)
				Step(dt);
		}

		// One frame, in Unity's order.
		public static void Step(float dt = 0.02f)
		{
			Time.deltaTime = dt;
			now += dt;
			frame++;
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
				if (!b.started && b.enabled && Live(b))
				{
					b.started = true;
					IEnumerator start = Send(b, "Start") as IEnumerator;
					if (start != null)
						b.StartCoroutine(start);
				}
			foreach (Rigidbody2D body in Components<Rigidbody2D>())
				body.Simulate(dt);
			Triggers();
			if (Input.GetMouseButtonDown(0) && Camera.main != null)
				pressed = CollidersAt(Camera.main.ScreenToWorldPoint(Input.pointer)).AsEnumerable().Reverse()
					.OrderBy(c => c.transform.position.z).Select(c => c.gameObject).FirstOrDefault();
			// As in Unity: OnMouseDown on the press frame, OnMouseDrag on the later held ones, OnMouseUp on release.
			if (pressed != null)
			{
				if (Input.GetMouseButtonDown(0))
					SendAll(pressed, "OnMouseDown");
				else
					SendAll(pressed, Input.held ? "OnMouseDrag" : "OnMouseUp");
			}
			foreach (MonoBehaviour b in Components<MonoBehaviour>())
				if (b.started && b.enabled && Live(b))
					Send(b, "Update");
			foreach (Call c in invokes.ToArray())
				if (c.due <= now + 1e-6)
				{
					if (c.rate < 0 || c.owner == null)
						invokes.Remove(c);
					c.due += c.rate;
					if (c.owner != null)
						Send(c.owner, c.method);
				}
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && (r.wait is WWW ? ((WWW)r.wait).isDone : now + 1e-6 >= r.until))
				{
					routines.Remove(r);
					Resume(r);
				}
			Camera camera = Camera.main;
			foreach (Renderer r in Components<Renderer>())
				if (camera != null && r.enabled && camera.Sees(r.transform.position))
					seen.Add(r);
				else if (seen.Remove(r))
					SendAll(r.gameObject, "OnBecameInvisible");
			Flush();
			if (nextLevel != null)
				Load();
			if (!Input.held)
				pressed = null;
			Input.wasHeld = Input.held;
			Input.keys.Clear();
			Input.touchList = new Touch[0];
		}

		static void Load()
		{
			string level = nextLevel;
			nextLevel = null;
			foreach (GameObject g in objects.ToArray())
				if (!g.destroyed && g.transform.parent == null && !g.keep && !g.prefab)
					Kill(g);
			Flush();
			LoadedLevel = level;
			Build(() => SceneBuilder?.Invoke(level));
		}

		static void Triggers()
		{
			List<Collider2D> all = Components<Collider2D>().Where(c => c.enabled).ToList();
			var overlapping = new HashSet<(Collider2D, Collider2D)>();
			var enters = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].gameObject != all[j].gameObject && all[i].bounds.Intersects(all[j].bounds))
					{
						overlapping.Add((all[i], all[j]));
						if (!touching.Contains((all[i], all[j])))
							enters.Add((all[i], all[j]));
					}
			touching = overlapping;
			foreach (var (a, b) in enters)
			{
				if (Live(a) && Live(b))
					SendAll(a.gameObject, "OnTriggerEnter2D", b);
				if (Live(a) && Live(b))
					SendAll(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		static void Flush()
		{
			while (destroying.Count > 0)
			{
				Object o = destroying[0];
				destroying.RemoveAt(0);
				if (o.destroyed)
					continue;
				if (o is GameObject)
					Kill((GameObject)o);
				else
				{
					End((Component)o);
					((Component)o).gameObject.components.Remove((Component)o);
				}
			}
		}

		static void Kill(GameObject g)
		{
			foreach (Transform t in g.transform.children.ToArray())
				Kill(t.gameObject);
			g.components.ToList().ForEach(End);
			g.destroyed = true;
			g.transform.SetParent(null);
			objects.Remove(g);
		}

		// OnDestroy reaches only behaviours that woke.
		static void End(Component c)
		{
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null && m.awoken)
				Send(m, "OnDestroy");
			c.destroyed = true;
		}

		internal static void Awaken(GameObject g)
		{
			if (building > 0 || !g.inScene || !g.activeInHierarchy)
				return;
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
				if (!m.awoken && g.activeInHierarchy)
				{
					m.awoken = true;
					Send(m, "Awake");
				}
			foreach (Transform t in g.transform.children.ToList())
				Awaken(t.gameObject);
		}

		internal static void Resume(Routine r)
		{
			if (!Live(r.owner) || !r.steps.MoveNext())
				return;
			r.wait = r.steps.Current;
			r.frame = frame;
			r.until = now + (r.wait is WaitForSeconds ? ((WaitForSeconds)r.wait).seconds : 0);
			routines.Add(r);
		}

		internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(original, null, map);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			foreach (MonoBehaviour m in map.Values.OfType<MonoBehaviour>())
				foreach (FieldInfo f in m.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = f.GetValue(m);
					Object found;
					if (value is Object && map.TryGetValue((Object)value, out found))
						f.SetValue(m, found);
					Object[] array = value as Object[];
					for (int i = 0; array != null && i < array.Length; i++)
						if (!ReferenceEquals(array[i], null) && map.TryGetValue(array[i], out found))
							array[i] = found;
				}
			Awaken(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(g.name) { tag = g.tag, active = g.active };
			map[g] = copy;
			map[g.transform] = copy.transform;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = g.transform.localPosition;
			copy.transform.localRotation = g.transform.localRotation;
			copy.transform.localScale = g.transform.localScale;
			foreach (Component c in g.components.Where(c => !(c is Transform)))
			{
				Component k = c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				map[c] = k;
			}
			foreach (Transform t in g.transform.children.ToList())
				CopyTree(t.gameObject, copy.transform, map);
			return copy;
		}

		internal static bool Live(Component c) { return c != null && c.gameObject.inScene && c.gameObject.activeInHierarchy; }

		internal static List<GameObject> Live() { return objects.Where(g => g.inScene && g.activeInHierarchy).ToList(); }

		internal static List<T> Components<T>() { return Live().SelectMany(g => g.components.OfType<T>()).ToList(); }

		internal static List<Collider2D> CollidersAt(Vector2 point)
		{
			return Components<Collider2D>().Where(c => c.enabled && c.bounds.Contains(point)).ToList();
		}

		// Messages reach every behaviour of the object, enabled or not, as in Unity.
		internal static void SendAll(GameObject g, string method, params object[] args)
		{
			foreach (MonoBehaviour m in g.components.OfType<MonoBehaviour>().ToList())
				if (m != null)
					Send(m, method, args);
		}

		// Calls the named method of any access, with the argument when it takes one; returns its result.
		internal static object Send(MonoBehaviour m, string method, params object[] args)
		{
			MethodInfo[] found;
			if (!methods.TryGetValue((m.GetType(), method), out found))
			{
				var all = new List<MethodInfo>();
				for (Type t = m.GetType(); t != null; t = t.BaseType)
					all.AddRange(t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.Where(i => i.Name == method && i.GetParameters().Length <= 1));
				methods[(m.GetType(), method)] = found = all.OrderByDescending(i => i.GetParameters().Length).ToArray();
			}
			MethodInfo call = found.FirstOrDefault(i => i.GetParameters().Length <= args.Length);
			try
			{
				return call == null ? null : call.Invoke(m, call.GetParameters().Length == 0 ? null : new[] { args[0] });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}
	}
}
