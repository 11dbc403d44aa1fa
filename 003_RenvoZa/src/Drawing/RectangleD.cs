/*
 * A double-precision rectangle holding a corner location and a size; Left and Top read the
 * location, Width and Height read the size, and negative sizes are kept as given.
 */
using System;

namespace RenvoZa.Drawing {
	/// <summary>
	/// 倍精度の矩形。地図座標で使うので Top は上端（大きい方の Y）
	/// </summary>
	[Serializable]
	public struct RectangleD {
		public RectangleD(double x, double y, double width, double height) {
			this.location = new PointD(x, y);
			this.size = new SizeD(width, height);
		}

		public RectangleD(PointD location, SizeD size) {
			this.location = location;
			this.size = size;
		}

		public static readonly RectangleD Empty = new RectangleD();

		public PointD Location {
			get { return location; }
		}

		public double Left {
			get { return location.X; }
		}

		/// <summary>
		/// Returns location.Y as stored, so it is the upper edge only when callers build the
		/// rectangle with that edge as y.
		/// </summary>
		public double Top {
			get { return location.Y; }
		}

		public double Width {
			get { return size.Width; }
		}

		public double Height {
			get { return size.Height; }
		}

		public override string ToString() {
			return location.ToString() + size.ToString();
		}

		private PointD location;
		private SizeD size;
	}
}
