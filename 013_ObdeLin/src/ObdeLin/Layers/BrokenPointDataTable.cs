/*
 * Builds a SharpMap feature table for broken points, adding a river channel index, an offset, a
 * selection flag and the point object itself as columns beside each row's geometry. The
 * constructor adds the columns once and the properties expose them. NewBrokenPointDataRow fills a
 * row but does not add it to Rows, so the caller must add it.
 */
using System.Data;
using RenvoZa.Drawing.Geo;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;

namespace ObdeLin.Layers
{
    public class BrokenPointDataTable : FeatureDataTable
    {
        private DataColumn dataValueColumn;

        private DataColumn riverChannelIndex;

        private DataColumn offsetColumn;

        private DataColumn selectedColumn;

        public BrokenPointDataTable()
        {
            InitClass();
        }

        private void InitClass()
        {
            riverChannelIndex = new DataColumn("RiverChannelIndex", typeof(int));
            Columns.Add(riverChannelIndex);

            // Vector is the RenvoZa type, stored as is per row.
            offsetColumn = new DataColumn("Offset", typeof(Vector));
            Columns.Add(offsetColumn);

            selectedColumn = new DataColumn("Selected", typeof(bool));
            Columns.Add(selectedColumn);

            dataValueColumn = new DataColumn("DataValue", typeof(object));
            Columns.Add(dataValueColumn);
        }

        public DataColumn RiverChannelIndexColumn
        {
            get { return riverChannelIndex; }
        }

        public DataColumn OffsetColumn
        {
            get { return offsetColumn; }
        }

        public DataColumn SelectedColumn
        {
            get { return selectedColumn; }
        }

        public DataColumn DataValueColumn
        {
            get { return dataValueColumn; }
        }

        public FeatureDataRow NewBrokenPointDataRow(int riverChannelIndex, BrokenPoint brokenPoint, Geometry geometry, Vector offset)
        {
            var row = NewRow();
            row.Geometry = geometry;
            row[RiverChannelIndexColumn] = riverChannelIndex;
            // The offset is stored multiplied by 10, not as passed, so anything reading
            // OffsetColumn gets the scaled vector.
            row[offsetColumn] = offset * 10;
            // Every new row starts unselected, and DataValue holds the BrokenPoint so that a row
            // maps back to its source object.
            row[selectedColumn] = false;
            row[dataValueColumn] = brokenPoint;
            return row;
        }

    }
}
