// Stand-in for the SharpMap library: a data source over a feature table held in memory.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using SharpMap.Geometries;

namespace SharpMap.Data.Providers
{
	/// <summary>
	/// A data source over a feature table; the object id of a feature is its row index.
	/// </summary>
	public class GeometryFeatureProvider : IProvider
	{
		private readonly FeatureDataTable _features;

		public GeometryFeatureProvider(FeatureDataTable features)
		{
			_features = features;
		}

		public GeometryFeatureProvider(Geometry geometry) : this(new[] { geometry })
		{
		}

		public GeometryFeatureProvider(IEnumerable<Geometry> geometries) : this(new FeatureDataTable())
		{
			foreach (Geometry geometry in geometries)
			{
				FeatureDataRow row = _features.NewRow();
				row.Geometry = geometry;
				_features.AddRow(row);
			}
		}

		public void Open()
		{
		}

		public void Close()
		{
		}

		public Collection<uint> GetObjectIDsInView(BoundingBox bbox)
		{
			var ids = new Collection<uint>();
			for (int i = 0; i < _features.Count; i++)
			{
				BoundingBox box = _features[i].Geometry?.GetBoundingBox();
				if (box != null && box.Intersects(bbox))
					ids.Add((uint)i);
			}
			return ids;
		}

		public Geometry GetGeometryByID(uint oid) => _features[(int)oid].Geometry;

		public Collection<Geometry> GetGeometriesInView(BoundingBox bbox) =>
			new Collection<Geometry>(GetObjectIDsInView(bbox).Select(GetGeometryByID).ToList());

		/// <summary>
		/// Adds to the data set a copy of the rows (values and geometry) whose geometry's box meets the
		/// given box.
		/// </summary>
		public void ExecuteIntersectionQuery(BoundingBox box, FeatureDataSet ds)
		{
			var result = new FeatureDataTable { TableName = _features.TableName };
			foreach (DataColumn column in _features.Columns)
				result.Columns.Add(column.ColumnName, column.DataType);
			foreach (uint oid in GetObjectIDsInView(box))
			{
				FeatureDataRow row = result.NewRow();
				row.ItemArray = _features[(int)oid].ItemArray;
				row.Geometry = _features[(int)oid].Geometry;
				result.AddRow(row);
			}
			ds.Tables.Add(result);
		}

		public FeatureDataRow GetFeature(uint rowId) => _features[(int)rowId];

		public int GetFeatureCount() => _features.Count;

		public BoundingBox GetExtents() => new GeometryCollection { Collection = _features.Rows.Cast<FeatureDataRow>().Select(r => r.Geometry).Where(g => g != null).ToList() }.GetBoundingBox();
	}
}
