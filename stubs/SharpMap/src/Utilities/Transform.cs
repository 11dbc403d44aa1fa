// Stand-in for the SharpMap library: conversion between world and image coordinates.
using System.Drawing;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;

namespace SharpMap.Utilities
{
	/// <summary>
	/// Converts between world coordinates and the pixels of the map image (y downwards).
	/// </summary>
	public static class Transform
	{
		public static PointF WorldtoMap(Point p, Map map)
		{
			BoundingBox view = map.Envelope;
			return new PointF((float)((p.X - view.Left) / map.PixelWidth), (float)((view.Top - p.Y) / map.PixelHeight));
		}

		internal static Point MapToWorld(PointF p, Map map)
		{
			BoundingBox view = map.Envelope;
			return new Point(view.Left + p.X * map.PixelWidth, view.Top - p.Y * map.PixelHeight);
		}
	}
}
