// Stand-in for the Unity engine: vectors, rotations, colours and the bounds of a renderer. Only the
// members and operators that src/ and the other stand-ins use.
using System;

namespace UnityEngine {

public struct Vector2 {
	public float x, y;

	public Vector2 (float x, float y) {
		this.x = x;
		this.y = y;
	}

	public static implicit operator Vector3 (Vector2 v) {
		return new Vector3 (v.x, v.y, 0);
	}
}

public struct Vector3 {
	public float x, y, z;

	public Vector3 (float x, float y, float z) {
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public static Vector3 operator + (Vector3 a, Vector3 b) {
		return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator - (Vector3 a, Vector3 b) {
		return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public static Vector3 operator * (Vector3 v, float d) {
		return new Vector3 (v.x * d, v.y * d, v.z * d);
	}

	public static float Distance (Vector3 a, Vector3 b) {
		Vector3 d = a - b;
		return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
	}

	public static implicit operator Vector4 (Vector3 v) {
		return new Vector4 (v.x, v.y, v.z, 0);
	}

	public override string ToString () {
		return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
	}
}

public struct Vector4 {
	public float x, y, z, w;

	public Vector4 (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static implicit operator Vector3 (Vector4 v) {
		return new Vector3 (v.x, v.y, v.z);
	}
}

/// <summary>
/// Euler angles in degrees, applied z, then x, then y, as in the engine.
/// </summary>
public struct Quaternion {
	const float Degrees = (float)(180 / Math.PI);
	public float x, y, z, w;

	public Quaternion (float x, float y, float z, float w) {
		this.x = x;
		this.y = y;
		this.z = z;
		this.w = w;
	}

	public static Quaternion identity {
		get { return new Quaternion (0, 0, 0, 1); }
	}

	public static Quaternion operator * (Quaternion a, Quaternion b) {
		return new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
	}

	public static Vector3 operator * (Quaternion q, Vector3 v) {
		Vector3 u = new Vector3 (q.x, q.y, q.z);
		Vector3 t = Cross (u, v) * 2;
		return v + t * q.w + Cross (u, t);
	}

	static Vector3 Cross (Vector3 a, Vector3 b) {
		return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public static Quaternion Euler (float x, float y, float z) {
		return Axis (0, 1, 0, y) * Axis (1, 0, 0, x) * Axis (0, 0, 1, z);
	}

	static Quaternion Axis (float x, float y, float z, float angle) {
		float half = angle / Degrees / 2, s = (float)Math.Sin (half);
		return new Quaternion (x * s, y * s, z * s, (float)Math.Cos (half));
	}

	public Vector3 eulerAngles {
		get {
			float pitch = (float)Math.Asin (Mathf.Clamp (2 * (w * x - y * z), -1, 1));
			float yaw = (float)Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
			float roll = (float)Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
			return new Vector3 (Wrap (pitch * Degrees), Wrap (yaw * Degrees), Wrap (roll * Degrees));
		}
	}

	static float Wrap (float angle) {
		angle %= 360;
		return angle < 0 ? angle + 360 : angle;
	}

	/// <summary>
	/// Faces along forward with the world's up kept up.
	/// </summary>
	public static Quaternion LookRotation (Vector3 forward) {
		// A zero forward divides by zero here and gives NaN angles; Unity returns identity
		// instead.
		float length = Vector3.Distance (forward, new Vector3 (0, 0, 0));
		return Euler ((float)-Math.Asin (forward.y / length) * Degrees, (float)Math.Atan2 (forward.x, forward.z) * Degrees, 0);
	}

	public static Quaternion Slerp (Quaternion a, Quaternion b, float t) {
		t = Mathf.Clamp (t, 0, 1);
		float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
		if (dot < 0) {
			b = new Quaternion (-b.x, -b.y, -b.z, -b.w);
			dot = -dot;
		}
		float wa = 1 - t, wb = t;
		if (dot < 0.9995f) {
			double angle = Math.Acos (dot);
			wa = (float)(Math.Sin (wa * angle) / Math.Sin (angle));
			wb = (float)(Math.Sin (wb * angle) / Math.Sin (angle));
		}
		Quaternion q = new Quaternion (a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
		float norm = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
		return new Quaternion (q.x / norm, q.y / norm, q.z / norm, q.w / norm);
	}
}

public static class Mathf {
	public static float Clamp (float value, float min, float max) {
		return value < min ? min : value > max ? max : value;
	}
}

public struct Color {
	public float r, g, b, a;

	public Color (float r, float g, float b, float a) {
		this.r = r;
		this.g = g;
		this.b = b;
		this.a = a;
	}
}

/// <summary>
/// Here min and max are plain fields that callers set directly, unlike Unity's Bounds, whose min
/// and max are worked out from center and extents.
/// </summary>
public struct Bounds {
	public Vector3 min, max;
}
}
