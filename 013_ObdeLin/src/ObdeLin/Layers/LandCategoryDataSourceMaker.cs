/*
 * Builds land-use tiles for the map from mesh records. For the Obnodor engine it splits the spread
 * of calculation-mesh roughness degrees into four equal colour bands, records that range in
 * ObnodorMinValue and ObnodorMaxValue, and colours each calculation mesh by its band. For the
 * Ixravio engine it colours by land category enums, splitting a mesh diagonally into two triangles
 * when it has a second category.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.Layers
{
    /// <summary>
    /// 土地利用分類データソース作成クラス
    /// </summary>
    public class LandCategoryDataSourceMaker : TileMeshDataSourceMakerBaser
    {
        /// <summary>
        /// Colour bands, ordered lowest first. InitObnodorColorTable must fill them before
        /// GetObnodorFillColor is called.
        /// </summary>
        protected List<AltitudeColorLevel> LevelColors;

        private double _obnodorMinValue;

        private double _obnodorMaxValue;

        /// <summary>
        /// This alpha is shared by every band and category colour except the Ixravio fallback.
        /// </summary>
        private const int AlphaRate = 180;


        protected override void CreateObnodorDataSource(DataManager mgr, TileDataTable tileDataTable)
        {
            var meshList = Utils.GetMeshList(mgr.MeshMapData, true);
            // The bands are built from the same list that is then coloured, so the lowest and
            // highest degrees always land inside the band range.
            InitObnodorColorTable(meshList);
            foreach (var record in meshList)
            {
                if (record.MeshType != MeshDataTable.MeshType.CalculationMesh)
                {
                    continue;
                }
                var fillColor = GetObnodorFillColor(record.NoBuildingRoughDegree);
                var lineString = new SharpMap.Geometries.LineString(CreateMainPolygon(record));
                var row = tileDataTable.NewTileDataRow(lineString, fillColor);
                tileDataTable.Rows.Add(row);
            }
        }

        /// <summary>
        /// Low edge of the generated bands. It is only meaningful after a Obnodor build and is
        /// reset to 0 by an Ixravio build.
        /// </summary>
        public double ObnodorMinValue
        {
            get { return _obnodorMinValue; }
        }

        public double ObnodorMaxValue
        {
            get { return _obnodorMaxValue; }
        }

        protected override void CreateIxravioDataSource(DataManager mgr, TileDataTable tileDataTable)
        {
            // This engine uses no numeric bands, so the range is cleared so that no earlier
            // Obnodor range is reported.
            _obnodorMaxValue = 0;
            _obnodorMinValue = 0;

            var meshInfo = mgr.MeshMapData;
            foreach (var record in meshInfo.MeshRecords)
            {
                if (record.IxravioMeshAttribute != IxravioMeshClass.CalculationMesh)
                {
                    continue;
                }
                var mainFillColor = GetIxravioFillColor(record.IxravioLandCategoryMain);
                var subFillColor = GetIxravioFillColor(record.IxravioLandCategorySub);

                SharpMap.Geometries.LineString lineString;
                SharpMap.Data.FeatureDataRow row;
                // With no sub category the whole square takes the main colour. Otherwise the
                // square is cut along the top-right to bottom-left diagonal, with the upper-left
                // triangle taking the main colour and the lower-right one the sub colour.
                if (record.IxravioLandCategorySub == IxravioLandCategory.Unestablished)
                {
                    lineString = new SharpMap.Geometries.LineString(CreateMainPolygon(record));
                    row = tileDataTable.NewTileDataRow(lineString, mainFillColor);
                    tileDataTable.Rows.Add(row);
                }
                else
                {
                    lineString = new SharpMap.Geometries.LineString(CreateHalfMainPolygon(record));
                    row = tileDataTable.NewTileDataRow(lineString, mainFillColor);
                    tileDataTable.Rows.Add(row);
                    lineString = new SharpMap.Geometries.LineString(CreateSubPolygon(record));
                    row = tileDataTable.NewTileDataRow(lineString, subFillColor);
                    tileDataTable.Rows.Add(row);
                }
            }
        }

        protected void InitObnodorColorTable(IEnumerable<MeshRecord> meshList)
        {
            // Sorted descending, so First() is the maximum and Last() the minimum. With no
            // calculation mesh there is nothing to colour and no range.
            var recordList = meshList.Where(t => t.MeshType == MeshDataTable.MeshType.CalculationMesh).OrderByDescending(r => r.NoBuildingRoughDegree).ToList();
            // LevelColors is left unchanged here; the caller's loop then skips every record, so no
            // colour is looked up.
            if (recordList.Count == 0)
            {
                _obnodorMaxValue = 0;
                _obnodorMinValue = 0;
                return;
            }
            var max = recordList.First().NoBuildingRoughDegree;
            var min = recordList.Last().NoBuildingRoughDegree;
            var dis = max - min;
            // Example: degrees from 10 to 50 give a space of 10 and bands [10,20), [20,30),
            // [30,40) and [40,50). When every degree is equal, space is 0, the first three bands
            // are empty and all values fall in the last band.
            var space = dis / 4;
            LevelColors = new List<AltitudeColorLevel>();
            var temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(AlphaRate, 179, 167, 161) };//いちばん低いとこ
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(AlphaRate, 179, 132, 108) };
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(AlphaRate, 179, 96, 54) };
            LevelColors.Add(temp);
            temp = new AltitudeColorLevel { AltiColor = Color.FromArgb(AlphaRate, 179, 60, 0) };//一番高いとこ
            LevelColors.Add(temp);
            var startLevel = min;
            foreach (var item in LevelColors)
            {
                item.MinLevel = startLevel;
                item.MaxLevel = item.MinLevel + space;
                startLevel = item.MaxLevel;
            }
            // The reported range is taken before the top band is opened up, so ObnodorMaxValue is
            // 50 in the example, not double.MaxValue.
            _obnodorMaxValue = LevelColors.Last().MaxLevel;
            _obnodorMinValue = LevelColors.First().MinLevel;
            // Opening the top band lets the maximum itself match, since the band test needs
            // MaxLevel strictly greater than the value. Without this step, 50 would match nothing
            // and get the lowest colour.
            LevelColors.Last().MaxLevel = double.MaxValue;
        }

        /// <summary>
        /// NilimのRoughDegreeを渡す
        /// </summary>
        protected Color GetObnodorFillColor(double landCategoryRate)
        {
            // A value matches a band when MinLevel <= value < MaxLevel, so 20 in the example picks
            // the second band.
            var query = LevelColors.Where(record => record.MaxLevel > landCategoryRate && record.MinLevel <= landCategoryRate).ToList();
            var fillColor = new Color();
            switch (query.Count)
            {
                case 1:
                    fillColor = query[0].AltiColor;
                    break;
                // If two bands match, the later, higher one wins.
                case 2://Max==漏れもないはずだが。。
                    fillColor = query[1].AltiColor;
                    break;
                // With no match, such as NaN or a value below the lowest band, the lowest band's
                // colour is returned.
                default:
                    return LevelColors[0].AltiColor;
            }
            return fillColor;
        }

        private Color GetIxravioFillColor(IxravioLandCategory landCategory)
        {
            switch (landCategory)
            {
                case IxravioLandCategory.HouseOrBuilding:
                    return Color.FromArgb(AlphaRate, Color.Yellow);
                case IxravioLandCategory.CultivatedLand:
                    return Color.FromArgb(AlphaRate, Color.DarkRed);
                case IxravioLandCategory.Wasteland:
                    return Color.FromArgb(AlphaRate, Color.Indigo);
                case IxravioLandCategory.PavingOrLevelingGround:
                    return Color.FromArgb(AlphaRate, Color.DarkOrange);
                case IxravioLandCategory.Riverbed:
                    return Color.FromArgb(AlphaRate, Color.LightGreen);
                // Any other category, including Unestablished, gets alpha 128 on Transparent's
                // colour channels instead of AlphaRate.
                default:
                    return Color.FromArgb(128, Color.Transparent);
            }
        }
    }
}
