// Stand-in for the Unity engine (not Unity's code): value types and math that the scripts use.
namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		/// <summary>
		/// Any index other than 0 or 1 reads and writes z, unlike Unity, which throws for an index
		/// outside 0 to 2.
		/// </summary>
		public float this[int i] {
			get => i == 0 ? x : i == 1 ? y : z;
			set { if (i == 0) x = value; else if (i == 1) y = value; else z = value; }
		}
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);
	}

	public static class Mathf {
		public static float Sqrt(float f) => (float)System.Math.Sqrt(f);

		// A critically damped spring pulls current toward target over Time.deltaTime; velocity carries over between calls.
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime) {
			float omega = 2f / smoothTime, dt = Time.deltaTime, decay = (float)System.Math.Exp(-omega * dt);
			float offset = current - target, slope = currentVelocity + omega * offset;
			currentVelocity = (currentVelocity - omega * slope * dt) * decay;
			return target + (offset + slope * dt) * decay;
		}
	}

	public static class Random {
		static System.Random source = new System.Random();
		public static int Range(int min, int max) => source.Next(min, max);
		public static void InitState(int seed) => source = new System.Random(seed);
	}
}
