/*
 * Writes values taken from GIS files into every map mesh that has a mesh reference: ground height
 * from elevation points, and land category, building share and impervious rate from shapefiles.
 * Import is the entry point: it builds an instance, shows a file dialog and runs the supplied
 * import delegate, turning any exception into a message box. Ground height sorts points into grid
 * cells and averages the points near each mesh centre. The shapefile methods mirror the meshes
 * into an AreaCalc in the same order, let it compute rates, and then copy the results back by
 * index. That index pairing depends on the mesh list built once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dorlevel.AreaCheckLib;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;
using RenvoZa.Gis;
using SharpMap.Geometries;
using AreaMesh = Dorlevel.AreaCheckLib.DataClass.MeshRecord;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// GISデータからメッシュの値を作る: 標高データ(数値地図50mメッシュ(標高)、座標と標高のテキスト)から地盤高、
    /// シェープファイルから粗度(地目)、建物占有率、不浸透面積率(AreaCalc)。地図上のメッシュの全てに書き込む。
    /// </summary>
    public class MeshGisData
    {
        private readonly frmMain _parent;
        private readonly DataManager _data;
        private readonly List<MeshRecord> _meshes;

        public MeshGisData(frmMain parent)
        {
            _parent = parent;
            _data = parent.EditManager;
            // Meshes without a MeshRefernce are dropped. The order fixed here is what NewAreaCalc
            // and CopyResults use to pair each mesh with its area record by index.
            _meshes = _data.MeshMapData.MeshRecords.Cast<MeshRecord>().Where(m => m.MeshRefernce != null).ToList();
        }

        /// <summary>
        /// Decides whether the shapefile imports write the X-Ixravio values or the OBNODOR values.
        /// </summary>
        private bool IsIxravio
        {
            get { return _data.EngineClass == AnalyzeEngine.XIxravio; }
        }

        /// <summary>
        /// GISデータのファイルを選ばせて、その値をメッシュに書き込む
        /// </summary>
        /// <param name="filter">ファイルの種類</param>
        /// <param name="multiselect">いくつものファイルを選べるか</param>
        /// <param name="import">選ばれたファイルから書き込む処理(書き込めたか)</param>
        public static void Import(frmMain parent, string filter, bool multiselect, Func<MeshGisData, string[], bool> import)
        {
            var gisData = new MeshGisData(parent);
            // An empty list means no mesh range is set, so the user is told before any file dialog
            // opens.
            if (gisData._meshes.Count == 0)
            {
                MessageBox.Show("メッシュ範囲が設定されていません。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (var dialog = new OpenFileDialog { Filter = filter, Multiselect = multiselect })
            {
                if (dialog.ShowDialog(parent) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // The delegate returns false when it stops on its own, for example on a
                    // cancelled dialog or when no shapes are found, and only true shows the
                    // success popup. Parse errors thrown inside it land in the catch below.
                    if (import(gisData, dialog.FileNames))
                    {
                        parent.ShowPopup("GISデータをメッシュに設定しました。");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("ファイルを読み込めませんでした。" + Environment.NewLine + ex.Message, "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        #region 地盤高

        /// <summary>
        /// 標高データの点の平均(小数2桁)をメッシュの地盤高にする。点はメッシュ中心からメッシュの幅・高さまでの範囲のもの
        /// (MeshDataTable.UpdateMeshHeight と同じ)。点の無いメッシュはそのまま。
        /// 数値地図(標高)(*.mem)は緯度経度なので、2次メッシュ定義ファイルとメッシュの平面直角座標系で置く。
        /// </summary>
        public bool SetGroundHeight(string[] files)
        {
            // Points from all selected files are collected first, so each mesh averages over every
            // file together.
            var points = new List<AltitudePoint>();
            // Created on the first .mem file only, so the definition file is asked for at most
            // once per import and never for text-only imports.
            MemDemReader demReader = null;
            foreach (var file in files)
            {
                AltitudePoint[] read;
                int xLength, yLength;
                // Any extension other than .mem is read as delimited text, and its points are
                // added with their positions as read, with no projection.
                if (!Path.GetExtension(file).Equals(".mem", StringComparison.OrdinalIgnoreCase))
                {
                    new DelimitedTextParser().GetPoints(file, out read, out xLength, out yLength);
                    points.AddRange(read);
                    continue;
                }
                // Null means the user cancelled a dialog or gave an invalid zone number, which
                // aborts the whole import and discards points already read.
                if (demReader == null && (demReader = NewMemDemReader()) == null)
                {
                    return false;
                }
                if (!demReader.GetPoints(file, out read, out xLength, out yLength))
                {
                    MessageBox.Show("2次メッシュ定義ファイルに無いメッシュのデータです。" + Environment.NewLine + file, "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                // Null entries and heights of -9999 or below are skipped before projecting.
                foreach (var point in read.Where(p => p != null && p.Altitude > -9999))
                {
                    // Uses the world geodetic system and the zone number that NewMemDemReader may
                    // just have stored on the mesh table.
                    var xy = CoordinateTransformer.RectangularFromBL(GeoditicSystemType.World, point.BLLocation, _data.MeshMapData.CoordinateNumber);
                    // The transform's Y becomes the point's X and its X becomes the point's Y,
                    // which is the axis order the cell binning below expects.
                    point.Location = new Point(xy.Y, xy.X);
                    points.Add(point);
                }
            }
            // 点をメッシュの升目ごとに分け、各メッシュは周りの升目の点から探す
            var div = _data.MeshDivInfo;
            // The cell index is the floor of the offset from the grid's top-left corner in
            // divisions, with Y counted downward. For example, with TopLeft (1000, 5000), a width
            // and height of 50, and a point at (1120, 4930), the cell is (2, 1). Floor rather than
            // truncation puts points just left of or above the corner in cell -1, not cell 0.
            var cells = points.ToLookup(p => new System.Drawing.Point((int)Math.Floor((p.Location.X - div.TopLeft.X) / div.DivisionWidth),
                (int)Math.Floor((div.TopLeft.Y - p.Location.Y) / div.DivisionHeight)));
            foreach (var mesh in _meshes)
            {
                BoundingBox box;
                // The search box is built from the mesh centre using one division height and
                // width, so it can reach into neighbouring cells.
                GlobalMethod.MakeSearchRectArea(mesh.MapWorldCenterLocation, div.DivisionHeight, div.DivisionWidth, out box);
                // Because of that reach, the 3x3 block of cells around the mesh's own grid index
                // is scanned. Cells that hold no points give empty sequences from the lookup.
                var inside = (from dx in new[] { -1, 0, 1 }
                              from dy in new[] { -1, 0, 1 }
                              from p in cells[new System.Drawing.Point(mesh.MeshRealXIndex + dx, mesh.MeshRealYIndex + dy)]
                              where p.Location.IsRectIntersects(box)
                              select p).ToList();
                // Meshes with no points inside their box keep their previous ground height.
                if (inside.Count > 0)
                {
                    // For example, heights 10.125 and 10.13 average to 10.1275, which rounds away
                    // from zero to 10.13.
                    mesh.AverageGroundHigher = Math.Round(inside.Average(p => p.Altitude), 2, MidpointRounding.AwayFromZero);
                }
            }
            return true;
        }

        /// <summary>
        /// 2次メッシュ定義ファイルを選ばせ、メッシュの平面直角座標系の番号が無ければ入力させる
        /// </summary>
        private MemDemReader NewMemDemReader()
        {
            using (var dialog = new OpenFileDialog { Title = "2次メッシュ定義ファイル", Filter = "2次メッシュ定義ファイル(*.csv)|*.csv" })
            {
                if (dialog.ShowDialog(_parent) != DialogResult.OK)
                {
                    return null;
                }
                var meshTbl = _data.MeshMapData;
                // A zone number already in the range 1 to 19 is reused. Otherwise the user is
                // asked, and a valid answer is stored on the mesh table for the coordinate
                // transform.
                if (meshTbl.CoordinateNumber < 1 || meshTbl.CoordinateNumber > 19)
                {
                    int number;
                    var input = Microsoft.VisualBasic.Interaction.InputBox("平面直角座標系の番号(1～19)を入力してください。", "平面直角座標系", "");
                    // A cancelled input box returns an empty string, which fails TryParse and
                    // returns null, the same as an out-of-range number.
                    if (!int.TryParse(input, out number) || number < 1 || number > 19)
                    {
                        return null;
                    }
                    meshTbl.CoordinateNumber = number;
                }
                return new MemDemReader(dialog.FileName);
            }
        }

        #endregion

        #region シェープファイル(AreaCalc)

        /// <summary>
        /// 地図上のメッシュを面積計算のメッシュにする(並びは同じ)
        /// </summary>
        private AreaCalc NewAreaCalc()
        {
            var calc = new AreaCalc(_parent);
            // Width and height come from the corner coordinates, with Y decreasing downward. For
            // example, top-left (100, 500), top-right (150, 500) and bottom-left (100, 450) give a
            // 50 by 50 mesh. Records are appended in _meshes order.
            calc.AreaCalcMeshs.MeshRecords.AddRange(_meshes.Select(m => new AreaMesh
            {
                MeshNumber = m.MeshNumber,
                MeshPosX = m.MeshRealXIndex,
                MeshPosY = m.MeshRealYIndex,
                MeshWidth = m.MapWorldTopRight.X - m.MapWorldTopLeft.X,
                MeshHeight = m.MapWorldTopLeft.Y - m.MapWorldBottomLeft.Y,
                TopLeftX = m.MapWorldTopLeft.X,
                TopRightX = m.MapWorldTopRight.X,
                TopRightY = m.MapWorldTopRight.Y,
                BottomRightY = m.MapWorldBottomRight.Y
            }));
            return calc;
        }

        /// <summary>
        /// 面積計算の結果をメッシュに写す
        /// </summary>
        private void CopyResults(AreaCalc calc, Action<MeshRecord, AreaMesh> copy)
        {
            // Index i on both sides assumes AreaCalc still holds one record per mesh in the order
            // NewAreaCalc appended them.
            for (int i = 0; i < _meshes.Count; i++)
            {
                copy(_meshes[i], calc.AreaCalcMeshs.MeshRecords[i]);
            }
        }

        /// <summary>
        /// 土地利用のシェープファイルから、OBNODORは建物以外の底面粗度係数、X-Ixravioは主・副の地目
        /// </summary>
        public bool SetLandCategory(string shapeFile)
        {
            var calc = NewAreaCalc();
            if (IsIxravio)
            {
                // The main and sub land categories come back as numbers and are cast straight to
                // IxravioLandCategory.
                calc.GetIxravioGroundAttributeRecords(shapeFile);
                CopyResults(calc, (mesh, area) =>
                {
                    mesh.IxravioLandCategoryMain = (IxravioLandCategory)area.IxravioLandCategoryMain;
                    mesh.IxravioLandCategorySub = (IxravioLandCategory)area.IxravioLandCategorySub;
                });
                return true;
            }
            calc.GetGroundAttributeRecords(shapeFile);
            // The roughness coefficient is rounded to four decimals away from zero, so 0.03125
            // becomes 0.0313.
            CopyResults(calc, (mesh, area) => mesh.NoBuildingRoughDegree = Math.Round(area.NotBuildingRoughRate, 4, MidpointRounding.AwayFromZero));
            return true;
        }

        /// <summary>
        /// 建物のシェープファイルから建物占有率(OBNODORは%、X-Ixravioは区分)
        /// </summary>
        public bool SetBuildingRate(string[] shapeFiles)
        {
            // Null means no shapes fell inside the mesh range. The user has already been told, so
            // false keeps the success popup from showing.
            var calc = NewBuildingAreaCalc(shapeFiles);
            if (calc == null)
            {
                return false;
            }
            if (IsIxravio)
            {
                calc.GetIxravioBuildingRates();
                CopyResults(calc, (mesh, area) => mesh.IxravioBuildingRate = (IxravioBuildingRate)area.IxravioBuildRate);
                return true;
            }
            calc.GetBuildingRates();
            CopyResults(calc, (mesh, area) => mesh.BuildingShare = area.BuildingAreaRate);
            return true;
        }

        /// <summary>
        /// 不浸透域(建物・舗装面など)のシェープファイルから不浸透面積率(%)
        /// </summary>
        public bool SetImperviousAreaRate(string[] shapeFiles)
        {
            var calc = NewBuildingAreaCalc(shapeFiles);
            if (calc == null)
            {
                return false;
            }
            calc.GetNoPenetrationAreaRate();
            CopyResults(calc, (mesh, area) => mesh.NoPenetrationAreaRate = area.NoPenetrationAreaRate);
            return true;
        }

        /// <summary>
        /// メッシュ範囲にかかる図形を読み込んだ面積計算(図形が無ければ知らせて null)
        /// </summary>
        private AreaCalc NewBuildingAreaCalc(string[] shapeFiles)
        {
            var calc = NewAreaCalc();
            var div = _data.MeshDivInfo;
            foreach (var file in shapeFiles)
            {
                // Each file is read against the extent of the whole mesh grid, given as minimum X,
                // minimum Y, maximum X and maximum Y taken from the top-left and bottom-right
                // corners.
                calc.InitBuildingRecords(file, new BoundingBox(div.TopLeft.X, div.BotoomRight.Y, div.BotoomRight.X, div.TopLeft.Y));
            }
            // The count is checked only after every file has been read.
            if (calc.BuildingRecords.Count == 0)
            {
                MessageBox.Show("メッシュ範囲に図形がありません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return null;
            }
            return calc;
        }

        #endregion
    }
}
