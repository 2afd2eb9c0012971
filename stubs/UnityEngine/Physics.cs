// Stand-in for UnityEngine's physics and camera: box/sphere colliders in world space, Physics.Raycast/RaycastAll
// with a layer mask, Rigidbody velocity (no gravity, no collisions), LayerMask, Camera rays and projections.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public Rigidbody attachedRigidbody { get { return GetComponent<Rigidbody>(); } }
		// distance along the ray to this collider, or -1
		internal virtual float Intersect(Ray ray) { return -1; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override float Intersect(Ray ray)
		{
			Vector3 o = transform.InverseTransformPoint(ray.origin);
			Vector3 d = transform.InverseTransformPoint(ray.origin + ray.direction) - o;
			Vector3 min = center - size / 2, max = center + size / 2;
			float tmin = 0, tmax = float.MaxValue;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { min.x, min.y, min.z }, maxs = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f) { if (os[i] < mins[i] || os[i] > maxs[i]) return -1; continue; }
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
				tmin = Math.Max(tmin, t1); tmax = Math.Min(tmax, t2);
				if (tmin > tmax) return -1;
			}
			// A ray starting inside the box hits at distance 0 here; Unity reports no hit for it.
			return tmin;
		}
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override float Intersect(Ray ray)
		{
			Vector3 s = transform.lossyScale;
			float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			Vector3 oc = ray.origin - transform.TransformPoint(center);
			float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - r * r, disc = b * b - c;
			if (disc < 0) return -1;
			float t = -b - (float)Math.Sqrt(disc);
			// From inside the sphere this gives the exit distance; Unity's raycast misses a
			// collider the ray starts in.
			if (t < 0) t = -b + (float)Math.Sqrt(disc);
			return t < 0 ? -1 : t;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public Vector3 normal;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
		public Rigidbody rigidbody { get { return collider == null ? null : collider.attachedRigidbody; } }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			RaycastHit[] all = RaycastAll(ray, distance, layerMask);
			hit = new RaycastHit();
			if (all.Length == 0) return false;
			Array.Sort(all, (a, b) => a.distance.CompareTo(b.distance));
			hit = all[0];
			return true;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				if (!go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				foreach (Component c in go.components)
				{
					Collider col = c as Collider;
					if (col == null || !col.enabled) continue;
					float t = col.Intersect(ray);
					if (t >= 0 && t <= distance)
						hits.Add(new RaycastHit { point = ray.GetPoint(t), distance = t, collider = col, normal = -ray.direction });
				}
			}
			return hits.ToArray();
		}
	}

	public struct LayerMask
	{
		/// <summary>
		/// Layer names are fixed here; Unity takes them from the project's layer settings.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "3d" };
		public int value;
		public static implicit operator int(LayerMask m) { return m.value; }
		public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
		public static int NameToLayer(string name) { return Array.IndexOf(names, name); }
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezePosition = 14,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float maxAngularVelocity = 7;
		public RigidbodyConstraints constraints;

		// moves each rigidbody by its velocity; frozen axes stay
		internal static void StepAll(float dt)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				Rigidbody rb = go.activeInHierarchy ? go.GetComponent<Rigidbody>() : null;
				if (rb == null || rb.isKinematic) continue;
				Vector3 v = rb.velocity;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionX) != 0) v.x = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionY) != 0) v.y = 0;
				if ((rb.constraints & RigidbodyConstraints.FreezePositionZ) != 0) v.z = 0;
				rb.transform.position += v * dt;
			}
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get
			{
				foreach (GameObject go in Engine.SceneObjects())
				{
					if (!go.activeInHierarchy || go.tag != "MainCamera") continue;
					Camera c = go.GetComponent<Camera>();
					if (c != null && c.enabled) return c;
				}
				return null;
			}
		}

		float TanHalf { get { return (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }
		float Aspect { get { return (float)Screen.width / Screen.height; } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			Vector3 local = new Vector3(nx * TanHalf * Aspect, ny * TanHalf, 1);
			return new Ray(transform.position, transform.rotation * local);
		}

		public Vector3 WorldToScreenPoint(Vector3 w)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (w - transform.position);
			if (Math.Abs(l.z) < 1e-6f) return new Vector3(0, 0, 0);
			float nx = l.x / (l.z * TanHalf * Aspect), ny = l.y / (l.z * TanHalf);
			return new Vector3((nx + 1) / 2 * Screen.width, (ny + 1) / 2 * Screen.height, l.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			float nx = p.x / Screen.width * 2 - 1, ny = p.y / Screen.height * 2 - 1;
			Vector3 local = new Vector3(nx * TanHalf * Aspect * p.z, ny * TanHalf * p.z, p.z);
			return transform.position + transform.rotation * local;
		}
	}
}
