// Stand-in for the Unity engine: the camera and the physics. Colliders are boxes centred on their
// object; contacts are not found from geometry but reported by the input script.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public float orthographicSize = 5;

		public static Camera main
		{
			get
			{
				foreach (var o in GameObject.FindGameObjectsWithTag("MainCamera"))
				{
					var camera = o.GetComponent<Camera>();
					if (camera != null && camera.enabled)
						return camera;
				}
				return null;
			}
		}

		public Rect pixelRect { get { return new Rect(0, 0, Screen.width, Screen.height); } }

		// Orthographic: the screen spans orthographicSize above and below the camera's position.
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var centre = transform.position;
			float height = orthographicSize, width = height * Screen.width / Screen.height;
			return new Vector3(centre.x + (position.x / Screen.width * 2 - 1) * width,
				centre.y + (position.y / Screen.height * 2 - 1) * height, centre.z + position.z);
		}
	}

	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Contains(Vector3 point)
		{
			return Physics2D.InBox(transform.position, size.x, size.y, point);
		}
	}

	public class CharacterController : Collider
	{
		public void Move(Vector3 motion)
		{
			transform.position += motion;
		}
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2(1, 1);

		internal bool Contains(Vector3 point)
		{
			return Physics2D.InBox(transform.position, size.x, size.y, point);
		}
	}

	// The loop moves the object by velocity each frame.
	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collision2D
	{
	}

	public static class Physics2D
	{
		public static Collider2D OverlapPoint(Vector2 point)
		{
			foreach (var o in PlayerLoop.scene)
			{
				var collider = o.active ? o.GetComponent<Collider2D>() : null;
				if (collider != null && collider.Contains(new Vector3(point.x, point.y)))
					return collider;
			}
			return null;
		}

		internal static bool InBox(Vector3 centre, float width, float height, Vector3 point)
		{
			return Math.Abs(point.x - centre.x) <= width / 2 && Math.Abs(point.y - centre.y) <= height / 2;
		}
	}
}
