/*
 * A double-precision 2D value used both as a position and as an offset. Arithmetic operators build
 * new values, Min and Max combine two values axis by axis, and equality compares both coordinates
 * exactly.
 */
using System;
using System.Drawing;

namespace RenvoZa.Drawing {
	/// <summary>
	/// 倍精度の座標（座標にも長さにも使う）
	/// </summary>
	[Serializable]
	public struct PointD : IPointD {
		public PointD(double x, double y) {
			this.x = x;
			this.y = y;
		}

		public PointD(IPointD point) : this(point.X, point.Y) { }

		public static readonly PointD Zero = new PointD(0, 0);
		public static readonly PointD Empty = new PointD(0, 0);

		public double X {
			get { return x; }
		}

		public double Y {
			get { return y; }
		}

		/// <summary>
		/// 原点からの長さ
		/// </summary>
		public double Magnitude {
			// Euclidean length from the origin; for (3,4) this is 5.
			get { return Math.Sqrt(x * x + y * y); }
		}

		/// <summary>
		/// Min and Max work per axis, so together they give the lower and upper corners of the box
		/// spanning two points: for (1,5) and (4,2) they return (1,2) and (4,5).
		/// </summary>
		public static PointD Min(PointD a, PointD b) {
			return new PointD(Math.Min(a.x, b.x), Math.Min(a.y, b.y));
		}

		public static PointD Max(PointD a, PointD b) {
			return new PointD(Math.Max(a.x, b.x), Math.Max(a.y, b.y));
		}

		public static PointD Abs(PointD p) {
			return new PointD(Math.Abs(p.x), Math.Abs(p.y));
		}

		public static PointD Middle(IPointD a, IPointD b) {
			return new PointD((a.X + b.X) / 2, (a.Y + b.Y) / 2);
		}

		public static PointD operator +(PointD a, PointD b) {
			return new PointD(a.x + b.x, a.y + b.y);
		}

		public static PointD operator -(PointD a, PointD b) {
			return new PointD(a.x - b.x, a.y - b.y);
		}

		public static PointD operator +(PointD a, SizeD b) {
			return new PointD(a.x + b.Width, a.y + b.Height);
		}

		public static PointD operator -(PointD a, SizeD b) {
			return new PointD(a.x - b.Width, a.y - b.Height);
		}

		/// <summary>
		/// This is an exact comparison of doubles, so values that differ only by rounding are
		/// unequal, and a NaN coordinate makes a point unequal even to itself.
		/// </summary>
		public static bool operator ==(PointD a, PointD b) {
			return a.x == b.x && a.y == b.y;
		}

		public static bool operator !=(PointD a, PointD b) {
			return !(a == b);
		}

		/// <summary>
		/// Narrowing to float can lose precision for large or finely detailed coordinates.
		/// </summary>
		public static explicit operator PointF(PointD p) {
			return new PointF((float)p.x, (float)p.y);
		}

		public override bool Equals(object obj) {
			return obj is PointD && this == (PointD)obj;
		}

		/// <summary>
		/// Equal points give equal hashes; XOR also maps (a,b) and (b,a) to one hash.
		/// </summary>
		public override int GetHashCode() {
			return x.GetHashCode() ^ y.GetHashCode();
		}

		public override string ToString() {
			return "{X=" + x + ",Y=" + y + "}";
		}

		private double x;
		private double y;
	}
}
