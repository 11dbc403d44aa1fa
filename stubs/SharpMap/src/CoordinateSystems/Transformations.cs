// Stand-in for the SharpMap library: the coordinate transformation names the layers use. Nothing
// implements them (the program never sets a transformation), so transforming is not supported.
using System;
using SharpMap.Geometries;

namespace SharpMap.CoordinateSystems.Transformations
{
	public interface IMathTransform
	{
		IMathTransform Inverse();
	}

	public interface ICoordinateTransformation
	{
		IMathTransform MathTransform { get; }
	}

	public static class GeometryTransform
	{
		public static BoundingBox TransformBox(BoundingBox box, IMathTransform transform) => throw new NotSupportedException();

		public static Geometry TransformGeometry(Geometry g, IMathTransform transform) => throw new NotSupportedException();
	}
}
