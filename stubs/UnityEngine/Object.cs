// Stand-in for the Unity engine's scene objects (Object, Component, MonoBehaviour, GameObject, Transform):
// not the engine, only the members that the game's scripts call, run by Player.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object equals null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed;
			bool bNull = b is null || b.destroyed;
			if (aNull || bNull)
				return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject o in Player.objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components)
						if (type.IsInstanceOfType(c))
							return c;
			return null;
		}

		public static void Destroy(Object obj)
		{
			Component c = obj as Component;
			if (c != null)
				c.gameObject.components.Remove(c);
			// Destruction is immediate here: the component leaves its object and equals null at
			// once, while Unity destroys at the end of the current frame's update.
			obj.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name
		{
			get { return gameObject.name; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public Renderer renderer
		{
			get { return GetComponent<Renderer>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Console.WriteLine("log " + message);
		}

		// Runs the routine at once up to its first yield, as the engine does.
		public void StartCoroutine(IEnumerator routine)
		{
			Player.Step(new Player.Routine { owner = this, routine = routine });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Player.invokes.Add(new Player.Invoke { owner = this, method = methodName, at = Player.clock + time, rate = repeatRate });
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Player.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public static GameObject Find(string name)
		{
			return Player.objects.Find(o => o.name == name && o.activeInHierarchy);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			// There is no Awake here until Player's next pass, whereas Unity calls Awake inside
			// AddComponent when the object is active.
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public void SendMessage(string methodName, object value = null)
		{
			// A message that no component handles is ignored here, whereas Unity's default
			// SendMessage logs an error for a missing receiver.
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					Player.Call((MonoBehaviour)c, methodName, value);
		}
	}

	// A parent offsets its children's positions and turns their rotations; it does not scale them.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;
		/// <summary>
		/// This is a plain field here: setting it keeps the local values, so the world ones change,
		/// whereas Unity's parent setter keeps the world position and rotation.
		/// </summary>
		public Transform parent;

		public Vector3 position
		{
			get { return parent == null ? localPosition : new Vector3(parent.position.x + localPosition.x, parent.position.y + localPosition.y, parent.position.z + localPosition.z); }
			set { localPosition = parent == null ? value : new Vector3(value.x - parent.position.x, value.y - parent.position.y, value.z - parent.position.z); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
		}

		// Turns about the object's own axes.
		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Rotate(Vector3 eulerAngles)
		{
			Rotate(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
