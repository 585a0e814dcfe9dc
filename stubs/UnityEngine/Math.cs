// A plain stand-in for the Unity engine: vectors, rotations and rects; System.Numerics does the arithmetic.
namespace UnityEngine
{
    /// <summary>
    /// Equality here is exact per component, unlike Unity's Vector3 ==, which treats vectors within
    /// about 1e-5 as equal.
    /// </summary>
    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 down => new Vector3(0, -1, 0);

        public static Vector3 forward => new Vector3(0, 0, 1);

        public float magnitude => ((System.Numerics.Vector3) this).Length();

        public static Vector3 operator *(Vector3 a, float d)
        {
            return (System.Numerics.Vector3) a * d;
        }

        public static implicit operator System.Numerics.Vector3(Vector3 v)
        {
            return new System.Numerics.Vector3(v.x, v.y, v.z);
        }

        public static implicit operator Vector3(System.Numerics.Vector3 v)
        {
            return new Vector3(v.X, v.Y, v.Z);
        }

        public override string ToString()
        {
            return $"({x:0.00}, {y:0.00}, {z:0.00})";
        }
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        // Turns +z onto forward and +y towards upwards.
        public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
        {
            return System.Numerics.Quaternion.CreateFromRotationMatrix(
                System.Numerics.Matrix4x4.CreateWorld(System.Numerics.Vector3.Zero, -(System.Numerics.Vector3) forward, upwards));
        }

        public static implicit operator System.Numerics.Quaternion(Quaternion q)
        {
            return new System.Numerics.Quaternion(q.x, q.y, q.z, q.w);
        }

        public static implicit operator Quaternion(System.Numerics.Quaternion q)
        {
            return new Quaternion(q.X, q.Y, q.Z, q.W);
        }

        public override string ToString()
        {
            return $"({x:0.00}, {y:0.00}, {z:0.00}, {w:0.00})";
        }
    }

    public record struct Rect(float x, float y, float width, float height);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color red => new Color(1, 0, 0, 1);

        public static Color white => new Color(1, 1, 1, 1);
    }
}
