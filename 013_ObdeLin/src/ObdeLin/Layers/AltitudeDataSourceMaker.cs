/*
 * Paints calculation meshes by average ground height in four colour bands. The two overrides
 * differ only in how a calculation mesh is recognised; both feed CreateAltitudeDataSource, which
 * picks the height range, rebuilds LevelColors and adds one outline row per mesh with its band
 * colour.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.Layers
{
    /// <summary>
    /// 地盤高データソース作成クラス。計算メッシュを平均地盤高の 4 段階の色で塗る。段階の範囲は
    /// データの最低・最高から作るか、UseUserAlti なら MinAlti・MaxAlti を使う。
    /// </summary>
    public class AltitudeDataSourceMaker : LandCategoryDataSourceMaker
    {
        /// <summary>
        /// Alpha of 180 out of 255 keeps the fills partly transparent over the map.
        /// </summary>
        private const int AlphaRate = 180;

        /// <summary>色分けの下限(標高m)</summary>
        public double MinAlti { get; set; }

        /// <summary>色分けの上限(標高m)</summary>
        public double MaxAlti { get; set; }

        /// <summary>利用者が決めた範囲を使うか</summary>
        public bool UseUserAlti { get; set; }

        protected override void CreateObnodorDataSource(DataManager mgr, TileDataTable tileDataTable)
        {
            CreateAltitudeDataSource(mgr, tileDataTable, record => record.MeshType == MeshDataTable.MeshType.CalculationMesh);
        }

        protected override void CreateIxravioDataSource(DataManager mgr, TileDataTable tileDataTable)
        {
            CreateAltitudeDataSource(mgr, tileDataTable, record => record.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh);
        }

        private void CreateAltitudeDataSource(DataManager mgr, TileDataTable tileDataTable, Func<MeshRecord, bool> isCalcMesh)
        {
            var meshList = Utils.GetMeshList(mgr.MeshMapData, true).Where(isCalcMesh).ToList();
            if (meshList.Count == 0)
            {
                // With no calculation mesh nothing changes: the range and LevelColors are left as
                // they were and no rows are added.
                return;
            }
            if (!UseUserAlti)
            {
                // The automatic range is written back into MinAlti and MaxAlti, so after a call
                // they show the data's lowest and highest mesh.
                MinAlti = meshList.Min(record => record.AverageGroundHigher);
                MaxAlti = meshList.Max(record => record.AverageGroundHigher);
            }
            // The bands are built from the range just set, so the table is rebuilt before any mesh
            // is coloured.
            InitAltitudeColorTable();
            foreach (var record in meshList)
            {
                var lineString = new SharpMap.Geometries.LineString(CreateMainPolygon(record));
                var row = tileDataTable.NewTileDataRow(lineString, GetObnodorFillColor(record.AverageGroundHigher));
                tileDataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// MinAlti から MaxAlti を 4 等分した段階。最低・最高の段階は範囲の外の値も受ける。
        /// </summary>
        private void InitAltitudeColorTable()
        {
            var colors = new[]
            {
                Color.FromArgb(AlphaRate, 0, 128, 0),
                Color.FromArgb(AlphaRate, 160, 200, 0),
                Color.FromArgb(AlphaRate, 220, 160, 40),
                Color.FromArgb(AlphaRate, 140, 70, 20)
            };
            // Example: MinAlti 0 and MaxAlti 8 give space 2 and bands below 2, 2 to 4, 4 to 6, and
            // 6 upward. If both limits are equal, space is 0 and the middle two bands are empty.
            var space = (MaxAlti - MinAlti) / colors.Length;
            LevelColors = new List<AltitudeColorLevel>();
            for (int i = 0; i < colors.Length; i++)
            {
                LevelColors.Add(new AltitudeColorLevel
                {
                    AltiColor = colors[i],
                    MinLevel = i == 0 ? double.MinValue : MinAlti + space * i,
                    MaxLevel = i == colors.Length - 1 ? double.MaxValue : MinAlti + space * (i + 1)
                });
            }
        }
    }
}
