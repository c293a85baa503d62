// Stands in for the Unity engine: the value types the scripts compute with.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 back => new Vector3(0, 0, -1);

        // t is clamped to 0..1.
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return a + (b - a) * Math.Clamp(t, 0f, 1f);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        /// <summary>
        /// Only vector times float is defined here; Unity also accepts float times vector.
        /// </summary>
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
        }
    }

    // Kept as the Euler angles it was made from, in degrees.
    public struct Quaternion
    {
        /// <summary>
        /// A default Quaternion here has zero angles and turns nothing, unlike Unity, whose default
        /// has all four parts zero and is not the identity.
        /// </summary>
        public Vector3 eulerAngles { get; private set; }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { eulerAngles = new Vector3(x, y, z) };
        }

        // Turns v about z, then x, then y, as Unity orders Euler angles.
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 a = q.eulerAngles * (float)(Math.PI / 180);
            v = new Vector3(v.x * MathF.Cos(a.z) - v.y * MathF.Sin(a.z), v.x * MathF.Sin(a.z) + v.y * MathF.Cos(a.z), v.z);
            v = new Vector3(v.x, v.y * MathF.Cos(a.x) - v.z * MathF.Sin(a.x), v.y * MathF.Sin(a.x) + v.z * MathF.Cos(a.x));
            return new Vector3(v.x * MathF.Cos(a.y) + v.z * MathF.Sin(a.y), v.y, v.z * MathF.Cos(a.y) - v.x * MathF.Sin(a.y));
        }

        public override string ToString()
        {
            return "Euler" + eulerAngles;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b) : this(r, g, b, 1f)
        {
        }

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color clear => new Color(0, 0, 0, 0);
        public static Color white => new Color(1, 1, 1, 1);

        public static Color operator +(Color p, Color q) => new Color(p.r + q.r, p.g + q.g, p.b + q.b, p.a + q.a);
        public static Color operator -(Color p, Color q) => new Color(p.r - q.r, p.g - q.g, p.b - q.b, p.a - q.a);
        public static Color operator *(Color p, float d) => new Color(p.r * d, p.g * d, p.b * d, p.a * d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
        }
    }
}
