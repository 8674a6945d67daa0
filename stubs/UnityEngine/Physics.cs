// Stand-in for the Unity engine: colliders, rigidbodies and physics queries. No simulation: the queries
// look at the colliders' bounds, Raycast hits only the flat terrain, and no collision callback is ever
// called by the engine itself (Host.Touch delivers a contact).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public float mass = 1f;

		/// <summary>
		/// Does nothing in this stub; Unity pushes the body away from the explosion point.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		// The Rigidbody on this object or its nearest parent.
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody r = t.GetComponent<Rigidbody>();
					if (r)
						return r;
				}
				return null;
			}
		}

		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public Vector3 ClosestPointOnBounds(Vector3 position) { return bounds.ClosestPoint(position); }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// The world box around the rotated, scaled box.
		public override Bounds bounds
		{
			get
			{
				Quaternion r = transform.rotation;
				Vector3 e = Vector3.Scale(transform.lossyScale, size) * 0.5f;
				Vector3 ax = r * new Vector3(e.x, 0, 0), ay = r * new Vector3(0, e.y, 0), az = r * new Vector3(0, 0, e.z);
				Vector3 ext = new Vector3(Mathf.Abs(ax.x) + Mathf.Abs(ay.x) + Mathf.Abs(az.x), Mathf.Abs(ax.y) + Mathf.Abs(ay.y) + Mathf.Abs(az.y), Mathf.Abs(ax.z) + Mathf.Abs(ay.z) + Mathf.Abs(az.z));
				return new Bounds(transform.TransformPoint(center), ext * 2f);
			}
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;

		public override Bounds bounds
		{
			get
			{
				Vector3 s = transform.lossyScale;
				float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Max(Mathf.Abs(s.y), Mathf.Abs(s.z)));
				return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r) * 2f);
			}
		}
	}

	public class Collision
	{
		public Collision(GameObject gameObject, Collider collider)
		{
			this.gameObject = gameObject;
			this.collider = collider;
		}

		public GameObject gameObject { get; private set; }
		public Collider collider { get; private set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
		public Transform transform { get; internal set; }
	}

	public static class Physics
	{
		static bool InMask(GameObject go, int mask) { return go.layer >= 0 && go.layer < 32 && (mask & (1 << go.layer)) != 0; }

		static IEnumerable<Collider> Colliders(int mask)
		{
			foreach (GameObject go in Engine.AllObjects(true))
				if (InMask(go, mask))
					foreach (Component c in go.components)
						if (c is Collider col && col.enabled && !col.isDestroyed)
							yield return col;
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
		{
			List<Collider> found = new List<Collider>();
			// Each collider is tested by its world axis-aligned bounds, so a rotated box or a
			// sphere also reaches into its bounds' corners; Unity tests the collider's real shape.
			foreach (Collider c in Colliders(layerMask))
				if (Vector3.Distance(c.ClosestPointOnBounds(position), position) <= radius)
					found.Add(c);
			return found.ToArray();
		}

		public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float distance, int layerMask)
		{
			Vector3 dir = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in Colliders(layerMask))
			{
				Bounds b = c.bounds;
				// Alternate between the segment and the box towards their closest points.
				Vector3 q = b.center;
				float t = 0f;
				for (int i = 0; i < 8; i++)
				{
					t = Mathf.Clamp(Vector3.Dot(q - origin, dir), 0f, distance);
					q = b.ClosestPoint(origin + dir * t);
				}
				if (Vector3.Distance(q, origin + dir * t) <= radius)
				{
					Rigidbody rb = c.attachedRigidbody;
					// The normal is always the reverse of the cast direction, and the distance is
					// where the segment comes closest to the bounds; in Unity both come from the
					// surface the sphere first touches.
					hits.Add(new RaycastHit { point = q, distance = t, normal = -dir, collider = c, transform = rb ? rb.transform : c.transform });
				}
			}
			return hits.ToArray();
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			Terrain terrain = Terrain.activeTerrain;
			Vector3 dir = direction.normalized;
			if (!terrain || !InMask(terrain.gameObject, layerMask) || Mathf.Abs(dir.y) < 1e-6f)
				return false;
			float t = (terrain.GetPosition().y - origin.y) / dir.y;
			if (t < 0 || t > maxDistance)
				return false;
			hitInfo = new RaycastHit { point = origin + dir * t, distance = t, normal = Vector3.up, transform = terrain.transform, collider = terrain.GetComponent<Collider>() };
			return true;
		}
	}
}
