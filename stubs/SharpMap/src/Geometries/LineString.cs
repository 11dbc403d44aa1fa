// Stand-in for the SharpMap library: polylines and rings.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SharpMap.Geometries
{
	/// <summary>
	/// A polyline over a mutable list of vertices.
	/// </summary>
	[Serializable]
	public class LineString : Curve
	{
		private IList<Point> _Vertices;

		public LineString() : this(new List<Point>())
		{
		}

		public LineString(IList<Point> vertices)
		{
			_Vertices = vertices;
		}

		public IList<Point> Vertices
		{
			get { return _Vertices; }
			set { _Vertices = value; }
		}

		public Point StartPoint => _Vertices[0];
		public Point EndPoint => _Vertices[_Vertices.Count - 1];

		/// <summary>
		/// The sum of the segment lengths.
		/// </summary>
		public double Length => _Vertices.Skip(1).Select((p, i) => p.Distance(_Vertices[i])).Sum();

		public override BoundingBox GetBoundingBox()
		{
			if (_Vertices.Count == 0)
				return null;
			return new BoundingBox(_Vertices.Min(p => p.X), _Vertices.Min(p => p.Y), _Vertices.Max(p => p.X), _Vertices.Max(p => p.Y));
		}
	}

	/// <summary>
	/// A closed polyline, the boundary of a polygon.
	/// </summary>
	[Serializable]
	public class LinearRing : LineString
	{
		public LinearRing()
		{
		}

		public LinearRing(IList<Point> vertices) : base(vertices)
		{
		}
	}
}
