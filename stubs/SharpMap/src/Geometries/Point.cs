// Stand-in for the SharpMap library: a point in world coordinates.
using System;
using System.Drawing;
using SharpMap.Utilities;

namespace SharpMap.Geometries
{
	/// <summary>
	/// A point in world coordinates.
	/// </summary>
	[Serializable]
	public class Point : Geometry
	{
		// The field names are those of the saved project files.
		private double _X;
		private double _Y;
		private bool _IsEmpty;

		public Point(double x, double y)
		{
			_X = x;
			_Y = y;
		}

		/// <summary>
		/// The empty point at (0, 0).
		/// </summary>
		public Point() : this(0, 0)
		{
			_IsEmpty = true;
		}

		public double X => _X;
		public double Y => _Y;

		/// <summary>
		/// True when both coordinates are exactly the same.
		/// </summary>
		public bool Equals(Point p)
		{
			return !ReferenceEquals(p, null) && p._X == _X && p._Y == _Y;
		}

		/// <summary>
		/// The distance to another point.
		/// </summary>
		public double Distance(Geometry geom)
		{
			var p = (Point)geom;
			return Math.Sqrt((p._X - _X) * (p._X - _X) + (p._Y - _Y) * (p._Y - _Y));
		}

		/// <summary>
		/// The position of the point on the map image.
		/// </summary>
		public PointF TransformToImage(Map map)
		{
			return Transform.WorldtoMap(this, map);
		}

		public override BoundingBox GetBoundingBox()
		{
			return new BoundingBox(this, this);
		}
	}

	/// <summary>
	/// A point with a height.
	/// </summary>
	[Serializable]
	public class Point3D : Point
	{
		private double _Z;

		public Point3D(double x, double y, double z) : base(x, y)
		{
			_Z = z;
		}
	}
}
