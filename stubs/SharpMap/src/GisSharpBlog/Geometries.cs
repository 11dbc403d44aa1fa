// Stand-in for the GisSharpBlog.NetTopologySuite library (the NetTopologySuite of the SharpMap era): the
// names the program writes, as thin types over NetTopologySuite 2.
namespace GisSharpBlog.NetTopologySuite.Geometries
{
	public class GeometryFactory : global::NetTopologySuite.Geometries.GeometryFactory
	{
	}

	public class Coordinate : global::NetTopologySuite.Geometries.Coordinate
	{
		public Coordinate(double x, double y) : base(x, y)
		{
		}
	}

	public class LineString : global::NetTopologySuite.Geometries.LineString
	{
		public LineString(Coordinate[] points) : base(points)
		{
		}
	}

	public class Point : global::NetTopologySuite.Geometries.Point
	{
		/// <summary>
		/// The empty point.
		/// </summary>
		public static new readonly Point Empty = new Point();

		public Point(double x, double y) : base(x, y)
		{
		}

		private Point() : base(global::NetTopologySuite.Geometries.GeometryFactory.Default.CoordinateSequenceFactory.Create(0, 2),
			global::NetTopologySuite.Geometries.GeometryFactory.Default)
		{
		}
	}
}
