/*
 * Holds arrow features for the map: each row pairs a geometry with two Vector points, P1 and P2,
 * in their own columns. NewRiverArrowDataRow fills a row but does not add it to Rows, so the
 * caller adds it.
 */
using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	public class RiverArrowDataTable : FeatureDataTable
	{
		private DataColumn p1DataColumn;

		private DataColumn p2DataColumn;

		public RiverArrowDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			p1DataColumn = new DataColumn("P1", typeof(Vector));
			Columns.Add(p1DataColumn);

			p2DataColumn = new DataColumn("P2", typeof(Vector));
			Columns.Add(p2DataColumn);
		}

		/// <summary>
		/// Gets the P1 column.
		/// </summary>
		/// <value>The P1 column.</value>
		public DataColumn P1DataColumn
		{
			get { return p1DataColumn; }
		}

		/// <summary>
		/// Gets the P2 column.
		/// </summary>
		/// <value>The P2 column.</value>
		public DataColumn P2DataColumn
		{
			get { return p2DataColumn; }
		}

		public FeatureDataRow NewRiverArrowDataRow(Geometry geometry, Vector p1, Vector p2)
		{
			var row = NewRow();
			row.Geometry = geometry;
			// P1 and P2 are stored as given, with no scaling, unlike the broken point offset.
			row[p1DataColumn] = p1;
			row[p2DataColumn] = p2;
			return row;
		}

	}
}
