using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
	/// <summary>
	/// 河川縦横断を表示用テーブル
	/// </summary>
	public class RiverChannelGridDataTable : FeatureDataTable
	{
		private DataColumn dataValueColumn;

		private DataColumn riverChannelIndex;

		/// <summary>
		/// Stored as int. The enum value passed in is converted when it is assigned to the row.
		/// </summary>
		private DataColumn gridType;

		private DataColumn selectedColumn;
	  /// <summary>
		/// Initializes a new instance of the <see cref="RiverChannelGridDataTable" /> class.
		/// </summary>
		public RiverChannelGridDataTable()
		{
			InitClass();
		}

		private void InitClass()
		{
			riverChannelIndex = new DataColumn("RiverChannelIndex", typeof(int));
			Columns.Add(riverChannelIndex);

			gridType = new DataColumn("GridType", typeof(int));
			Columns.Add(gridType);

			selectedColumn = new DataColumn("Selected", typeof(bool));
			Columns.Add(selectedColumn);

			dataValueColumn = new DataColumn("DataValue", typeof(object));
			Columns.Add(dataValueColumn);
		}

		/// <summary>
		/// Gets the RiverChannelIndex column.
		/// </summary>
		/// <value>The RiverChannelIndex column.</value>
        public DataColumn RiverChannelIndex
        {
            get { return riverChannelIndex; }
		}

		/// <summary>
		/// Gets the GridType column.
		/// </summary>
		/// <value>The GridType column.</value>
        public DataColumn GridType
        {
            get { return gridType; }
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
		/// Gets the data value column.
		/// </summary>
		/// <value>The data value column.</value>
		public DataColumn DataValueColumn
		{
			get { return dataValueColumn; }
		}

		/// <summary>
		/// Creates the row.
		/// </summary>
		/// <param name="section">The section.</param>
		/// <param name="geometry">The geometry.</param>
		/// <param name="gridType">The grid type.</param>
		/// <returns></returns>
		public FeatureDataRow NewRiverChannelGridDataRow(RiverSection section, Geometry geometry, RiverChannelGridType gridType)
		{
			var row = NewRow();
			row.Geometry = geometry;
			// The channel index comes from the section's parent, so section.Parent must be set.
			row[RiverChannelIndex] = section.Parent.Index;
			row[GridType] = gridType;
			row[selectedColumn] = false;
			// Keeps the RiverSection itself so that a picked grid line leads back to its section.
			row[dataValueColumn] = section;
			return row;
		}

	}
}
