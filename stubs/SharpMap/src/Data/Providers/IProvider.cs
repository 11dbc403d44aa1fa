// Stand-in for the SharpMap library: the data source of a layer.
using System.Collections.ObjectModel;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
	/// <summary>
	/// A source of features; object ids are row indexes.
	/// </summary>
	public interface IProvider
	{
		void Open();

		void Close();

		/// <summary>
		/// Adds to the data set a table of the features whose box meets the given box.
		/// </summary>
		void ExecuteIntersectionQuery(BoundingBox box, FeatureDataSet ds);

		Collection<Geometry> GetGeometriesInView(BoundingBox bbox);

		FeatureDataRow GetFeature(uint rowId);

		int GetFeatureCount();

		/// <summary>
		/// The box around all features; null when there is none.
		/// </summary>
		BoundingBox GetExtents();
	}
}
