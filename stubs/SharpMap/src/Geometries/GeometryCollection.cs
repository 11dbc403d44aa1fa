// Stand-in for the SharpMap library: collections of geometries.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SharpMap.Geometries
{
	/// <summary>
	/// A mutable collection of geometries (enumerable, but not a list, so that it stays one geometry to
	/// the providers' overloads).
	/// </summary>
	[Serializable]
	public class GeometryCollection : Geometry, IEnumerable<Geometry>
	{
		private IList<Geometry> _Geometries = new Collection<Geometry>();

		public IList<Geometry> Collection
		{
			get { return _Geometries; }
			set { _Geometries = value; }
		}

		public IEnumerator<Geometry> GetEnumerator() => _Geometries.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// The box around all members; null when there is none.
		/// </summary>
		public override BoundingBox GetBoundingBox()
		{
			BoundingBox box = null;
			foreach (Geometry g in _Geometries)
				box = box == null ? g.GetBoundingBox() : box.Join(g.GetBoundingBox());
			return box;
		}
	}

	[Serializable]
	public class MultiPoint : GeometryCollection
	{
	}

	[Serializable]
	public class MultiLineString : GeometryCollection
	{
	}

	[Serializable]
	public class MultiPolygon : GeometryCollection
	{
	}
}
