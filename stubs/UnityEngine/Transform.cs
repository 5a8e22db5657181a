// Stand-in for Unity's UnityEngine, not Unity itself: Transform, a position and rotation kept
// relative to the parent.
using N = System.Numerics;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		Quaternion localRotation = Quaternion.identity;
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform = value;
				position = p;
				rotation = r;
			}
		}

		public Vector3 position
		{
			// Transforms carry no scale here, so the world position is the parent's position plus
			// the rotated local offset; Unity also applies the parent's scale.
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		// Degrees 0..360, in the z-x-y order of Quaternion.Euler.
		public Vector3 eulerAngles
		{
			get
			{
				N.Quaternion q = rotation.q;
				float x = System.MathF.Asin(System.Math.Clamp(2f * (q.W * q.X - q.Y * q.Z), -1f, 1f));
				float y = System.MathF.Atan2(2f * (q.X * q.Z + q.W * q.Y), 1f - 2f * (q.X * q.X + q.Y * q.Y));
				float z = System.MathF.Atan2(2f * (q.X * q.Y + q.W * q.Z), 1f - 2f * (q.X * q.X + q.Z * q.Z));
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void Translate(Vector3 translation, Space relativeTo = Space.Self) { position += relativeTo == Space.World ? translation : rotation * translation; }

		public void LookAt(Vector3 worldPosition) { rotation = Quaternion.LookRotation(worldPosition - position); }

		static float Degrees(float radians) { return (radians * 180f / System.MathF.PI + 360f) % 360f; }
	}
}
