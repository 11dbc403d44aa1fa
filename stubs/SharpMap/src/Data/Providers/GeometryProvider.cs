// Stand-in for the SharpMap library: a data source over a list of geometries.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
	/// <summary>
	/// A data source over a list of geometries; later changes of the list show in the queries.
	/// </summary>
	public class GeometryProvider : IProvider
	{
		public GeometryProvider(Geometry geometry) : this(new List<Geometry> { geometry })
		{
		}

		public GeometryProvider(IList<Geometry> geometries)
		{
			Geometries = geometries;
		}

		public IList<Geometry> Geometries { get; }

		private GeometryFeatureProvider Features => new GeometryFeatureProvider(Geometries);

		public void Open()
		{
		}

		public void Close()
		{
		}

		public void ExecuteIntersectionQuery(BoundingBox box, FeatureDataSet ds) => Features.ExecuteIntersectionQuery(box, ds);

		public Collection<Geometry> GetGeometriesInView(BoundingBox bbox) => Features.GetGeometriesInView(bbox);

		public FeatureDataRow GetFeature(uint rowId) => Features.GetFeature(rowId);

		public int GetFeatureCount() => Geometries.Count;

		public BoundingBox GetExtents() => Features.GetExtents();
	}
}
