// Stand-in for Unity: the little runtime the host provides (scenes, frames, lifecycle messages, coroutines,
// Invoke, delayed Destroy, input and contacts), driven by the start in example/.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Host
	{
		class Routine { public MonoBehaviour owner; public IEnumerator steps; public int frame; public double due; }
		class Timer { public Object owner; public double due; public Action act; public string name; }

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<Timer> timers = new List<Timer>();
		static int frame;
		static double now, realNow;
		internal static bool building;
		internal static int? pendingLoad;
		internal static AsyncOperation loading;
		public static bool HasQuit { get; internal set; }

		/// <summary>Scenes in build order; each builds its objects in code.</summary>
		public static void RegisterScene(string name, Action build) { scenes.Add((name, build)); }
		internal static int SceneIndex(string name) { return scenes.FindIndex(s => s.name == name); }

		/// <summary>Destroys the scene before (its coroutines and Invokes stop), builds the next, then wakes it.</summary>
		public static void Load(int index)
		{
			foreach (var go in objects) go.destroyed = true;
			objects.Clear(); routines.Clear(); timers.Clear();
			loading = null; pendingLoad = null;
			Application.loadedLevel = index;
			building = true;
			scenes[index].build();
			building = false;
			foreach (var go in objects.ToArray()) if (go.transform.parent == null) Wake(go);
		}

		internal static List<GameObject> Active() { return objects.Where(g => g.activeInHierarchy).ToList(); }
		static List<MonoBehaviour> Behaviours() { return Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList(); }
		static bool Live(MonoBehaviour b) { return !b.IsGone && b.gameObject.activeInHierarchy; }

		internal static void Wake(GameObject go)
		{
			if (go.destroyed || !go.activeInHierarchy) return;
			foreach (var c in go.components.ToArray()) if (c is MonoBehaviour b) WakeOne(b);
			foreach (Transform child in go.transform) Wake(child.gameObject);
		}

		internal static void WakeOne(MonoBehaviour b)
		{
			if (b.enabledNow) return;
			b.enabledNow = true;
			if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			Send(b, "OnEnable");
		}

		internal static void Sleep(GameObject go)
		{
			foreach (var b in go.components.OfType<MonoBehaviour>()) b.enabledNow = false;
			foreach (Transform child in go.transform) Sleep(child.gameObject);
		}

		/// <summary>Calls a message by name, private ones too; an exception is printed and the frame goes on, as in Unity.</summary>
		internal static object Send(Component c, string method, params object[] args)
		{
			var m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : Invoke(m, c, m.GetParameters().Length == 0 ? null : args);
		}

		static object Invoke(MethodInfo m, object target, object[] args)
		{
			try { return m.Invoke(m.IsStatic ? null : target, args); }
			catch (TargetInvocationException e) { Console.WriteLine("Exception in " + m.DeclaringType + "." + m.Name + ": " + e.InnerException); }
			return null;
		}

		internal static void StartRoutine(MonoBehaviour owner, IEnumerator steps)
		{
			if (steps != null) Resume(new Routine { owner = owner, steps = steps });
		}

		/// <summary>Runs a coroutine to its next yield: null or WaitForSeconds(0) waits a frame, WaitForSeconds(t) t scaled seconds,
		/// WaitForSecondsRealtime(t) t unscaled seconds.</summary>
		static void Resume(Routine r)
		{
			bool more;
			try { more = r.steps.MoveNext(); }
			catch (Exception e) { Console.WriteLine("Exception in coroutine: " + e); more = false; }
			routines.Remove(r);
			if (!more) return;
			r.frame = frame;
			r.due = r.steps.Current is WaitForSecondsRealtime rt ? realNow + rt.seconds : now + (r.steps.Current is WaitForSeconds w ? w.seconds : 0);
			routines.Add(r);
		}

		/// <summary>Invoke and Destroy(obj, t): due after t seconds of scaled time; an owner's destruction cancels it.</summary>
		internal static void After(Object owner, float seconds, Action act, string name = null) { timers.Add(new Timer { owner = owner, due = now + seconds, act = act, name = name }); }

		internal static void Cancel(Object owner, string name) { timers.RemoveAll(t => ReferenceEquals(t.owner, owner) && t.name == name); }

		internal static void DestroyNow(Object obj)
		{
			if (obj is GameObject go)
			{
				go.transform.parent = null;
				Drop(go);
			}
			else if (obj != null) { obj.destroyed = true; ((Component)obj).gameObject.components.Remove((Component)obj); }
		}

		static void Drop(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform) Drop(child.gameObject);
		}

		/// <summary>One frame of 0.02 s times Time.timeScale.</summary>
		public static void Frame()
		{
			frame++;
			// Each frame is a fixed 0.02 s step, and FixedUpdate runs exactly once in it, unlike
			// Unity, where deltaTime follows the real frame time and FixedUpdate may run zero or
			// several times in a frame.
			Time.deltaTime = 0.02f * Time.timeScale;
			now += Time.deltaTime;
			realNow += 0.02;
			foreach (var b in Behaviours()) if (!b.started && Live(b)) { b.started = true; Send(b, "Start"); }
			if (Time.timeScale > 0)
			{
				foreach (var b in Behaviours()) if (b.started && Live(b)) Send(b, "FixedUpdate");
				foreach (var go in Active()) go.GetComponent<Rigidbody>()?.Step(Time.deltaTime);
			}
			foreach (var b in Behaviours()) if (b.started && Live(b)) Send(b, "Update");
			foreach (var r in routines.ToArray())
			{
				if (!Live(r.owner)) routines.Remove(r);
				else if (frame > r.frame && (r.steps.Current is WaitForSecondsRealtime ? realNow : now) >= r.due - 1e-6) Resume(r);
			}
			// In this stub, progress rises by 0.004 a frame whatever the scene, so it reaches 0.9
			// after 225 frames (4.5 s); in Unity, progress follows the actual loading work.
			if (loading != null && (loading.progress = Math.Min(0.9f, loading.progress + 0.004f)) >= 0.9f)
			{
				loading.isDone = true;
				pendingLoad = loading.scene;
			}
			Flush();
			// A key given to Press counts as held for that single frame only.
			Input.held = KeyCode.None;
		}

		/// <summary>The end of a frame: due Invokes and Destroys, then a pending scene load.</summary>
		static void Flush()
		{
			foreach (var t in timers.ToArray())
			{
				if (t.owner != null && t.owner.IsGone) timers.Remove(t);
				else if (now >= t.due - 1e-6) { timers.Remove(t); t.act(); }
			}
			if (pendingLoad is int index) Load(index);
		}

		public static void Run(float seconds)
		{
			for (int i = Math.Max(1, (int)Math.Round(seconds / 0.02)); i > 0 && !HasQuit; i--) Frame();
		}

		public static void Press(KeyCode key) { Input.held = key; Frame(); }
		public static void SetAxis(string axisName, float value) { Input.axes[axisName] = value; }
		public static void SetTilt(float x) { Input.acceleration = new Vector3(x, 0, 0); }

		/// <summary>What a UI button does: the public method on each active behaviour that has it (a static one once).</summary>
		public static void Call(string method, string arg)
		{
			var types = new HashSet<Type>();
			int calls = 0;
			foreach (var b in Behaviours())
			{
				var m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
				// Every live behaviour that declares the method is called, unlike a Unity button,
				// which calls only the targets set on it.
				if (m == null || (m.IsStatic && !types.Add(b.GetType())) || !Live(b)) continue;
				calls++;
				Invoke(m, b, m.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
			}
			if (calls == 0) Console.WriteLine("no active behaviour has " + method);
			Flush();
		}

		/// <summary>A contact between two active objects, each named by its name or else its tag.</summary>
		public static void Contact(string a, string b, bool enter)
		{
			GameObject ga = Named(a), gb = Named(b);
			Collider ca = ga.GetComponent<Collider>(), cb = gb.GetComponent<Collider>();
			if (ca == null || cb == null) throw new ArgumentException("both need a collider");
			// Trigger messages are sent without checking for a Rigidbody, which Unity requires on
			// at least one of the two objects.
			if (ca.isTrigger || cb.isTrigger)
			{
				string message = enter ? "OnTriggerEnter" : "OnTriggerExit";
				Tell(ga, message, cb);
				Tell(gb, message, ca);
			}
			else if (enter)
			{
				// Only enter is delivered for solid colliders, so a "leave" between them sends
				// nothing here, while Unity would send OnCollisionExit.
				Tell(ga, "OnCollisionEnter", new Collision { gameObject = gb });
				Tell(gb, "OnCollisionEnter", new Collision { gameObject = ga });
			}
			Flush();
		}

		static GameObject Named(string name)
		{
			return GameObject.Find(name) ?? GameObject.FindGameObjectWithTag(name) ?? throw new ArgumentException("no active object " + name);
		}

		static void Tell(GameObject go, string message, object arg)
		{
			foreach (var b in go.components.OfType<MonoBehaviour>().ToArray()) Send(b, message, arg);
		}

		/// <summary>The active objects as a tree, with what their components show.</summary>
		public static string Show()
		{
			var text = new StringBuilder("== scene " + Application.loadedLevel + " " + scenes[Application.loadedLevel].name + " ==\n");
			foreach (var go in objects) if (go.transform.parent == null) Describe(go, "", text);
			return text.Append("==\n").ToString();
		}

		static void Describe(GameObject go, string indent, StringBuilder text)
		{
			if (!go.activeSelf) return;
			text.Append(indent).Append(go.name).Append(go.tag == "Untagged" ? "" : " #" + go.tag);
			foreach (var c in go.components) text.Append(c.Describe());
			text.Append('\n');
			foreach (Transform child in go.transform) Describe(child.gameObject, indent + "  ", text);
		}

		public static string Prefs()
		{
			return string.Concat(PlayerPrefs.Values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + " = " + kv.Value + "\n"));
		}
	}
}
