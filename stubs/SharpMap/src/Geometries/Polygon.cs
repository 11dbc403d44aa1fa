// Stand-in for the SharpMap library: a polygon with its holes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace SharpMap.Geometries
{
	/// <summary>
	/// A polygon: an exterior ring and interior rings (holes).
	/// </summary>
	[Serializable]
	public class Polygon : Surface
	{
		private LinearRing _ExteriorRing;
		private IList<LinearRing> _InteriorRings;

		public Polygon() : this(new LinearRing())
		{
		}

		public Polygon(LinearRing exteriorRing)
		{
			_ExteriorRing = exteriorRing;
			_InteriorRings = new Collection<LinearRing>();
		}

		public LinearRing ExteriorRing
		{
			get { return _ExteriorRing; }
			set { _ExteriorRing = value; }
		}

		public IList<LinearRing> InteriorRings
		{
			get { return _InteriorRings; }
			set { _InteriorRings = value; }
		}

		/// <summary>
		/// The centre of the exterior ring's box.
		/// </summary>
		public Point Centroid => GetBoundingBox().GetCentroid();

		public override BoundingBox GetBoundingBox() => _ExteriorRing.GetBoundingBox();
	}
}
