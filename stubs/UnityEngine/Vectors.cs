// Stand-in for the Unity engine (not the engine): the vectors that src/ uses.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        // Moves at most maxDistanceDelta toward target, landing on it exactly when that is enough.
        public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
        {
            float dx = target.x - current.x;
            float dy = target.y - current.y;
            float distance = MathF.Sqrt(dx * dx + dy * dy);
            if (distance <= maxDistanceDelta || distance == 0f)
            {
                return target;
            }
            return new Vector2(current.x + dx / distance * maxDistanceDelta, current.y + dy / distance * maxDistanceDelta);
        }

        public static implicit operator Vector2(Vector3 vector)
        {
            return new Vector2(vector.x, vector.y);
        }

        public static implicit operator Vector3(Vector2 vector)
        {
            return new Vector3(vector.x, vector.y, 0f);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Compares each coordinate exactly in this stub; Unity's == also treats vectors closer
        /// than about 1e-5 as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.x == b.x && a.y == b.y && a.z == b.z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 vector && this == vector;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, z);
        }

        public override string ToString()
        {
            return FormattableString.Invariant($"({x}, {y}, {z})");
        }
    }
}
