// The start: does the host's part of the engine. It registers the scenes, loads the menu, shows its first
// frame and runs each command read from standard input; points are screen pixels from the bottom left.
using System;
using System.Globalization;
using UnityEngine;

public static class Host
{
	static void Main()
	{
		Start();
		string line;
		// Runs until standard input ends; Run catches each line's error, so a bad line does not
		// stop the loop.
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Start()
	{
		Screen.width = 1280;
		Screen.height = 800;
		Scenes.Register();
		Player.Load("menu");
		Player.Frame();
	}

	public static void Run(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (w.Length == 0)
				return;
			// The key is the verb plus its argument count: "tap 10 20" gives "tap 2", and a wrong
			// count falls to default.
			switch (w[0] + " " + (w.Length - 1))
			{
			case "load 1":
				Player.Load(w[1]);
				break;
			case "wait 1":
				// Seconds become frames at 60 a second: "wait 0.5" runs 30 frames, and zero or a
				// negative value runs none.
				for (int i = (int)Math.Round(Number(w[1]) * 60); i > 0; i--)
					Player.Frame();
				break;
			case "tap 2":
				Frame(() => Player.Press(Point(w, 1)));
				Frame(Player.Release);
				break;
			case "press 2":
				Frame(() => Player.Press(Point(w, 1)));
				break;
			case "move 2":
				Frame(() => Player.Move(Point(w, 1)));
				break;
			case "release 0":
				Frame(Player.Release);
				break;
			case "drag 4":
				Vector2 a = Point(w, 1), b = Point(w, 3);
				Frame(() => Player.Press(a));
				// Each move goes a further fifth of the way: (0 0) to (100 50) passes (20 10), (40
				// 20) and so on up to (100 50), which makes seven frames with the press and the
				// release.
				for (int i = 1; i <= 5; i++)
					Frame(() => Player.Move(new Vector2(a.x + (b.x - a.x) * i / 5, a.y + (b.y - a.y) * i / 5)));
				Frame(Player.Release);
				break;
			case "hit 1":
				// Passes COLLIDER's collider to the named object's OnTriggerEnter; Find throws if
				// either object is inactive.
				Find(w[1]).SendMessage("OnTriggerEnter", Find("COLLIDER").GetComponent<Collider>());
				break;
			case "send 2":
				Find(w[1]).SendMessage(w[2]);
				break;
			case "show 0":
				Show();
				break;
			default:
				throw new FormatException("unknown command");
			}
		}
		catch (Exception e)
		{
			// Player.Call invokes by reflection, which wraps a script's exception, so the inner
			// message is the one printed.
			Console.WriteLine("error " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static void Frame(Action input)
	{
		// The input is set before the frame so that frame's Update and OnGUI see it; the frame
		// then clears down, up and moved.
		input();
		Player.Frame();
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	static Vector2 Point(string[] w, int i)
	{
		return new Vector2(Number(w[i]), Number(w[i + 1]));
	}

	static GameObject Find(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
			throw new ArgumentException("no active object " + name);
		return o;
	}

	static string F(float f)
	{
		// Adding 0.0 turns a rounded negative zero positive, so -0.0001 prints as 0, not -0.
		return (Math.Round(f, 3) + 0.0).ToString(CultureInfo.InvariantCulture);
	}

	static string F(Rect r)
	{
		return "[" + F(r.x) + " " + F(r.y) + " " + F(r.width) + " " + F(r.height) + "]";
	}

	static string F(Vector3 v)
	{
		return "(" + F(v.x) + " " + F(v.y) + " " + F(v.z) + ")";
	}

	// Each active object, then the GUI drawings of the last frame, then the volume.
	static void Show()
	{
		foreach (GameObject o in Player.objects)
		{
			if (!o.activeInHierarchy)
				continue;
			string s = o.name + " pos " + F(o.transform.position) + " rot " + F(o.transform.eulerAngles);
			GUITexture g = o.guiTexture;
			if (g != null)
				s += " gui " + F(g.GetScreenRect()) + " " + (g.texture ? g.texture.name : "-") + " alpha " + F(g.color.a);
			Renderer r = o.GetComponent<Renderer>();
			if (r != null)
				s += " texture " + (r.material.mainTexture ? r.material.mainTexture.name : "-");
			Console.WriteLine(s);
		}
		// Frame clears drawn before OnGUI, so these are the last frame's drawings.
		foreach (var d in Player.drawn)
			Console.WriteLine("draw " + (d.Key ? d.Key.name : "-") + " " + F(d.Value));
		Console.WriteLine("volume " + F(AudioListener.volume));
	}
}
