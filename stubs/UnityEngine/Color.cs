// Stand-in for the Unity engine: Color, RGBA with components from 0 to 1.
namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color black { get { return new Color(0, 0, 0, 1); } }
        public static Color white { get { return new Color(1, 1, 1, 1); } }
        public static Color red { get { return new Color(1, 0, 0, 1); } }
        public static Color green { get { return new Color(0, 1, 0, 1); } }
        public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

        public static Color operator +(Color x, Color y)
        {
            return new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);
        }

        public static Color operator -(Color x, Color y)
        {
            return new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
        }

        public static Color operator *(Color x, float d)
        {
            return new Color(x.r * d, x.g * d, x.b * d, x.a * d);
        }

        /// <summary>
        /// Compares each component exactly, unlike Unity, which compares the two colours as
        /// Vector4s and so also treats colours a tiny distance apart as equal.
        /// </summary>
        public static bool operator ==(Color x, Color y)
        {
            return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        }

        public static bool operator !=(Color x, Color y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            return other is Color && this == (Color)other;
        }

        public override int GetHashCode()
        {
            return System.HashCode.Combine(r, g, b, a);
        }
    }
}
