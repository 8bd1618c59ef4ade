// Stand-in for Unity's built-in components (UnityEngine), not Unity itself: plain physics with box and
// sphere bounds, cameras with their matrices and screen conversions, renderers, materials, textures and
// audio sources. Only what the game's scripts and the example call.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public float mass = 1;
		internal Vector3 force;

		public void AddForce(Vector3 f) { force += f; }
	}

	public abstract class Collider : Component
	{
		internal abstract Vector3 size { get; }
		public Bounds bounds => new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale));
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 boxSize = Vector3.one;
		internal override Vector3 size => boxSize;
	}

	public sealed class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override Vector3 size => Vector3.one * (2 * radius);
	}

	public class Collision
	{
		public readonly Collider collider;
		public Collision(Collider other) { collider = other; }
		public GameObject gameObject => collider.gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Transform transform => collider.transform;
	}

	public struct LayerMask
	{
		public int value;
		public static implicit operator int(LayerMask m) => m.value;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);

		/// <summary>The nearest collider, of the layers in the mask, whose bounds the ray enters within the
		/// distance.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance, int layerMask)
		{
			hit = default;
			float best = distance;
			foreach (Collider c in Player.Running<Collider>())
				if ((layerMask & 1 << c.gameObject.layer) != 0 && c.bounds.IntersectRay(ray, out float d) && d <= best)
				{
					best = d;
					hit = new RaycastHit { collider = c };
				}
			return hit.collider != null;
		}

		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		/// <summary>One step: gravity and forces change the velocities, bodies move, and each pair of
		/// colliders that begins to overlap, one of them with a body, is told OnCollisionEnter.</summary>
		internal static void Step(float dt)
		{
			foreach (Rigidbody rb in Player.Running<Rigidbody>())
			{
				if (rb.useGravity) rb.velocity += gravity * dt;
				rb.velocity += rb.force / rb.mass * dt;
				rb.force = Vector3.zero;
				rb.transform.position += rb.velocity * dt;
			}
			List<Collider> colliders = Player.Running<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.rigidbody || b.rigidbody) && a.bounds.Intersects(b.bounds))
					{
						now.Add((a, b));
						if (touching.Contains((a, b))) continue;
						Player.Tell(a.gameObject, "OnCollisionEnter", new Collision(b));
						Player.Tell(b.gameObject, "OnCollisionEnter", new Collision(a));
					}
				}
			touching = now;
		}
	}

	public sealed class Camera : Behaviour
	{
		public float fieldOfView = 60, nearClipPlane = 0.3f, farClipPlane = 1000, orthographicSize = 5;
		public bool orthographic;
		bool projectionSet;
		Matrix4x4 projection;

		/// <summary>The enabled camera of an active object tagged MainCamera.</summary>
		public static Camera main =>
			Player.Running<Camera>().Find(c => c.gameObject.CompareTag("MainCamera"));

		public int pixelWidth => Screen.width;
		public int pixelHeight => Screen.height;
		public float aspect => (float)pixelWidth / pixelHeight;

		/// <summary>Made from the camera's settings until a script sets one, which is then kept.</summary>
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (projectionSet) return projection;
				if (!orthographic) return Matrix4x4.Perspective(fieldOfView, aspect, nearClipPlane, farClipPlane);
				float h = orthographicSize, w = h * aspect;
				return Matrix4x4.Ortho(-w, w, -h, h, nearClipPlane, farClipPlane);
			}
			set { projection = value; projectionSet = true; }
		}

		/// <summary>Camera space looks down -z, so z is flipped from the transform's.</summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 flip = Matrix4x4.identity;
				flip[2, 2] = -1;
				return flip * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
			}
		}

		/// <summary>A screen point in pixels, from the bottom left, and a distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Matrix4x4 clipToCamera = projectionMatrix.inverse;
			float nx = 2 * p.x / pixelWidth - 1, ny = 2 * p.y / pixelHeight - 1;
			Vector3 near = clipToCamera.MultiplyPoint(new Vector3(nx, ny, -1));
			Vector3 far = clipToCamera.MultiplyPoint(new Vector3(nx, ny, 1));
			Vector3 at = near + (far - near) * ((-p.z - near.z) / (far.z - near.z));
			return worldToCameraMatrix.inverse.MultiplyPoint(at);
		}

		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 from = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(from, ScreenToWorldPoint(new Vector3(p.x, p.y, farClipPlane)) - from);
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		Material material_ = new Material();
		Renderer owner;

		/// <summary>As in Unity, each renderer gets its own copy of the material on first use, so a clone
		/// of a prefab does not change the others.</summary>
		public Material material
		{
			get
			{
				if (owner != this) material_ = new Material { name = material_.name, mainTexture = material_.mainTexture };
				owner = this;
				return material_;
			}
		}
	}

	public sealed class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
	}
}
