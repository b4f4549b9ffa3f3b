// Stand-in for the game engine's Quaternion (the engine is not rebuilt here): rotations in the
// engine's convention, Euler angles in degrees applied z, then x, then y.
using System;

namespace UnityEngine
{
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity
		{
			get { return new Quaternion(0f, 0f, 0f, 1f); }
		}

		public static Quaternion Euler(float x, float y, float z)
		{
			double rad = Math.PI / 360.0;
			Quaternion qx = new Quaternion((float)Math.Sin(x * rad), 0f, 0f, (float)Math.Cos(x * rad));
			Quaternion qy = new Quaternion(0f, (float)Math.Sin(y * rad), 0f, (float)Math.Cos(y * rad));
			Quaternion qz = new Quaternion(0f, 0f, (float)Math.Sin(z * rad), (float)Math.Cos(z * rad));
			return qy * qx * qz;
		}

		/// <summary>
		/// Read-only in this stub, unlike Unity's eulerAngles, which can also be set to rebuild the
		/// rotation from angles in degrees.
		/// </summary>
		public Vector3 eulerAngles
		{
			get
			{
				float r12 = 2f * (y * z - w * x);
				double ex, ey, ez;
				if (Math.Abs(r12) < 0.99999f)
				{
					ex = Math.Asin(-r12);
					ey = Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
					ez = Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				}
				else
				{
					ex = r12 < 0f ? Math.PI / 2.0 : -Math.PI / 2.0;
					ey = Math.Atan2(-2f * (x * z - w * y), 1f - 2f * (y * y + z * z));
					ez = 0.0;
				}
				return new Vector3(Grados(ex), Grados(ey), Grados(ez));
			}
		}

		static float Grados(double radianes)
		{
			float grados = (float)(radianes * 180.0 / Math.PI) % 360f;
			return grados < 0f ? grados + 360f : grados;
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2f * (q.y * v.z - q.z * v.y);
			float ty = 2f * (q.z * v.x - q.x * v.z);
			float tz = 2f * (q.x * v.y - q.y * v.x);
			return new Vector3(
				v.x + q.w * tx + (q.y * tz - q.z * ty),
				v.y + q.w * ty + (q.z * tx - q.x * tz),
				v.z + q.w * tz + (q.x * ty - q.y * tx));
		}

		/// <summary>Rotation whose forward (+z) looks along forward with y up; a zero vector gives the identity.</summary>
		public static Quaternion LookRotation(Vector3 forward)
		{
			float largo = forward.magnitude;
			if (largo < 1e-6f)
			{
				return identity;
			}
			Vector3 f = forward * (1f / largo);
			// right = up x forward, up' = forward x right
			Vector3 r = new Vector3(f.z, 0f, -f.x);
			float largoR = r.magnitude;
			r = largoR < 1e-6f ? new Vector3(1f, 0f, 0f) : r * (1f / largoR);
			Vector3 u = new Vector3(f.y * r.z - f.z * r.y, f.z * r.x - f.x * r.z, f.x * r.y - f.y * r.x);
			float traza = r.x + u.y + f.z;
			if (traza > 0f)
			{
				float s = (float)Math.Sqrt(traza + 1f) * 2f;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4f);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1f + r.x - u.y - f.z) * 2f;
				return new Quaternion(s / 4f, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1f + u.y - r.x - f.z) * 2f;
				return new Quaternion((u.x + r.y) / s, s / 4f, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float s2 = (float)Math.Sqrt(1f + f.z - r.x - u.y) * 2f;
			return new Quaternion((f.x + r.z) / s2, (f.y + u.z) / s2, s2 / 4f, (r.y - u.x) / s2);
		}

		/// <summary>Spherical interpolation from a to b, t clamped to 0..1.</summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Max(0f, Math.Min(1f, t));
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0f)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				dot = -dot;
			}
			float wa = 1f - t;
			float wb = t;
			if (dot < 0.9995f)
			{
				double angulo = Math.Acos(dot);
				double seno = Math.Sin(angulo);
				wa = (float)(Math.Sin((1f - t) * angulo) / seno);
				wb = (float)(Math.Sin(t * angulo) / seno);
			}
			Quaternion q = new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}
}
