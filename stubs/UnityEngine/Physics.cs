// Stand-in for the Unity engine (UnityEngine): plain physics. Rigidbodies integrate gravity and forces;
// colliders are axis-aligned boxes in x and y whose overlaps raise the trigger and collision messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
	}

	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true, isKinematic;
		/// <summary>
		/// bounciness is a stub-only field that Resolve uses; Unity's Rigidbody has no such member
		/// and takes bounce from physics materials.
		/// </summary>
		public float mass = 1, bounciness = 0.5f;
		public RigidbodyConstraints constraints;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		/// <summary>
		/// Moves the body at once; Unity applies MovePosition during the next physics step.
		/// </summary>
		public void MovePosition(Vector3 p) { transform.position = p; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z), ForceMode.Force); }
		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode)
		{
			switch (mode)
			{
				case ForceMode.Force: velocity += force * (Time.fixedDeltaTime / mass); break;
				case ForceMode.Acceleration: velocity += force * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += force / mass; break;
				default: velocity += force; break;
			}
		}
		public void AddRelativeForce(Vector3 force) { AddForce(transform.rotation * force); }
	}

	public class Collider : Component
	{
		public bool enabled = true, isTrigger;
		public Vector3 center;
		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		public Bounds bounds
		{
			get
			{
				Vector3 s = Vector3.Scale(transform.lossyScale, LocalSize);
				return new Bounds(transform.TransformPoint(center), new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
			}
		}
		public Rigidbody attachedRigidbody
		{
			get { for (Transform t = transform; t != null; t = t.parent) { var r = t.gameObject.rigidbody; if (r != null) return r; } return null; }
		}
	}
	public sealed class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 LocalSize { get { return size; } }
	}
	public sealed class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Vector3 LocalSize { get { return Vector3.one * radius * 2; } }
	}

	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		public static float bounceThreshold = 2, sleepVelocity = 0.15f, sleepAngularVelocity = 0.14f, minPenetrationForPenalty = 0.01f;
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		internal static void Reset() { gravity = new Vector3(0, -9.81f, 0); touching.Clear(); }

		static bool Overlap(Bounds a, Bounds b) { return a.min.x <= b.max.x && a.max.x >= b.min.x && a.min.y <= b.max.y && a.max.y >= b.min.y; }

		internal static void Step(float dt)
		{
			var live = Engine.SceneObjects().Where(g => g.activeInHierarchy).ToList();
			foreach (var rb in live.Select(g => g.rigidbody).Where(r => r != null && !r.isKinematic))
			{
				if (rb.useGravity) rb.velocity += gravity * dt;
				var c = rb.constraints;
				if ((c & RigidbodyConstraints.FreezePositionX) != 0) rb.velocity.x = 0;
				if ((c & RigidbodyConstraints.FreezePositionY) != 0) rb.velocity.y = 0;
				if ((c & RigidbodyConstraints.FreezePositionZ) != 0) rb.velocity.z = 0;
				rb.transform.position += rb.velocity * dt;
			}
			var cols = live.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
			var bodies = cols.Select(c => c.attachedRigidbody).ToList();
			var bounds = cols.Select(c => c.bounds).ToList();
			var now = new HashSet<Tuple<Collider, Collider>>();
			var events = new List<Action>();
			var moving = Enumerable.Range(0, cols.Count).Where(k => bodies[k] != null).ToList();
			foreach (int m in moving)
				for (int o = 0; o < cols.Count; o++)
				{
					// each pair once, in list order: a moving pair is met from its first member
					if (o == m || bodies[o] != null && o < m) continue;
					int i = Math.Min(m, o), j = Math.Max(m, o);
					if (bodies[i] == bodies[j] || !Overlap(bounds[i], bounds[j])) continue;
					var key = Tuple.Create(cols[i], cols[j]);
					now.Add(key);
					Collider a = cols[i], b = cols[j];
					// A body that stays on a solid collider rests on it (as on a floor) instead of sinking through.
					if (touching.Contains(key)) { if (!a.isTrigger && !b.isTrigger) Resolve(bodies[i], bounds[i], bodies[j], bounds[j]); continue; }
					if (a.isTrigger || b.isTrigger)
						events.Add(() => { Engine.SendTo(a.gameObject, "OnTriggerEnter", b); Engine.SendTo(b.gameObject, "OnTriggerEnter", a); });
					else
					{
						// as Unity reports it: the other body's velocity relative to this one's
						Vector3 rel = (bodies[j] != null ? bodies[j].velocity : Vector3.zero) - (bodies[i] != null ? bodies[i].velocity : Vector3.zero);
						Resolve(bodies[i], bounds[i], bodies[j], bounds[j]);
						events.Add(() =>
						{
							Engine.SendTo(a.gameObject, "OnCollisionEnter", new Collision { collider = b, relativeVelocity = rel });
							Engine.SendTo(b.gameObject, "OnCollisionEnter", new Collision { collider = a, relativeVelocity = -rel });
						});
					}
				}
			// Only pairs with a trigger get an exit message; this stub never sends
			// OnCollisionExit, nor any Stay message, both of which Unity sends.
			foreach (var gone in touching.Where(k => !now.Contains(k)).ToList())
				if (gone.Item1.isTrigger || gone.Item2.isTrigger)
					events.Add(() =>
					{
						if (gone.Item1.gameObject) Engine.SendTo(gone.Item1.gameObject, "OnTriggerExit", gone.Item2);
						if (gone.Item2.gameObject) Engine.SendTo(gone.Item2.gameObject, "OnTriggerExit", gone.Item1);
					});
			touching = now;
			foreach (var e in events) e();
		}

		/// <summary>Pushes a moving body out of what it hit along the shallower axis and bounces it back.</summary>
		static void Resolve(Rigidbody ra, Bounds a, Rigidbody rb, Bounds b)
		{
			Rigidbody body = ra != null && !ra.isKinematic ? ra : rb;
			if (body == null || body.isKinematic) return;
			Bounds mine = body == ra ? a : b, other = body == ra ? b : a;
			float dx = Math.Min(mine.max.x - other.min.x, other.max.x - mine.min.x);
			float dy = Math.Min(mine.max.y - other.min.y, other.max.y - mine.min.y);
			if (dx < dy)
			{
				float sign = mine.center.x < other.center.x ? -1 : 1;
				body.transform.position += new Vector3(sign * dx, 0, 0);
				if (body.velocity.x * sign < 0) body.velocity.x = -body.velocity.x * body.bounciness;
			}
			else
			{
				float sign = mine.center.y < other.center.y ? -1 : 1;
				body.transform.position += new Vector3(0, sign * dy, 0);
				if (body.velocity.y * sign < 0) body.velocity.y = -body.velocity.y * body.bounciness;
			}
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.MaxValue;
			foreach (var c in Engine.SceneObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled))
			{
				Bounds b = c.bounds;
				Vector3 o = ray.origin, d = ray.direction;
				float lo = 0, hi = float.MaxValue;
				bool hit = true;
				for (int k = 0; k < 3 && hit; k++)
				{
					float oc = k == 0 ? o.x : k == 1 ? o.y : o.z, dc = k == 0 ? d.x : k == 1 ? d.y : d.z;
					float mn = k == 0 ? b.min.x : k == 1 ? b.min.y : b.min.z, mx = k == 0 ? b.max.x : k == 1 ? b.max.y : b.max.z;
					if (k == 2) { mn -= 1000; mx += 1000; } // depth is not modelled: a ray along z meets what lies under it
					if (Math.Abs(dc) < 1e-6f) { hit = oc >= mn && oc <= mx; continue; }
					float t1 = (mn - oc) / dc, t2 = (mx - oc) / dc;
					lo = Math.Max(lo, Math.Min(t1, t2)); hi = Math.Min(hi, Math.Max(t1, t2));
					hit = lo <= hi;
				}
				// The nearest hit is the collider whose center is closest in z to the ray origin,
				// not the first one met along the ray as in Unity.
				float dist = Math.Abs(b.center.z - o.z);
				if (hit && dist < best) { best = dist; hitInfo = new RaycastHit { collider = c, point = o + d * lo, distance = lo }; }
			}
			return best < float.MaxValue;
		}
	}
}
