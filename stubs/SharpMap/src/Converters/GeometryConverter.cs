// Stand-in for the SharpMap library: conversion between SharpMap and NetTopologySuite geometries.
using System.Collections.Generic;
using System.Linq;
using SharpMap.Geometries;
using Nts = NetTopologySuite.Geometries;

namespace SharpMap.Converters.NTS
{
	/// <summary>
	/// Converts geometries to and from NetTopologySuite.
	/// </summary>
	public static class GeometryConverter
	{
		public static Nts.Geometry ToNTSGeometry(Geometry geometry, GisSharpBlog.NetTopologySuite.Geometries.GeometryFactory factory)
		{
			switch (geometry)
			{
				case Point p:
					return factory.CreatePoint(new Nts.Coordinate(p.X, p.Y));
				case LinearRing r:
					return ToRing(r, factory);
				case LineString l:
					return factory.CreateLineString(ToCoordinates(l.Vertices));
				case Polygon p:
					return factory.CreatePolygon(ToRing(p.ExteriorRing, factory), p.InteriorRings.Select(r => ToRing(r, factory)).ToArray());
				case MultiPoint m:
					return factory.CreateMultiPoint(m.Select(g => (Nts.Point)ToNTSGeometry(g, factory)).ToArray());
				case MultiLineString m:
					return factory.CreateMultiLineString(m.Select(g => (Nts.LineString)ToNTSGeometry(g, factory)).ToArray());
				case MultiPolygon m:
					return factory.CreateMultiPolygon(m.Select(g => (Nts.Polygon)ToNTSGeometry(g, factory)).ToArray());
				default:
					return factory.CreateGeometryCollection(((GeometryCollection)geometry).Select(g => ToNTSGeometry(g, factory)).ToArray());
			}
		}

		/// <summary>
		/// The SharpMap geometry of a NetTopologySuite one (as read from shapefiles); a multi-geometry
		/// of one member gives that member, an empty geometry null.
		/// </summary>
		internal static Geometry ToSharpMapGeometry(Nts.Geometry geometry)
		{
			if (geometry == null || geometry.IsEmpty)
				return null;
			switch (geometry)
			{
				case Nts.Point p:
					return new Point(p.X, p.Y);
				case Nts.LinearRing r:
					return new LinearRing(ToPoints(r));
				case Nts.LineString l:
					return new LineString(ToPoints(l));
				case Nts.Polygon p:
					return new Polygon(new LinearRing(ToPoints(p.ExteriorRing)))
					{
						InteriorRings = p.InteriorRings.Select(r => new LinearRing(ToPoints(r))).ToList()
					};
			}
			if (geometry.NumGeometries == 1)
				return ToSharpMapGeometry(geometry.GetGeometryN(0));
			GeometryCollection collection = geometry is Nts.MultiPoint ? new MultiPoint()
				: geometry is Nts.MultiLineString ? new MultiLineString()
				: geometry is Nts.MultiPolygon ? (GeometryCollection)new MultiPolygon() : new GeometryCollection();
			for (int i = 0; i < geometry.NumGeometries; i++)
				collection.Collection.Add(ToSharpMapGeometry(geometry.GetGeometryN(i)));
			return collection;
		}

		private static Nts.Coordinate[] ToCoordinates(IEnumerable<Point> points) => points.Select(p => new Nts.Coordinate(p.X, p.Y)).ToArray();

		private static List<Point> ToPoints(Nts.Geometry geometry) => geometry.Coordinates.Select(c => new Point(c.X, c.Y)).ToList();

		/// <summary>
		/// A NetTopologySuite ring, closed when the last vertex does not repeat the first.
		/// </summary>
		private static Nts.LinearRing ToRing(LinearRing ring, Nts.GeometryFactory factory)
		{
			List<Point> points = ring.Vertices.ToList();
			if (points.Count > 0 && !points[0].Equals(points[points.Count - 1]))
				points.Add(points[0]);
			return factory.CreateLinearRing(ToCoordinates(points));
		}
	}
}
