// Stand-in for Unity's UnityEngine, not Unity itself: a plain scene of GameObjects and components
// that lets the game's scripts run. Objects, GameObjects and components.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Engine casts each pending entry to GameObject when its time comes, so only GameObjects
		/// can be destroyed here; Unity can also destroy a single component.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) { Engine.pending.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only the prefab's own components are copied, not its children, and the copy keeps
			// the prefab's name, while Unity adds "(Clone)". Components are shallow copies, so
			// fields that point at the prefab's objects still point there; Unity remaps them to
			// the copy.
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name);
			copy.tag = prefab.tag;
			foreach (Component c in prefab.components)
				if (!(c is Transform))
					copy.Add(c.Copy());
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object FindObjectOfType(System.Type type)
		{
			foreach (GameObject go in GameObject.scene)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new() { return (T)Add(new T()); }

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) { return scene.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray(); }
	}

	public class Component : Object
	{
		internal bool started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component Copy()
		{
			Component c = (Component)MemberwiseClone();
			c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component { }
}
