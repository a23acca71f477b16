// Stand-in for the rest of the Unity engine that the game's scripts call: saved prefs (in memory), audio
// (printed), textures and resources, logging, and a raycast against collider boxes; not the engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play()
		{
			if (clip)
				Console.WriteLine("sound " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Material
	{
		public Texture2D mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public static class Resources
	{
		// Resources/<path>.png beside the build, as a texture of the image's size; null when absent.
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
			if (!File.Exists(file))
				return null;
			byte[] png = File.ReadAllBytes(file);
			return new Texture2D(png[18] << 8 | png[19], png[22] << 8 | png[23]) { name = path };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("log " + message);
		}

		public static void LogWarning(object message, Object context)
		{
			Console.WriteLine("warning " + message);
		}
	}

	// A box of this size about its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
		public Collider collider;
	}

	// Orthographic: one world unit a screen pixel, origin at the screen's bottom left, looking along +z.
	public class Camera : Component
	{
		public static Camera main
		{
			get { return Object.FindObjectOfType(typeof(Camera)) as Camera; }
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public static class Physics
	{
		// The nearest active collider whose box the ray along +z passes through.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (GameObject o in Player.objects)
			{
				Collider c = o.GetComponent<Collider>();
				Vector3 p = o.transform.position;
				if (c == null || !o.activeInHierarchy || Math.Abs(ray.origin.x - p.x) > c.size.x / 2 || Math.Abs(ray.origin.y - p.y) > c.size.y / 2 || p.z + c.size.z / 2 < ray.origin.z)
					continue;
				if (p.z - c.size.z / 2 < nearest)
				{
					nearest = p.z - c.size.z / 2;
					hitInfo.collider = c;
					hitInfo.transform = o.transform;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
