// Stand-in for the Unity engine: 3D vector maths.
using System;

namespace UnityEngine
{
	/// <summary>
	/// ToString is not overridden, so a vector prints as its type name here, whereas Unity prints
	/// its components in parentheses.
	/// </summary>
	public struct Vector3 : IEquatable<Vector3>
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

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);

		public float sqrMagnitude => this.x * this.x + this.y * this.y + this.z * this.z;

		public float magnitude => (float)Math.Sqrt(this.sqrMagnitude);

		public Vector3 normalized
		{
			get
			{
				float m = this.magnitude;
				return m > 1e-5f ? this / m : zero;
			}
		}

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		/// <summary>
		/// Only a vector times a number is declared here; Unity also accepts the number first and
		/// has unary minus.
		/// </summary>
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		// Approximate equality, as Unity does.
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public bool Equals(Vector3 other) => this.x == other.x && this.y == other.y && this.z == other.z;
		public override bool Equals(object obj) => obj is Vector3 v && this.Equals(v);
		public override int GetHashCode() => HashCode.Combine(this.x, this.y, this.z);
	}
}
