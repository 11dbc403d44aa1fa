using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	/// <summary>
	/// 河川両岸の構造物作成用テーブルみたい
	/// </summary>
	public class RiverConnectionDataTable : FeatureDataTable
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="RiverConnectionDataTable" /> class.
		/// </summary>
		public RiverConnectionDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			riverChannelIndex = new DataColumn("RiverChannelIndex", typeof(int));
			Columns.Add(riverChannelIndex);

			offsetColumn = new DataColumn("Offset", typeof(Vector));
			Columns.Add(offsetColumn);
		}

		/// <summary>
		/// Its fields are declared after InitClass, which assigns them. Only the position in the
		/// file differs.
		/// </summary>
		private DataColumn riverChannelIndex;

		/// <summary>
		/// Gets the RiverChannelIndex column.
		/// </summary>
		/// <value>The RiverChannelIndex column.</value>
		public DataColumn RiverChannelIndexColumn
		{
			get { return riverChannelIndex; }
		}

		private DataColumn offsetColumn;

		/// <summary>
		/// Gets the offset column.
		/// </summary>
		/// <value>The offset column.</value>
		public DataColumn OffsetColumn
		{
			get { return offsetColumn; }
		}

		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="riverChannelIndex">Index of the river channel.</param>
		/// <param name="geometry">The geometry.</param>
		/// <param name="offset">The offset.</param>
		/// <returns></returns>
		public FeatureDataRow NewRiverChannelGridDataRow(int riverChannelIndex, Geometry geometry, Vector offset)
		{
			FeatureDataRow row = NewRow();
			row.Geometry = geometry;
			row[RiverChannelIndexColumn] = riverChannelIndex;
			// The offset is stored unscaled, unlike in BrokenPointDataTable.
			row[offsetColumn] = offset;
			return row;
		}
	}
}
