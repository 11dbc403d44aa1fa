/*
 * Colours each calculation mesh by its impervious area rate instead of the roughness degree the
 * parent class uses. It keeps the parent's loop shape and its GetObnodorFillColor. LevelColors
 * comes from its own hiding InitObnodorColorTable, which sets four fixed bands with edges at 25,
 * 50 and 75 rather than bands spread over the data.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ObdeLin.Class;
using ObdeLin.Data;

namespace ObdeLin.Layers
{
    /// <summary>
    /// 不浸透域作成クラス
    /// </summary>
    public class ImperviousAreaRateDataSourceMaker : LandCategoryDataSourceMaker
    {
        protected override void CreateObnodorDataSource(DataManager mgr, TileDataTable tileDataTable)
        {
            var meshList = Utils.GetMeshList(mgr.MeshMapData, true);
            InitObnodorColorTable(meshList);
            foreach (var record in meshList)
            {
                if (record.MeshType != MeshDataTable.MeshType.CalculationMesh)
                {
                    continue;
                }
                // A rate falls where MinLevel <= rate < MaxLevel, so 25 goes to the second band
                // and 74.9 to the third. Because the outer bands are open-ended, any rate but NaN
                // matches exactly one band.
                var fillColor = GetObnodorFillColor(record.NoPenetrationAreaRate);
                var lineString = new SharpMap.Geometries.LineString(CreateMainPolygon(record));
                var row = tileDataTable.NewTileDataRow(lineString, fillColor);
                tileDataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Hides the base method with fixed bands. This version runs only when called through this
        /// class, as in CreateObnodorDataSource above.
        /// </summary>
        private new void InitObnodorColorTable(IEnumerable<MeshRecord> meshList)
        {
            var recordList = meshList.Where(t => t.MeshType == MeshDataTable.MeshType.CalculationMesh).OrderByDescending(
                    r => r.NoBuildingRoughDegree).ToList();
            var max = recordList.First().NoBuildingRoughDegree;
            var min = recordList.Last().NoBuildingRoughDegree;
            var dis = max - min;
            var space = dis / 4;
            // Only LevelColors is rebuilt here; ObnodorMinValue and ObnodorMaxValue keep their
            // earlier values.
            LevelColors = new List<AltitudeColorLevel>();
            var temp = new AltitudeColorLevel
            {
                AltiColor = Color.FromArgb(180, 179, 167, 161),
                MinLevel = double.MinValue,
                MaxLevel = 25
            };//いちばん低いとこ
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(180, 179, 132, 108), MinLevel = 25, MaxLevel = 50 };
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(180, 179, 72, 18), MinLevel = 50, MaxLevel = 75 };
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel
            {
                AltiColor = Color.FromArgb(180, 102, 34, 0),
                MinLevel = 75,
                MaxLevel = double.MaxValue
            };//一番高いとこ
            LevelColors.Add(temp);
        }

    }
}
