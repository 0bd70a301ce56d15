// Stand-in for the Unity engine's orthographic Camera, Screen, Physics.Raycast, Ray, RaycastHit and
// Collider: each Collider is the plane z = its position's z. Nothing is drawn.
namespace UnityEngine {
	public class Camera : Component {
		public float orthographicSize = 5;
		public Color backgroundColor;

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float aspect = (float)Screen.width / Screen.height;
			Vector3 offset = new Vector3((p.x / Screen.width * 2 - 1) * orthographicSize * aspect,
				(p.y / Screen.height * 2 - 1) * orthographicSize, p.z);
			return transform.position + offset;
		}

		public Ray ScreenPointToRay(Vector3 p) {
			// Always along +z here; Unity takes the camera's facing.
			return new Ray(ScreenToWorldPoint(p), Vector3.forward);
		}
	}

	public static class Screen {
		public static int width = 720;
		/// <summary>
		/// Fixed here; in Unity these are read-only and give the window's size.
		/// </summary>
		public static int height = 1280;
	}

	public class Collider : Component {
	}

	public struct Ray {
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
	}

	public static class Physics {
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask) {
			hit = new RaycastHit();
			float nearest = maxDistance;
			bool found = false;
			foreach (Collider c in Engine.all<Collider>()) {
				float t = (c.transform.position.z - ray.origin.z) / ray.direction.z;
				if (c.gameObject.activeInHierarchy && (layerMask & (1 << c.gameObject.layer)) != 0 && t >= 0 && t <= nearest) {
					nearest = t;
					hit.point = ray.origin + ray.direction * t;
					found = true;
				}
			}
			return found;
		}
	}
}
