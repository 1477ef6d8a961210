// Stand-in for UnityEngine's physics: rays and spheres tested against the box colliders of live
// objects. Bodies keep the values set on them; nothing is simulated.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.rigidbody; } }
	}

	public class Collider : Component
	{
		public bool enabled = true;

		/// <summary>
		/// Only BoxCollider overrides these, so other colliders never hit or overlap in this stub,
		/// unlike Unity.
		/// </summary>
		internal virtual bool Raycast(Ray ray, out float distance) { distance = 0f; return false; }
		internal virtual bool Overlaps(Vector3 centre, float radius) { return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override bool Raycast(Ray ray, out float distance)
		{
			// in the box's own space the box is axis-aligned: a slab test
			Vector3 o = transform.InverseTransformPoint(ray.origin) - center;
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - center - o;
			float near = float.MinValue, far = float.MaxValue;
			distance = 0f;
			for (int axis = 0; axis < 3; axis++) {
				float origin = axis == 0 ? o.x : axis == 1 ? o.y : o.z, dir = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
				float half = (axis == 0 ? size.x : axis == 1 ? size.y : size.z) * 0.5f;
				if (System.Math.Abs(dir) < 1e-9f) {
					if (origin < -half || origin > half) return false;
					continue;
				}
				float t1 = (-half - origin) / dir, t2 = (half - origin) / dir;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				near = System.Math.Max(near, t1);
				far = System.Math.Min(far, t2);
				if (near > far || far < 0f) return false;
			}
			// A ray that starts inside the box hits it at distance 0, unlike Unity, whose raycasts
			// skip colliders that contain the origin.
			float hitT = near >= 0f ? near : 0f;
			distance = Vector3.Distance(ray.origin, transform.TransformPoint(o + d * hitT + center));
			return true;
		}

		internal override bool Overlaps(Vector3 centre, float radius)
		{
			Vector3 p = transform.InverseTransformPoint(centre) - center, h = size * 0.5f;
			Vector3 nearest = new Vector3(Mathf.Clamp(p.x, -h.x, h.x), Mathf.Clamp(p.y, -h.y, h.y), Mathf.Clamp(p.z, -h.z, h.z));
			return Vector3.Distance(transform.TransformPoint(nearest + center), centre) <= radius;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>
		/// Adds the force straight to velocity, where Unity scales it by mass and the physics step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity += force; }
		public void AddTorque(Vector3 torque) { angularVelocity += torque; }

		/// <summary>
		/// The radius is ignored, so full force applies at any distance, where Unity fades the
		/// force and applies none beyond the radius.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			Vector3 away = transform.position - explosionPosition;
			velocity += (away.normalized + Vector3.up * upwardsModifier).normalized * explosionForce;
		}
	}

	public static class Physics
	{
		static IEnumerable<Collider> LiveColliders()
		{
			foreach (GameObject go in EngineLoop.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is Collider && ((Collider)c).enabled && !c.destroyed) yield return (Collider)c;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity); }

		/// <summary>The nearest live collider along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in LiveColliders()) {
				float distance;
				if (c.Raycast(ray, out distance) && distance <= maxDistance && (!found || distance < hitInfo.distance)) {
					found = true;
					hitInfo.collider = c;
					hitInfo.distance = distance;
					hitInfo.point = ray.GetPoint(distance);
				}
			}
			return found;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			List<Collider> list = new List<Collider>();
			foreach (Collider c in LiveColliders())
				if (c.Overlaps(position, radius)) list.Add(c);
			return list.ToArray();
		}
	}
}
