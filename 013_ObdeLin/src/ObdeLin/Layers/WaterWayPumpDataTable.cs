/*
 * Feature table for water-way pump features: besides its geometry, each row carries a
 * WaterWayDataRecord, an integer mesh id and a SizeD mesh size. The columns are created in the
 * constructor, and NewWaterWayPumpDataRow fills a new row without adding it to Rows.
 */
using System.Data;
using ObdeLin.Data;
using SharpMap.Data;
using SharpMap.Geometries;
using RenvoZa.Drawing;

namespace ObdeLin.Layers
{
    public class WaterWayPumpDataTable : FeatureDataTable
    {
        private DataColumn dataValueColumn;
        private DataColumn meshIdColumn;
        private DataColumn meshSizeColumn;

        public WaterWayPumpDataTable()
        {
            InitClass();
        }

        private void InitClass()
        {
            // Geometry is held by FeatureDataRow itself, so only the three data columns are
            // declared here.
            this.dataValueColumn = new DataColumn("DataValue", typeof(WaterWayDataRecord), null, MappingType.Element);
            this.Columns.Add(this.dataValueColumn);
            this.meshIdColumn = new DataColumn("MeshId", typeof(int), null, MappingType.Element);
            this.Columns.Add(this.meshIdColumn);
            this.meshSizeColumn = new DataColumn("MeshSize", typeof(SizeD), null, MappingType.Element);
            this.Columns.Add(this.meshSizeColumn);
        }

        public DataColumn DataValue
        {
            get
            {
                return this.dataValueColumn;
            }
        }

        public DataColumn MeshId
        {
            get
            {
                return this.meshIdColumn;
            }
        }

        public DataColumn MeshSizeColumn
        {
            get
            {
                return this.meshSizeColumn;
            }
        }

        /// <summary>
        /// The row is created and filled but not added to Rows; the caller must add it, as AddGrid
        /// does with its own table.
        /// </summary>
        public FeatureDataRow NewWaterWayPumpDataRow(Geometry geometry, WaterWayDataRecord dataValue, int meshId, SizeD meshSize)
        {
            FeatureDataRow row = this.NewRow();
            row.Geometry = geometry;
            row[this.dataValueColumn] = dataValue;
            row[this.meshIdColumn] = meshId;
            row[this.meshSizeColumn] = meshSize;
            return row;
        }
    }
}
