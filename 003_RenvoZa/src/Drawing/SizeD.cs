/*
 * Double-precision width and height with an X/Y alias, division by a scalar and exact value
 * equality. The two-point constructor takes absolute differences, so (3,5) and (1,9) give width 2
 * and height 4 whichever point comes first.
 */
using System;

namespace RenvoZa.Drawing {
	/// <summary>
	/// 倍精度のサイズ
	/// </summary>
	[Serializable]
	public struct SizeD : ISizeD {
		public SizeD(double width, double height) {
			this.width = width;
			this.height = height;
		}

		public SizeD(ISizeD size) : this(size.Width, size.Height) { }

		/// <summary>
		/// 2点を対角とする矩形のサイズ（常に正）
		/// </summary>
		public SizeD(IPointD p1, IPointD p2) : this(Math.Abs(p2.X - p1.X), Math.Abs(p2.Y - p1.Y)) { }

		public static readonly SizeD Zero = new SizeD(0, 0);
		public static readonly SizeD Empty = new SizeD(0, 0);

		public double Width {
			get { return width; }
		}

		public double Height {
			get { return height; }
		}

		/// <summary>
		/// X and Y return width and height, so a size can be read like a coordinate pair.
		/// </summary>
		public double X {
			get { return width; }
		}

		public double Y {
			get { return height; }
		}

		/// <summary>
		/// Each dimension is divided on its own; a divisor of zero gives infinities or NaN under
		/// double arithmetic rather than an exception.
		/// </summary>
		public static SizeD operator /(SizeD size, double divisor) {
			return new SizeD(size.width / divisor, size.height / divisor);
		}

		public static bool operator ==(SizeD a, SizeD b) {
			return a.width == b.width && a.height == b.height;
		}

		public static bool operator !=(SizeD a, SizeD b) {
			return !(a == b);
		}

		public override bool Equals(object obj) {
			return obj is SizeD && this == (SizeD)obj;
		}

		public override int GetHashCode() {
			return width.GetHashCode() ^ height.GetHashCode();
		}

		public override string ToString() {
			return "{Width=" + width + ",Height=" + height + "}";
		}

		private double width;
		private double height;
	}
}
