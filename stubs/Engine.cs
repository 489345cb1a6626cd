// Stand-in for the engine's player loop (the engine is not on these machines). The host (the
// example in example/, or the tests) builds a scene into Objects, wakes it, hands in input and
// steps frames: Start once before a script's first Update or OnGUI, then Update, coroutines,
// LateUpdate and OnGUI. An exception in a callback is logged and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const BindingFlags Methods = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static readonly List<GameObject> Objects = new List<GameObject>();
		// What the last frame's OnGUI drew, in order.
		public static readonly List<Drawing> Drawn = new List<Drawing>();
		public static readonly List<string> Logged = new List<string>();
		public static TextWriter Out = Console.Out;
		// Set by Application.LoadLevel; the host loads it after the frame.
		public static string PendingLevel;
		public static string PrefsFile = "playerprefs.txt";

		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static Vector2? click;
		internal static Vector2 pointer;
		internal static float wheel;
		internal static string keys = "";
		static readonly List<GameObject[]> triggers = new List<GameObject[]>();

		public static GameObject Find(string name) { return Objects.Find(o => o.name == name); }

		// A click at a screen pixel, taken by the next frame's OnGUI; the wheel turns where the
		// last click was.
		public static void Click(float x, float y) { click = pointer = new Vector2(x, y); }
		public static void Scroll(float dy) { wheel += dy; }
		// Typed into the focused text field by the next frame; '\b' is a backspace.
		public static void Type(string text) { keys += text; }
		// The target's trigger entered by the other's collider, taken by the next frame's physics step.
		public static void Trigger(GameObject target, GameObject other) { triggers.Add(new[] { target, other }); }

		public static void Clear()
		{
			Objects.Clear();
			coroutines.Clear();
			triggers.Clear();
			PendingLevel = null;
			GUI.focus = null;
		}

		// Awake on every script, then OnEnable on the enabled ones, as a scene comes alive.
		public static void Wake()
		{
			foreach (GameObject o in Objects)
			{
				o.live = true;
				foreach (Component c in o.components.ToArray())
				{
					Call(c, "Awake");
					if (c is Behaviour && ((Behaviour)c).enabled)
						Call(c, "OnEnable");
				}
			}
		}

		public static void Step(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			// Start on every new script, then the physics step, then Update.
			foreach (MonoBehaviour b in Scripts())
				Ready(b);
			foreach (GameObject[] pair in triggers)
			{
				Collider mine = pair[0].GetComponent<Collider>(), theirs = pair[1].GetComponent<Collider>();
				if (mine && theirs && mine.enabled && theirs.enabled)
					pair[0].SendMessage("OnTriggerEnter", theirs, SendMessageOptions.DontRequireReceiver);
			}
			triggers.Clear();
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (Time.time >= c.until)
				{
					coroutines.Remove(c);
					Resume(c);
				}
			Each("LateUpdate");
			Drawn.Clear();
			foreach (MonoBehaviour b in Scripts())
				if (Ready(b))
				{
					GUI.Begin();
					Call(b, "OnGUI");
					GUI.End();
				}
			click = null;
			wheel = 0;
			keys = "";
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject o in Objects)
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						all.Add((MonoBehaviour)c);
			return all;
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Scripts())
				if (Ready(b))
					Call(b, method);
		}

		static bool Ready(MonoBehaviour b)
		{
			if (b.enabled && !b.started)
			{
				b.started = true;
				Call(b, "Start");
			}
			return b.enabled;
		}

		internal static void Resume(Coroutine c)
		{
			try
			{
				if (!c.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				LogException(e);
				return;
			}
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			// A null yield waits for the next frame.
			c.until = Time.time + (wait == null ? 0 : wait.seconds);
			coroutines.Add(c);
		}

		internal static void Call(Component target, string method)
		{
			MethodInfo m = target.GetType().GetMethod(method, Methods, null, System.Type.EmptyTypes, null);
			if (m != null)
				Invoke(target, m, null);
		}

		internal static void Invoke(Component target, MethodInfo m, object[] args)
		{
			try
			{
				m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
		}

		static void LogException(Exception e) { Log(e.GetType().Name + ": " + e.Message); }

		internal static void Log(string line)
		{
			Logged.Add(line);
			Out.WriteLine(line);
		}
	}

	// One texture, label, text field or button that OnGUI drew, with its rect in screen pixels.
	public class Drawing
	{
		public string kind, text;
		public Rect rect;
		public float rotation, alpha;

		public override string ToString()
		{
			return kind + " \"" + text + "\" " + rect + (rotation != 0 ? " rotated " + rotation.ToString("0.##") : "") + (alpha != 1 ? " alpha " + alpha.ToString("0.##") : "");
		}
	}
}
