// Stand-in for Unity's UnityEngine, not Unity itself: bodies, box colliders and the contacts
// between them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public Vector3 velocity;

		// Mass 1, the force acting over one physics step of 0.02 s.
		public void AddForce(Vector3 force) { velocity += force * 0.02f; }

		// Pushes away from a point moved down by upwardsModifier, weaker with distance, nothing
		// beyond the radius.
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float distance = Vector3.Distance(transform.position, explosionPosition);
			if (distance > explosionRadius) return;
			Vector3 away = (transform.position - explosionPosition + Vector3.up * upwardsModifier).normalized;
			AddForce(away * (explosionForce * (1f - distance / explosionRadius)));
		}
	}

	// A box of the given size around its object's position.
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 size = new Vector3(1f, 1f, 1f);

		internal Vector3 Closest(Vector3 point)
		{
			Vector3 d = point - transform.position;
			return transform.position + new Vector3(System.Math.Clamp(d.x, -size.x / 2f, size.x / 2f), System.Math.Clamp(d.y, -size.y / 2f, size.y / 2f), System.Math.Clamp(d.z, -size.z / 2f, size.z / 2f));
		}

		internal bool Touches(Collider other)
		{
			Vector3 d = other.transform.position - transform.position;
			return System.Math.Abs(d.x) <= (size.x + other.size.x) / 2f && System.Math.Abs(d.y) <= (size.y + other.size.y) / 2f && System.Math.Abs(d.z) <= (size.z + other.size.z) / 2f;
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius) { return Colliders().FindAll(c => Vector3.Distance(c.Closest(position), position) <= radius).ToArray(); }

		internal static List<Collider> Colliders()
		{
			List<Collider> colliders = new List<Collider>();
			foreach (GameObject go in GameObject.scene)
				if (go.activeInHierarchy)
					colliders.AddRange(go.components.FindAll(c => c is Collider).ConvertAll(c => (Collider)c));
			return colliders;
		}
	}
}
