/*
 * Stand-in for Unity's engine: objects, game objects, components, behaviours and transforms, with the
 * members that the game's scripts call. Not the engine; the frame loop that runs them is Player.cs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		// As in Unity, a destroyed object equals null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj)
		{
			if (obj != null)
				Player.destroying.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: passing a component fails the cast, whereas
			// Unity copies the component's object and returns the new component.
			return Player.Copy((GameObject)original, position, rotation);
		}

		public static Object FindObjectOfType(Type type) { return FindObjectsOfType(type).FirstOrDefault(); }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type)
		{
			// Only components are searched, so asking for GameObject finds nothing, unlike Unity.
			return Player.Components<Component>().Where(type.IsInstanceOfType).ToArray();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			Component c = target as Component;
			(c != null ? c.gameObject : (GameObject)target).keep = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true, keep, prefab;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Player.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		internal bool inScene { get { return !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.inScene); } }

		public void SetActive(bool value)
		{
			// No OnEnable or OnDisable is sent here, unlike Unity; turning an object on only wakes
			// behaviours that have not yet had Awake.
			active = value;
			if (value)
				Player.Awaken(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			Attach(c);
			return c;
		}

		internal void Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			Player.Awaken(this);
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		public void SendMessage(string methodName, object value) { Player.SendAll(this, methodName, value); }

		public void SendMessage(string methodName, SendMessageOptions options) { Player.SendAll(this, methodName); }

		public static GameObject Find(string name)
		{
			// Names are compared whole, so a path such as "Parent/Child" matches only an object
			// with that exact name, unlike Unity's Find.
			return Player.Live().FirstOrDefault(g => g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.Live().Where(g => g.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		// Instantiate's copy of this component, before references into the copied hierarchy are mapped.
		internal virtual Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// A plain field here: changing it sends no OnEnable or OnDisable, unlike Unity's property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, -1); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Player.invokes.Add(new Player.Call { owner = this, method = methodName, due = Player.now + time, rate = repeatRate });
		}

		public void StartCoroutine(IEnumerator routine) { Player.Resume(new Player.Routine { owner = this, steps = routine }); }

		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Player.Send(this, methodName)); }

		// Like Unity's serialisation, a copy is a new instance that takes the public fields.
		internal override Component Clone()
		{
			MonoBehaviour copy = (MonoBehaviour)Activator.CreateInstance(GetType());
			// Private fields marked SerializeField are not copied here, unlike in Unity.
			foreach (var field in GetType().GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance))
				field.SetValue(copy, field.GetValue(this) is Array a ? a.Clone() : field.GetValue(this));
			return copy;
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.rotation * Vector3.Scale(parent.lossyScale, localPosition) + parent.position; }
			set { localPosition = parent == null ? value : Vector3.Scale(Vector3.Inverse(parent.lossyScale), Quaternion.Inverse(parent.rotation) * (value - parent.position)); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		internal Vector3 lossyScale { get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); } }

		// The world position, rotation and scale stay when the parent changes.
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				SetParent(value);
				position = p;
				rotation = r;
				localScale = value == null ? s : Vector3.Scale(s, Vector3.Inverse(value.lossyScale));
			}
		}

		internal void SetParent(Transform value)
		{
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null)
				value.children.Add(this);
		}

		public int childCount { get { return children.Count; } }

		// By index, as Unity's: a child removed on the way makes the next one skipped, not an error.
		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < childCount; i++)
				yield return children[i];
		}
	}
}
