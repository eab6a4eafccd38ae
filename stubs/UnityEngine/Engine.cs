// A stand-in for the Unity engine, not the engine: the running level and its frame, coroutines,
// SendMessage and copies, with the few members that the host (example/) calls to drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Only GameObjects are removed once their time is up. Destroying a component does nothing in
	/// this stub, unlike Unity, which removes that component from its object.
	/// </summary>
	public static class Engine
	{
		// The host's levels: each lays out its objects in place of a scene file.
		public static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static double now;
		internal static string nextLevel;
		internal static string click;

		private class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double at;
		}

		private static readonly List<Routine> routines = new List<Routine>();
		private static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
		internal static readonly HashSet<GameObject> kept = new HashSet<GameObject>();
		private static readonly HashSet<MonoBehaviour> warned = new HashSet<MonoBehaviour>();
		private static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		private static List<string> drawn = new List<string>();
		private static string screen = "gui";

		public static void Print(string line) => Console.WriteLine(line);

		// The host starts the game at a level, with nothing held down.
		public static void Start(string level)
		{
			now = 0;
			click = nextLevel = null;
			screen = "gui";
			doomed.Clear();
			kept.Clear();
			Input.Reset();
			Load(level);
		}

		// An object that a script field holds, to be copied, stays out of the level.
		public static GameObject Prefab(GameObject g)
		{
			objects.Remove(g);
			return g;
		}

		public static GameObject Find(string tagOrName)
			=> objects.FirstOrDefault(g => g.tag == tagOrName) ?? objects.FirstOrDefault(g => g.name == tagOrName);

		public static void Click(string text) => click = text;

		public static string Describe(GameObject g)
		{
			var t = g.transform;
			var r = g.renderer;
			var a = g.animation;
			return g.name + ": position " + t.position + " rotation " + t.eulerAngles + " scale " + t.localScale
				+ (r == null ? "" : " renderer " + (r.enabled ? "shows" : "hidden") + " color " + r.material.color)
				+ (a == null || a.clip == null ? "" : " playing " + a.clip + " speed " + a[a.clip].speed.ToString(CultureInfo.InvariantCulture));
		}

		public static void Frame()
		{
			now += Time.deltaTime;
			foreach (var g in objects.ToList())
				if (g.rigidbody is Rigidbody body) g.transform.position += body.velocity * Time.deltaTime;
			var behaviours = objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours)
				if (b.enabled && !b.started)
				{
					b.started = true;
					Call(b, "Start", true);
				}
			foreach (var b in behaviours) if (b.enabled && b.started) Call(b, "Update", false);
			foreach (var r in routines.ToList())
				if (r.at <= now && routines.Contains(r) && !Step(r)) routines.Remove(r);
			foreach (var b in behaviours) if (b.enabled && b.started) Call(b, "LateUpdate", false);
			drawn = new List<string>();
			// OnGUI runs once per frame here, unlike Unity, which calls it several times per
			// frame, once for each GUI event.
			foreach (var b in behaviours) if (b.enabled && b.started) Call(b, "OnGUI", false);
			var line = drawn.Count == 0 ? "gui" : "gui " + string.Join(" | ", drawn);
			if (line != screen) Print(screen = line);
			foreach (var a in objects.Select(g => g.animation).Where(a => a != null && a.clip != a.shown))
				Print("animation " + (a.shown = a.clip));
			if (click != null) Print("error no button " + click);
			click = null;
			Input.EndFrame();
			foreach (var g in doomed.Keys.Where(g => doomed[g] <= now).ToList())
			{
				g.removed = true;
				objects.Remove(g);
				kept.Remove(g);
				doomed.Remove(g);
				routines.RemoveAll(r => r.owner.gameObject == g);
			}
			if (nextLevel != null) Load(nextLevel);
			nextLevel = null;
		}

		internal static void Draw(string item) => drawn.Add(item);

		private static void Load(string level)
		{
			if (!levels.TryGetValue(level, out var layOut))
			{
				Print("error no level " + level);
				return;
			}
			foreach (var g in objects) g.removed = !kept.Contains(g);
			objects.RemoveAll(g => g.removed);
			routines.RemoveAll(r => r.owner.gameObject.removed);
			Print("level " + level);
			layOut();
		}

		private static MethodInfo[] Methods(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var found))
				methods[(type, name)] = found = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(m => m.Name == name).ToArray();
			return found;
		}

		// Start may be a coroutine; Update, LateUpdate and OnGUI may not.
		private static void Call(MonoBehaviour b, string name, bool mayYield)
		{
			foreach (var m in Methods(b.GetType(), name).Where(m => m.GetParameters().Length == 0))
				if (mayYield || m.ReturnType != typeof(IEnumerator)) Invoke(b, m, new object[0]);
				else if (warned.Add(b)) Print("error " + b.GetType().Name + "." + name + " can not be a coroutine");
		}

		private static void Invoke(MonoBehaviour b, MethodInfo m, object[] args)
		{
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine) StartCoroutine(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Print("error " + b.GetType().Name + "." + m.Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Send(GameObject g, string name, object value, bool needsReceiver)
		{
			var received = false;
			foreach (var b in g.components.OfType<MonoBehaviour>().ToList())
				foreach (var m in Methods(b.GetType(), name))
				{
					var parameters = m.GetParameters();
					if (parameters.Length == 0) Invoke(b, m, new object[0]);
					else if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(value)) Invoke(b, m, new[] { value });
					else continue;
					received = true;
				}
			if (!received && needsReceiver) Print("error SendMessage " + name + " has no receiver!");
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		// Runs a coroutine to its next yield; false once it has ended.
		private static bool Step(Routine r)
		{
			try
			{
				if (!r.body.MoveNext()) return false;
			}
			catch (Exception e)
			{
				Print("error " + r.owner.GetType().Name + ": " + e.Message);
				return false;
			}
			// Any yield other than WaitForSeconds resumes 0.01 s later here, unlike Unity, which
			// resumes a null yield on the next frame.
			r.at = now + (r.body.Current is WaitForSeconds w ? w.seconds - 0.0001 : 0.01);
			return true;
		}

		internal static GameObject Copy(Object original)
		{
			var o = original as GameObject ?? ((Component)original).gameObject;
			var g = new GameObject(o.name + "(Clone)") { tag = o.tag };
			foreach (var c in o.components)
				if (c is Transform t)
				{
					g.transform.position = t.position;
					g.transform.rotation = t.rotation;
					g.transform.localScale = t.localScale;
				}
				else
				{
					var copy = c.Copy();
					copy.gameObject = g;
					g.components.Add(copy);
				}
			return g;
		}

		internal static void Destroy(Object obj, float t)
		{
			if (obj is GameObject g) doomed[g] = now + t - 0.0001;
		}
	}
}
