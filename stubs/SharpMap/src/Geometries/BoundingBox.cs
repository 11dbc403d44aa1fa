// Stand-in for the SharpMap library: an axis-aligned box in world coordinates.
using System;

namespace SharpMap.Geometries
{
	/// <summary>
	/// An axis-aligned box; the constructors put the smaller coordinates in Min whatever the order given.
	/// </summary>
	[Serializable]
	public class BoundingBox
	{
		private Point _Min;
		private Point _Max;

		public BoundingBox(double minX, double minY, double maxX, double maxY)
		{
			_Min = new Point(Math.Min(minX, maxX), Math.Min(minY, maxY));
			_Max = new Point(Math.Max(minX, maxX), Math.Max(minY, maxY));
		}

		public BoundingBox(Point lowerLeft, Point upperRight)
			: this(lowerLeft.X, lowerLeft.Y, upperRight.X, upperRight.Y)
		{
		}

		public Point Min => _Min;
		public Point Max => _Max;

		public double Left => _Min.X;
		public double Right => _Max.X;

		public double Top => _Max.Y;
		public double Bottom => _Min.Y;

		public Point TopLeft => new Point(Left, Top);
		public Point TopRight => new Point(Right, Top);

		public Point BottomLeft => new Point(Left, Bottom);
		public Point BottomRight => new Point(Right, Bottom);

		public double Width => Math.Abs(Right - Left);
		public double Height => Math.Abs(Top - Bottom);

		/// <summary>
		/// True when the boxes overlap or touch.
		/// </summary>
		public bool Intersects(BoundingBox box)
		{
			return !(box.Left > Right || box.Right < Left || box.Bottom > Top || box.Top < Bottom);
		}

		/// <summary>
		/// The area the two boxes share; 0 when they do not overlap.
		/// </summary>
		public double GetIntersectingArea(BoundingBox box)
		{
			return Math.Max(0, Math.Min(Right, box.Right) - Math.Max(Left, box.Left)) *
				Math.Max(0, Math.Min(Top, box.Top) - Math.Max(Bottom, box.Bottom));
		}

		/// <summary>
		/// The box around both; a copy of this box when the other is null.
		/// </summary>
		public BoundingBox Join(BoundingBox box)
		{
			if (box == null)
				return new BoundingBox(Left, Bottom, Right, Top);
			return new BoundingBox(Math.Min(Left, box.Left), Math.Min(Bottom, box.Bottom),
				Math.Max(Right, box.Right), Math.Max(Top, box.Top));
		}

		public Point GetCentroid()
		{
			return new Point((Left + Right) / 2, (Bottom + Top) / 2);
		}
	}
}
