// Stand-in for the Unity engine's player loop, scenes, clock, screen and input: the host registers scene
// builders, feeds the pointer and runs frames of 1/60 s; not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double wakeAt;
			public int frame;
		}

		internal class Invoke
		{
			public MonoBehaviour owner;
			public string method;
			public double at;
			public float rate;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		public static readonly List<KeyValuePair<Texture2D, Rect>> drawn = new List<KeyValuePair<Texture2D, Rect>>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static List<Routine> routines = new List<Routine>();
		internal static List<Invoke> invokes = new List<Invoke>();
		internal static double clock;
		internal static string nextScene;
		static int frame;
		internal static Vector2 pointer, pressedAt;
		internal static bool held, down, up, moved;

		public static void Scene(string name, Action build)
		{
			scenes[name] = build;
		}

		// Destroys every object, builds the named scene, then wakes its objects.
		public static void Load(string name)
		{
			nextScene = null;
			foreach (GameObject o in objects)
			{
				o.destroyed = true;
				foreach (Component c in o.components)
					c.destroyed = true;
			}
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			Console.WriteLine("scene " + name);
			Action build;
			if (scenes.TryGetValue(name, out build))
				build();
			Awake();
		}

		public static void Press(Vector2 position)
		{
			pointer = pressedAt = position;
			held = down = true;
		}

		public static void Move(Vector2 position)
		{
			pointer = position;
			moved = true;
		}

		public static void Release()
		{
			held = false;
			up = true;
		}

		public static void Frame()
		{
			frame++;
			clock += Time.deltaTime;
			Awake();
			foreach (MonoBehaviour b in Active())
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					IEnumerator routine = Call(b, "Start") as IEnumerator;
					if (routine != null)
						b.StartCoroutine(routine);
				}
			foreach (MonoBehaviour b in Active())
				if (b.started && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (r.frame < frame && clock >= r.wakeAt && r.owner.gameObject.activeInHierarchy && !r.owner.destroyed)
				{
					routines.Remove(r);
					Step(r);
				}
			foreach (Invoke i in invokes.ToArray())
				if (clock >= i.at && i.owner.gameObject.activeInHierarchy && !i.owner.destroyed)
				{
					i.at += i.rate;
					Call(i.owner, i.method);
				}
			drawn.Clear();
			foreach (MonoBehaviour b in Active())
				if (b.gameObject.activeInHierarchy && !b.destroyed)
				{
					GUI.matrix = Matrix4x4.identity;
					GUI.offsets.Clear();
					GUI.enabled = true;
					// OnGUI runs once a frame here, whereas Unity calls it once per GUI event,
					// with at least a layout pass and a repaint pass each frame.
					Call(b, "OnGUI");
				}
			down = up = moved = false;
			if (nextScene != null)
				Load(nextScene);
		}

		static void Awake()
		{
			foreach (MonoBehaviour b in Active())
				if (!b.awoken && b.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		static List<MonoBehaviour> Active()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (c is MonoBehaviour)
							list.Add((MonoBehaviour)c);
			return list;
		}

		internal static void Step(Routine r)
		{
			if (!r.routine.MoveNext())
				return;
			WaitForSeconds wait = r.routine.Current as WaitForSeconds;
			r.wakeAt = clock + (wait == null ? 0 : wait.seconds);
			r.frame = frame;
			routines.Add(r);
		}

		// Calls a message method, public or private, taking no argument or the one given.
		internal static object Call(MonoBehaviour b, string name, object value = null)
		{
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return null;
			return m.Invoke(b, m.GetParameters().Length == 0 ? null : new object[] { value });
		}
	}

	public static class Time
	{
		public static float deltaTime
		{
			// This is fixed at 1/60 s a frame here, whereas Unity measures each frame's real
			// duration.
			get { return 1f / 60; }
		}

		public static float realtimeSinceStartup
		{
			// This is the simulated clock here, not real elapsed time as in Unity.
			get { return (float)Player.clock; }
		}
	}

	public static class Screen
	{
		public static int width, height;
	}

	public static class Application
	{
		public static bool isEditor
		{
			// This is always false here, even where Unity would report the editor.
			get { return false; }
		}

		// Takes effect at the end of the frame.
		public static void LoadLevel(string name)
		{
			Player.nextScene = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("url " + url);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public enum KeyCode
	{
		UpArrow,
		DownArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// The pointer is one finger on a phone: touch 0, and mouse button 0 as the engine reports it there.
	public static class Input
	{
		public static bool multiTouchEnabled;

		public static Vector3 mousePosition
		{
			get { return Player.pointer; }
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && Player.held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && Player.down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && Player.up;
		}

		public static Touch[] touches
		{
			get { return Player.held || Player.up ? new Touch[] { GetTouch(0) } : new Touch[0]; }
		}

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int index)
		{
			// Any index gives the one pointer touch here, with that index as its finger id,
			// whereas Unity throws for an index past touchCount.
			TouchPhase phase = Player.down ? TouchPhase.Began : Player.up ? TouchPhase.Ended : Player.moved ? TouchPhase.Moved : TouchPhase.Stationary;
			return new Touch { fingerId = index, position = Player.pointer, phase = phase };
		}

		public static bool GetKey(KeyCode key)
		{
			return Player.keys.Contains(key);
		}
	}
}
