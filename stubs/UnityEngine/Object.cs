// Stand-in for Unity: objects, components, behaviours and transforms, with the lifecycle that Host runs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;
		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool IsGone { get { return destroyed; } }

		static bool IsNull(Object o) { return (object)o == null || o.IsGone; }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : (object)a == (object)b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float seconds) { Host.After(null, seconds, () => Host.DestroyNow(obj)); }
		public static void DestroyImmediate(Object obj) { Host.DestroyNow(obj); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (var go in Host.Active())
				foreach (var c in go.components)
					if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		/// <summary>
		/// Any string is taken as a tag here, unlike Unity, which throws for a tag that is not
		/// defined.
		/// </summary>
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value)
		{
			if (activeSelf == value) return;
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!Host.building && !was && activeInHierarchy) Host.Wake(this);
			if (!value) Host.Sleep(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (!Host.building && c is MonoBehaviour b && activeInHierarchy) Host.WakeOne(b);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (var c in components) if (c is T t) return t;
			return null;
		}

		public static GameObject Find(string name) { return Host.Active().Find(g => g.name == name); }
		public static GameObject FindGameObjectWithTag(string tag) { return Host.Active().Find(g => g.tag == tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool IsGone { get { return destroyed || gameObject.destroyed; } }
		public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
		/// <summary>What the host's "show" prints for this component.</summary>
		internal virtual string Describe() { return ""; }
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, enabledNow, started;

		public static void print(object message) { Debug.Log(message); }
		/// <summary>
		/// Returns nothing here, unlike Unity, which returns a Coroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Host.StartRoutine(this, routine); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Host.Send(this, methodName)); }
		public void StartCoroutine(string methodName, object value) { StartCoroutine((IEnumerator)Host.Send(this, methodName, value)); }
		public void Invoke(string methodName, float time) { Host.After(this, time, () => Host.Send(this, methodName), methodName); }
		public void CancelInvoke(string methodName) { Host.Cancel(this, methodName); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentTransform;
		Vector3 local, euler;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// The world position is the parent's position plus the local offset, unlike Unity,
			// which also applies the parents' rotation and scale.
			get { return parentTransform == null ? local : parentTransform.position + local; }
			set { local = parentTransform == null ? value : value - parentTransform.position; }
		}
		/// <summary>Each angle is kept within 0..360, as Unity reports it.</summary>
		public Vector3 localEulerAngles
		{
			get { return euler; }
			set { euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z)); }
		}
		static float Wrap(float a) { a %= 360; return a < 0 ? a + 360 : a; }

		/// <summary>Setting the parent keeps the world position, as Unity does.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				var world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
		public Transform GetChild(int index) { return children[index]; }
		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }
		/// <summary>
		/// The angles are added to the Euler angles, unlike Unity, which composes the turn as a
		/// rotation, so turns about more than one axis can differ.
		/// </summary>
		public void Rotate(float x, float y, float z) { localEulerAngles = euler + new Vector3(x, y, z); }
		public void Rotate(Vector3 axis, float angle)
		{
			float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			if (length > 0) localEulerAngles = euler + axis * (angle / length);
		}
		internal override string Describe()
		{
			var p = position;
			string s = p.x != 0 || p.y != 0 || p.z != 0 ? " at " + p : "";
			return euler.x != 0 || euler.y != 0 || euler.z != 0 ? s + " rot " + euler : s;
		}
	}
}
