/*
 * Turns each mesh's building share into a coloured square tile for the map. The base class's
 * CreateDataSource picks one of the two overrides by engine. Each override walks the mesh records,
 * keeps only calculation meshes, picks a colour and adds one tile row whose outline comes from
 * CreateMainPolygon. The Obnodor path bands a numeric share and the Ixravio path maps an enum
 * value.
 */
using System.Drawing;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using SharpMap.Geometries;
using SharpMap.Data;
using LineString = SharpMap.Geometries.LineString;


namespace ObdeLin.Layers
{
	public class BuildingRateDataSourceMaker : TileMeshDataSourceMakerBaser
	{
		#region Protected Methods

		/// <summary>
		/// Nilim土地利用率表
		/// </summary>
		/// <param name="mgr"></param>
		/// <param name="tileDataTable"></param>
		protected override void CreateObnodorDataSource(DataManager mgr, TileDataTable tileDataTable)
		{
			foreach (var record in mgr.MeshMapData.MeshRecords)
			{
                // Records of any other mesh type get no tile.
                if (record.MeshType != MeshDataTable.MeshType.CalculationMesh)
                {
                    continue;
                }

				var fillColor = GetObnodorFillColir(record.BuildingShare);
                var lineString = new LineString(CreateMainPolygon(record));
			    var row = tileDataTable.NewTileDataRow(lineString, fillColor);
                tileDataTable.Rows.Add(row);
			}
		}

		/// <summary>
		/// IxravioBuildingRate
		/// </summary>
		/// <param name="mgr"></param>
		/// <param name="tileDataTable"></param>
		protected override void CreateIxravioDataSource(DataManager mgr, TileDataTable tileDataTable)
		{
			var meshInfo = mgr.MeshMapData;
			foreach (var record in meshInfo.MeshRecords)
			{
                if (record.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                {
                    continue;
                }

			    var fillColor = GetIxravioFillColir(record.IxravioBuildingRate);
                var lineString = new LineString(CreateMainPolygon(record));
			    var row = tileDataTable.NewTileDataRow(lineString, fillColor);
                tileDataTable.Rows.Add(row);
			}
		}

        private Color GetObnodorFillColir(double landCategoryRate)
        {
            // Bands include their upper edge: 25 falls in the first band and 25.5 in the second,
            // 75 in the third and 75.1 in the fourth. A negative or NaN share fails every test and
            // falls through to the last return.
            if (landCategoryRate >= 0 && landCategoryRate <= 25)
            {
                // The outer FromArgb replaces the inner alpha, so the 180 passed to the inner call
                // has no effect and every band colour ends with alpha 180.
                return Color.FromArgb(180, Color.FromArgb(180, 255, 229, 229));
            }
            if (landCategoryRate > 25 && landCategoryRate <= 50)
            {
                return Color.FromArgb(180, Color.FromArgb(180, 255, 178, 178));
            }
            if (landCategoryRate > 50 && landCategoryRate <= 75)
            {
                return Color.FromArgb(180, Color.FromArgb(180, 255, 102, 102));
            }
            if(landCategoryRate>75)
            {
                return Color.FromArgb(180, Color.FromArgb(180, 255, 0, 0));
            }
            return Color.FromArgb(180, Color.Transparent);
        }

        /// <summary>
        /// Must keep the same colours as GetObnodorFillColir so both engines show a share band the
        /// same way.
        /// </summary>
        private Color GetIxravioFillColir(IxravioBuildingRate buildingRate)
		{
			switch (buildingRate)
			{
				case IxravioBuildingRate.Rate00To25:
                    return Color.FromArgb(180, Color.FromArgb(180, 255, 229, 229));
                case IxravioBuildingRate.Rate25To50:
                    return Color.FromArgb(180, Color.FromArgb(180, 255, 178, 178));
                case IxravioBuildingRate.Rate50To75:
                    return Color.FromArgb(180, Color.FromArgb(180, 255, 102, 102));
				case IxravioBuildingRate.Rate75Over:
                    return Color.FromArgb(180, Color.FromArgb(180, 255, 0, 0));
				// Any enum value not listed here gets the same fallback as an out-of-range Obnodor
				// share.
				default:
                    return Color.FromArgb(180, Color.Transparent);
			}
        }

		#endregion
    }
}
