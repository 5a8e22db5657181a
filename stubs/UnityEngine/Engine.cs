// Stand-in for Unity's UnityEngine, not Unity itself: the engine's frame loop, which the host's
// part (the example, the tests) calls to step the scene, plus Time, Random and small value types.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<KeyValuePair<Object, float>> pending = new List<KeyValuePair<Object, float>>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// One frame: Time advances, Start once then Update of each script on an active object,
		// bodies move, contacts send their messages, destroyed objects leave the scene.
		public static void Step(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (bool update in new[] { false, true })
				foreach (GameObject go in GameObject.scene.ToArray())
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && c.started == update && go.activeInHierarchy)
						{
							c.started = true;
							Call(c, update ? "Update" : "Start", null);
						}
			foreach (GameObject go in GameObject.scene)
			{
				Rigidbody body = go.rigidbody;
				if (body && !body.isKinematic && go.activeInHierarchy)
				{
					if (body.useGravity) body.velocity.y -= 9.81f * Time.deltaTime;
					go.transform.position += body.velocity * Time.deltaTime;
				}
			}
			List<Collider> colliders = Physics.Colliders();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].Touches(colliders[j]))
					{
						now.Add((colliders[i], colliders[j]));
						if (!touching.Contains((colliders[i], colliders[j])))
						{
							Contact(colliders[i], colliders[j]);
							Contact(colliders[j], colliders[i]);
						}
					}
			touching = now;
			foreach (KeyValuePair<Object, float> p in pending.ToArray())
				if (p.Value <= Time.time)
				{
					pending.Remove(p);
					Remove((GameObject)p.Key);
				}
		}

		// Empties the scene and sets Time back, for a new scene.
		public static void Reset()
		{
			GameObject.scene.Clear();
			pending.Clear();
			touching.Clear();
			Time.time = 0f;
			Time.timeScale = 1f;
		}

		static void Contact(Collider self, Collider other)
		{
			foreach (Component c in self.gameObject.components.ToArray())
				if (self.isTrigger || other.isTrigger)
					Call(c, "OnTriggerEnter", other);
				else
					Call(c, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
		}

		static void Call(Component c, string message, object arg)
		{
			MethodInfo m = c is MonoBehaviour ? c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) : null;
			if (m != null && c) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { arg });
		}

		// A removed object takes its components and its children along.
		static void Remove(GameObject go)
		{
			go.destroyed = true;
			GameObject.scene.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (GameObject child in GameObject.scene.FindAll(g => g.transform.parent == go.transform)) Remove(child);
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * System.Math.Clamp(t, 0f, 1f); }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class Material
	{
		public Color color;
	}

	public struct Color
	{
		public float r, g, b;
		public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; }
	}

	public enum Space { World, Self }

	public struct RaycastHit { }
}
