// Stand-in for the SharpMap library: the geometry base classes the program uses.
using System;

namespace SharpMap.Geometries
{
	/// <summary>
	/// Base of every geometry.
	/// </summary>
	[Serializable]
	public abstract class Geometry
	{
		/// <summary>
		/// The box around the geometry; null for a geometry without vertices.
		/// </summary>
		public abstract BoundingBox GetBoundingBox();
	}

	/// <summary>
	/// Base of the line geometries.
	/// </summary>
	[Serializable]
	public abstract class Curve : Geometry
	{
	}

	/// <summary>
	/// Base of the area geometries.
	/// </summary>
	[Serializable]
	public abstract class Surface : Geometry
	{
	}
}
