// Stand-in for the Unity engine (not Unity's code): colliders as boxes (position and localScale, rotation left out),
// the raycast, the character controller, the rigidbody and the orthographic camera.
using System;
using System.Linq;

namespace UnityEngine {
	public class Collider : Component {
		public bool enabled = true, isTrigger;

		// Whether this box overlaps other's box when other stands at position.
		internal bool Overlaps(Vector3 position, Collider other) {
			for (int i = 0; i < 3; i++)
				if (Math.Abs(transform.position[i] - position[i]) * 2 >= Math.Abs(transform.localScale[i]) + Math.Abs(other.transform.localScale[i])) return false;
			return true;
		}
	}

	public class BoxCollider : Collider { }

	public class CharacterController : Collider {
		public bool isGrounded;

		// Moves axis by axis; an axis that would run into a solid collider is not moved, and one that it already stands in
		// (a piece built on it) does not hold it. Grounded when a downward move was stopped.
		public void Move(Vector3 motion) {
			isGrounded = false;
			var solid = Object.FindObjectsOfType<Collider>().Where(c => c != this && c.enabled && !c.isTrigger && !c.Overlaps(transform.position, this)).ToArray();
			for (int i = 0; i < 3; i++) {
				var position = transform.position;
				position[i] += motion[i];
				if (solid.Any(c => c.Overlaps(position, this)))
					isGrounded |= i == 1 && motion.y < 0;
				else
					transform.position = position;
			}
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		public float mass = 1;
		public void AddForce(float x, float y, float z) => velocity += new Vector3(x, y, z) * (Time.deltaTime / mass);
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Transform transform => collider.transform;
	}

	public static class Physics {
		// The nearest enabled collider along the ray, within maxDistance.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = maxDistance };
			foreach (var c in Object.FindObjectsOfType<Collider>().Where(c => c.enabled)) {
				float near = 0, far = hitInfo.distance;
				for (int i = 0; i < 3 && near <= far; i++) {
					float half = Math.Abs(c.transform.localScale[i]) / 2, low = c.transform.position[i] - half - origin[i], high = low + 2 * half;
					if (direction[i] == 0) {
						if (low > 0 || high < 0) near = float.PositiveInfinity;
						continue;
					}
					float t1 = low / direction[i], t2 = high / direction[i];
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far && near < hitInfo.distance) hitInfo = new RaycastHit { collider = c, distance = near };
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public int pixelWidth = 800, pixelHeight = 600;
		public float aspect => (float)pixelWidth / pixelHeight;

		public static Camera main => Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera");

		// Orthographic: straight ahead along +z from the screen point.
		public Ray ScreenPointToRay(Vector3 position) {
			var offset = new Vector3((position.x / pixelWidth - 0.5f) * aspect, position.y / pixelHeight - 0.5f, 0) * (2 * orthographicSize);
			return new Ray(transform.position + offset, new Vector3(0, 0, 1));
		}

		public Vector3 WorldToScreenPoint(Vector3 position) {
			var offset = (position - transform.position) / (2 * orthographicSize);
			return new Vector3((offset.x / aspect + 0.5f) * pixelWidth, (offset.y + 0.5f) * pixelHeight, position.z - transform.position.z);
		}
	}
}
