// Stand-in for the Unity engine's cameras, renderers, GUI textures, sound, physics and collisions
// (Unity can't run here): plain geometry on axis-aligned boxes, a camera looking along +z.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;
		public float fieldOfView = 60;

		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }

		float unitsPerPixel { get { return orthographicSize / (Screen.height / 2f); } }

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 origin = transform.position + new Vector3(p.x - Screen.width / 2f, p.y - Screen.height / 2f, 0) * unitsPerPixel;
			return new Ray(origin, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 offset = (p - transform.position) * (1 / unitsPerPixel);
			return new Vector3(Screen.width / 2f + offset.x, Screen.height / 2f + offset.y, p.z - transform.position.z);
		}
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class AudioSource : Behaviour { }

	/// <summary>A screen-space picture: its transform's position is a fraction of the screen, offset by pixelInset.</summary>
	public class GUITexture : Behaviour
	{
		public Rect pixelInset;

		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class Collider : Component { }

	public class BoxCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;
		internal HashSet<Collider> touching = new HashSet<Collider>();
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		static IEnumerable<BoxCollider> Boxes()
		{
			return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<BoxCollider>()).Where(c => c != null).ToList();
		}

		/// <summary>The nearest box the ray meets within distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (BoxCollider box in Boxes())
			{
				float near = 0, far = distance;
				for (int i = 0; i < 3; i++)
				{
					float o = ray.origin[i], d = ray.direction[i], half = Math.Abs(box.transform.localScale[i]) / 2, c = box.transform.position[i];
					if (d == 0)
					{
						if (o < c - half || o > c + half) near = float.MaxValue;
						continue;
					}
					float t1 = (c - half - o) / d, t2 = (c + half - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hit.distance) hit = new RaycastHit { collider = box, distance = near };
			}
			return hit.collider != null;
		}

		static bool Overlap(Transform a, Transform b)
		{
			for (int i = 0; i < 3; i++)
				if (Math.Abs(a.position[i] - b.position[i]) > (Math.Abs(a.localScale[i]) + Math.Abs(b.localScale[i])) / 2) return false;
			return true;
		}

		/// <summary>Moves each non-kinematic body by its velocity, under gravity, and reports the boxes it starts to touch.</summary>
		internal static void Step()
		{
			foreach (Rigidbody body in Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic).ToList())
			{
				if (body.useGravity) body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
				foreach (BoxCollider box in Boxes())
				{
					if (box.gameObject == body.gameObject) continue;
					if (!Overlap(body.transform, box.transform)) body.touching.Remove(box);
					else if (body.touching.Add(box))
					{
						Collide(body.gameObject, box.gameObject);
						Collide(box.gameObject, body.gameObject);
					}
				}
			}
		}

		static void Collide(GameObject target, GameObject other)
		{
			foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToList())
				Engine.Send(b, "OnCollisionEnter", new Collision { gameObject = other });
		}
	}
}
