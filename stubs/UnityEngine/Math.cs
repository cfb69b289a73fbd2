// Stand-in for the Unity engine (UnityEngine): the vectors, rotations, colours and small maths that the scripts call.
using System;
using System.Globalization;

namespace UnityEngine {

  public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static readonly Vector3 zero = new Vector3(0, 0, 0), up = new Vector3(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public float magnitude => (float)Math.Sqrt(Dot(this, this));
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Mathf.Clamp(t, 0, 1);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
  }

  public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static readonly Vector2 zero = new Vector2(0, 0);
    public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
  }

  public struct Quaternion {
    public float x, y, z, w;
    public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
    public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
      a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
      a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
      a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
      a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Vector3 operator *(Quaternion q, Vector3 v) {
      var u = new Vector3(q.x, q.y, q.z);
      var cross = new Vector3(u.y * v.z - u.z * v.y, u.z * v.x - u.x * v.z, u.x * v.y - u.y * v.x);
      return u * (2 * Vector3.Dot(u, v)) + v * (q.w * q.w - Vector3.Dot(u, u)) + cross * (2 * q.w);
    }

    public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

    static Quaternion Turn(float degrees, float ax, float ay, float az) {
      double half = degrees * Mathf.Deg2Rad / 2;
      float s = (float)Math.Sin(half);
      return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
    }

    // As in Unity: z first, then x, then y.
    public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);
    public static Quaternion Euler(Vector3 angles) => Euler(angles.x, angles.y, angles.z);

    public Vector3 eulerAngles => new Vector3(
      Degrees(Math.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1))),
      Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
      Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

    static float Degrees(double radians) => (float)((radians * Mathf.Rad2Deg % 360 + 360) % 360);

    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) {
      t = Mathf.Clamp(t, 0, 1);
      float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w, sign = dot < 0 ? -1 : 1, wa = 1 - t, wb = t;
      if (dot * sign < 0.9999f) {
        double angle = Math.Acos(dot * sign);
        wa = (float)(Math.Sin((1 - t) * angle) / Math.Sin(angle));
        wb = (float)(Math.Sin(t * angle) / Math.Sin(angle));
      }
      wb *= sign;
      var q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
      float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
      return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
    }
  }

  public struct Color {
    public float r, g, b, a;
    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    public static readonly Color green = new Color(0, 1, 0, 1);
    public static Color Lerp(Color from, Color to, float t) {
      t = Mathf.Clamp(t, 0, 1);
      return new Color(from.r + (to.r - from.r) * t, from.g + (to.g - from.g) * t, from.b + (to.b - from.b) * t, from.a + (to.a - from.a) * t);
    }
    /// <summary>
    /// This compares floats exactly, whereas Unity's Color == treats nearly equal colours as equal.
    /// </summary>
    public static bool operator ==(Color p, Color q) => p.r == q.r && p.g == q.g && p.b == q.b && p.a == q.a;
    public static bool operator !=(Color p, Color q) => !(p == q);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
  }

  public struct Rect {
    public float x, y, width, height;
    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
  }

  public struct Ray {
    public Vector3 origin, direction;
    public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction * (1 / direction.magnitude); }
  }

  public struct RaycastHit {
    public Collider collider;
  }

  public static class Mathf {
    public const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);
    public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
  }

  public static class Random {
    static readonly System.Random numbers = new System.Random();
    public static int Range(int min, int max) => numbers.Next(min, max);
    /// <summary>
    /// NextDouble is always below 1, so max itself never comes back here, while Unity's float Range
    /// can return max.
    /// </summary>
    public static float Range(float min, float max) => min + (float)numbers.NextDouble() * (max - min);
  }
}
