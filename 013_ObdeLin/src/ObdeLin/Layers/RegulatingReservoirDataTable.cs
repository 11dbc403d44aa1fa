using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	/// <summary>
	/// 調整池群モデルを表示用テーブル
	/// </summary>
	public class RegulatingReservoirDataTable : FeatureDataTable
	{
		private DataColumn dataValueColumn;

		private DataColumn riverChannelIndex;

		private DataColumn offsetColumn;

		/// <summary>
		/// Flag per row saying whether this reservoir overlaps another one.
		/// </summary>
		private DataColumn hasOverlapped;

		private DataColumn selectedColumn;

		/// <summary>
		/// Initializes a new instance of the <see cref="RegulatingReservoirDataTable" /> class.
		/// </summary>
		public RegulatingReservoirDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			riverChannelIndex = new DataColumn("RiverChannelIndex", typeof(int));
			Columns.Add(riverChannelIndex);

			offsetColumn = new DataColumn("Offset", typeof(Vector));
			Columns.Add(offsetColumn);
			// Column order here fixes the column indexes, so code that reads by position depends
			// on it.
			hasOverlapped = new DataColumn("HasOverlapped", typeof(bool));
			Columns.Add(hasOverlapped);

			selectedColumn = new DataColumn("Selected", typeof(bool));
			Columns.Add(selectedColumn);

			// Holds the RegulatingReservoir object itself, so a selected feature leads back to the
			// model.
			dataValueColumn = new DataColumn("DataValue", typeof(object));
			Columns.Add(dataValueColumn);
		}

		/// <summary>
		/// Gets the RiverChannelIndex column.
		/// </summary>
		/// <value>The RiverChannelIndex column.</value>
		public DataColumn RiverChannelIndexColumn
		{
			get { return riverChannelIndex; }
		}

		/// <summary>
		/// Gets the offset column.
		/// </summary>
		/// <value>The offset column.</value>
		public DataColumn OffsetColumn
		{
			get { return offsetColumn; }
		}

		/// <summary>
		/// Gets the selected column.
		/// </summary>
		/// <value>The selected column.</value>
		public DataColumn SelectedColumn
		{
			get { return selectedColumn; }
		}
		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="riverChannelIndex">Index of the river channel.</param>
		/// <param name="reservoir">The reservoir.</param>
		/// <param name="geometry">The geometry.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="hasOverlapped">Whether the reservoir overlaps another.</param>
		/// <returns></returns>
		public FeatureDataRow NewRiverChannelGridDataRow(int riverChannelIndex, RegulatingReservoir reservoir, Geometry geometry, Vector offset, bool hasOverlapped)
		{
			var row = NewRow();
			row.Geometry = geometry;
			row[RiverChannelIndexColumn] = riverChannelIndex;
			row[offsetColumn] = offset;
			row[this.hasOverlapped] = hasOverlapped;
			// Every new row starts unselected.
			row[selectedColumn] = false;
			row[dataValueColumn] = reservoir;
			return row;
		}

	}
}
