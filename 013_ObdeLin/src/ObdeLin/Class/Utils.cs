/*
 * Static extension helpers for a mesh-based water analysis tool. They cover range division,
 * neighbour and water-way lookup by direction, geometry tests, shapefile handling, number and
 * string formatting, and per-engine checks on mesh attributes. GetSideMeshWithMeshDirection yields
 * four slots in north, east, south, west order, and GetSideWaterWayWithMeshDirection reads them
 * back by those same indexes. Most methods that depend on the analysis engine branch on
 * DataManager.EngineClass. They read either MeshType (Obnodor2) or IxravioMeshAttribute
 * (XIxravio). Two methods run their work on a Task and then block on it, so callers see them as
 * synchronous.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObdeLin.Data;
using SharpMap.Extensions.Data;
using SharpMap.Geometries;
using SourceGrid;
using RenvoZa.Drawing;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Class.Ixravio;
using MeshDirection = ObdeLin.Data.MeshBase.MeshDirection;

namespace ObdeLin.Class
{
    /// <summary>
    /// Obnodor2解析アプリで使うUtils
    /// </summary>
    public static class Utils
    {

        #region WaterWay


        /// <summary>
        /// 値を均等に分割した値を元に、0を含んだ値のリストを取得
        /// </summary>
        /// <param name="start">開始（0も含む)</param>
        /// <param name="end">終了(0を含む)</param>
        /// <param name="divs">分割数</param>
        /// <returns></returns>
        public static List<double> GetProRateValues(this double start, double end, int divs)
        {
            //startからendまで均等配分した値を作る。ただし、0を含む
            double minVal = Math.Min(start, end);
            double maxVal = Math.Max(start, end);
            double width = maxVal - minVal;

            // The result always begins with start itself, and splitMaxIndex steps of divWid are
            // then added one by one. For example, start 0, end 10, divs 3 gives steps of 5 and the
            // list 0, 5, 10. Start 10, end 0 gives -5 and the list 10, 5, 0.
            List<double> elevVal = new List<double>() { start };

            int splitMaxIndex = divs - 1;//分割数から0を引いた分を検索する

            double divWid;
            // When start equals end, the step is forced to 0, so every entry repeats start and the
            // list still has divs entries.
            if (width > 0)
            {
                if (start > end)//降順
                {
                    divWid = -(width / splitMaxIndex);
                }
                else
                {
                    divWid = (width / splitMaxIndex);
                }
            }
            else
            {
                divWid = 0;//同じ値が返されるように常に0
            }

            double currentVal = start;
            // With divs of 1 or less the loop never runs, so only start is returned. In that case
            // a division by zero in the step is a harmless infinity that is never used.
            for (var splitIndex = 0; splitIndex < splitMaxIndex; splitIndex++)
            {
                currentVal += divWid;
                elevVal.Add(currentVal);
            }

            return elevVal;
        }

        /// <summary>
        /// 値を均等に分割した値を元に、0を含んだ値のリストを取得
        /// </summary>
        /// <param name="start">開始（0も含む)</param>
        /// <param name="end">終了(0を含む)</param>
        /// <param name="divs">分割数</param>
        /// <returns></returns>
        public static double GetProRateValue(this double start, double end, int divs)
        {
            //startからendまで均等配分した値を作る。ただし、0を含む
            double minVal = Math.Min(start, end);
            double maxVal = Math.Max(start, end);
            double width = maxVal - minVal;

            // Equal inputs return the negated larger value, so start 3 and end 3 give -3.
            if (width <= 0.0)
                return -maxVal;//一番落ちているところまで水面を下げる

            int splitMaxIndex = divs - 1;//分割数から0を引いた分を検索する

            // The step is negative whatever the input order. For example, start 2, end 8, divs 4
            // gives width 6, 3 intervals and -2.
            double divWid = -(width / splitMaxIndex);//下がっていくため-をつける
            return divWid;
        }

        #region モデルセル

        /// <summary>
        /// 未使用（方向を考慮しない場合）
        /// </summary>
        /// <param name="meshTbl"></param>
        /// <param name="centerMesh"></param>
        /// <returns></returns>
        public static List<MeshRecord> GetSideMeshWithMeshDirection(this MeshDataTable meshTbl, MeshRecord centerMesh)
        {
            // The list always has exactly four slots, north, east, south and west, with null where
            // the neighbour index falls off the table. Callers index it positionally.
            List<MeshRecord> sideWWMeshs = new List<MeshRecord>();

            MeshRecord northSideMesh, eastSideMesh, southSideMesh, westSideMesh;

            //北側：左上から右下の場合は北側
            int yDouble = centerMesh.MeshRealYIndex - 1;
            // North is one row up (Y index minus 1), so row 0 has no north neighbour.
            if (yDouble < 0)
                northSideMesh = null;
            else
                meshTbl.GetMeshRecord(centerMesh.MeshRealXIndex, yDouble, out northSideMesh);
            sideWWMeshs.Add(northSideMesh);

            //東側：左上から右下の場合は東側
            int xDouble = centerMesh.MeshRealXIndex + 1;
            // The east neighbour is looked up only while x + 1 is below MeshXCount - 1. With
            // MeshXCount 10, a centre at x 8 gives x + 1 = 9, and the slot becomes null.
            if (xDouble >= meshTbl.MeshXCount - 1)
                eastSideMesh = null;
            else
                meshTbl.GetMeshRecord(xDouble, centerMesh.MeshRealYIndex, out eastSideMesh);
            sideWWMeshs.Add(eastSideMesh);


            //南側：左上から右下の場合は南側
            yDouble = centerMesh.MeshRealYIndex + 1;
            // South is one row down. The bound here is the full MeshYCount, so any Y index up to
            // MeshYCount - 1 is looked up.
            if (yDouble >= meshTbl.MeshYCount)
                southSideMesh = null;
            else
                meshTbl.GetMeshRecord(centerMesh.MeshRealXIndex, yDouble, out southSideMesh);
            sideWWMeshs.Add(southSideMesh);

            //西側：左上から右下の場合は西側
            xDouble = centerMesh.MeshRealXIndex - 1;
            if (xDouble < 0)
                westSideMesh = null;
            else
                meshTbl.GetMeshRecord(xDouble, centerMesh.MeshRealYIndex, out westSideMesh);
            sideWWMeshs.Add(westSideMesh);

            return sideWWMeshs;
        }

        #region ShortCut


        /// <summary>
        /// メッシュ番号からメッシュレコードを抽出
        /// </summary>
        /// <param name="meshTbl">検索元</param>
        /// <param name="meshNumber">メッシュ番号</param>
        /// <returns></returns>
        public static MeshRecord GetMeshRecord(this MeshDataTable meshTbl, int meshNumber)
        {
            MeshRecord rec;
            // Each of these three wrappers turns the table's out-parameter lookup into a return
            // value. C# picks the overload from the argument types: int arguments mean a mesh
            // number or grid index, double arguments mean map coordinates.
            meshTbl.GetMeshRecord(meshNumber, out rec);

            return rec;
        }

        /// <summary>
        /// メッシュ位置からメッシュレコードを抽出
        /// </summary>
        /// <param name="meshTbl">検索元</param>
        /// <param name="x">Xメッシュ位置</param>
        /// <param name="y">Yメッシュ位置</param>
        /// <returns></returns>
        public static MeshRecord GetMeshRecord(this MeshDataTable meshTbl, int x, int y)
        {
            MeshRecord rec;
            // Both arguments are ints, so this is the grid-index lookup rather than the coordinate
            // overload below.
            meshTbl.GetMeshRecord(x, y, out rec);

            return rec;
        }

        /// <summary>
        /// 座標位置位置からメッシュレコードを抽出
        /// </summary>
        /// <param name="meshTbl">検索元</param>
        /// <param name="x">Xメッシュ位置</param>
        /// <param name="y">Yメッシュ位置</param>
        /// <returns></returns>
        public static MeshRecord GetMeshRecord(this MeshDataTable meshTbl, double x, double y)
        {
            MeshRecord rec;
            // Double arguments select the coordinate-based lookup. IsCalcMesh(Point) relies on
            // this by passing Point.X and Point.Y.
            meshTbl.GetMeshRecord(x, y, out rec);

            return rec;
        }



        /// <summary>
        /// ポンプデータの検索
        /// </summary>
        /// <param name="ptbl"></param>
        /// <param name="meshNumber">メッシュ番号</param>
        /// <returns>ポンプデータが存在しなければnull</returns>
        public static PumpDataRecord GetPumpRecord(this PumpDataTable ptbl, int meshNumber)
        {
            // Records are kept in table order and the first one placed on the mesh wins. An empty
            // match returns null instead of throwing as First() would.
            List<PumpDataRecord> records =
                ptbl.PumpDataRecords.Where(record => record.PumpPositionMesh == meshNumber).ToList();

            if (records.Any())
                return records.First();

            return null;
        }

        /// <summary>
        /// 水路リストからメッシュ番号の抽出
        /// </summary>
        /// <param name="wwTbl">検索元</param>
        /// <param name="meshNumber">メッシュ番号</param>
        /// <returns></returns>
        public static WaterWayDataGroup SearchGroup(this WaterWayDataTable wwTbl, int meshNumber)
        {
            WaterWayDataGroup grp;
            // Whatever the table's out-parameter search leaves in grp is returned unchanged.
            wwTbl.SearchGroup(meshNumber, out grp);

            return grp;
        }

        #endregion


        /// <summary>
        /// モデルセルに接している水路情報のリスト
        /// </summary>
        /// <param name="wwTbl"></param>
        /// <param name="sideMeshs"></param>
        /// <returns></returns>
        public static List<WaterWayDataGroup> GetSideWaterWayWithMeshDirection(this WaterWayDataTable wwTbl,
            List<MeshRecord> sideMeshs)
        {
            // The list must hold at least four entries in north, east, south, west order, as
            // produced by GetSideMeshWithMeshDirection. Fewer entries throw
            // ArgumentOutOfRangeException.
            MeshRecord northSideMesh = sideMeshs[0];
            MeshRecord eastSideMesh = sideMeshs[1];
            MeshRecord southSideMesh = sideMeshs[2];
            MeshRecord westSideMesh = sideMeshs[3];
            // The output keeps the same four slot positions. A null mesh yields a null group, and
            // otherwise the slot holds whatever SearchGroup returns for that mesh number.
            List<WaterWayDataGroup> sideWaterWayGroups = new List<WaterWayDataGroup>();
            //メッシュの方向に合わせて水路を取得する（左上から右下を考慮した場合）
            if (northSideMesh == null)
                sideWaterWayGroups.Add(null);
            else
                sideWaterWayGroups.Add(wwTbl.SearchGroup(northSideMesh.MeshNumber));

            if (eastSideMesh == null)
                sideWaterWayGroups.Add(null);
            else
                sideWaterWayGroups.Add(wwTbl.SearchGroup(eastSideMesh.MeshNumber));

            if (southSideMesh == null)
                sideWaterWayGroups.Add(null);
            else
                sideWaterWayGroups.Add(wwTbl.SearchGroup(southSideMesh.MeshNumber));

            if (westSideMesh == null)
                sideWaterWayGroups.Add(null);
            else
                sideWaterWayGroups.Add(wwTbl.SearchGroup(westSideMesh.MeshNumber));

            return sideWaterWayGroups;
        }

        #endregion

        /// <summary>
        /// meshTblからMeshCodeが発番されているレコード一覧を取得する
        /// </summary>
        /// <param name="meshTbl"></param>
        /// <returns></returns>
        public static IList<MeshRecord> GetMeshList(this MeshDataTable meshTbl, bool getEmptyMesh = true)
        {
            try
            {
                // Both branches sort ascending by MeshNumber. With getEmptyMesh false, records
                // whose MeshType is Empty are dropped first.
                if (getEmptyMesh)
                    return meshTbl.MeshRecords.Cast<MeshRecord>().OrderBy(record => record.MeshNumber).ToList();

                return meshTbl.MeshRecords.Cast<MeshRecord>().Where(record => record.MeshType != MeshDataTable.MeshType.Empty).OrderBy(record => record.MeshNumber).ToList();
            }
            catch (Exception)
            {
                // Any failure, including a record that cannot be cast to MeshRecord while the
                // query runs in ToList, is turned into null, so callers must test for null.
                return null;
            }
        }

        #endregion

        #region 並列計算

        /// <summary>
        /// 推奨する動作スレッド数を計算
        /// </summary>
        /// <returns></returns>
        public static int RecommendedThreadCount()
        {
            // Two processors are left free and the count never drops below 1. For example, 8
            // processors give 6, and 2 processors give 0, which is raised to 1.
            int thCount = Environment.ProcessorCount - 2;

            if (thCount < 1)
                thCount = 1;

            return thCount;
        }


        #endregion


        #region RectangleD

        /// <summary>
        /// RectangleDの左上の位置から中央の位置を計算する
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public static PointD RectangleCenter(this RectangleD rect)
        {
            // Y is taken as growing upward, so the centre lies below Top. Left 10, Top 50, Width 4
            // and Height 6 give (12, 47).
            return new PointD(rect.Left + rect.Width / 2.0, rect.Top - rect.Height / 2.0);
        }

        #endregion


        #region Mesh

        public static MeshDirection GetReverseDirection(this MeshDirection direction)
        {
            // Opposite pairs are swapped, なし maps to itself, and any other enum value throws.
            switch (direction)
            {
                case MeshDirection.なし:
                    return MeshDirection.なし;
                case MeshDirection.北側:
                    return MeshDirection.南側;
                case MeshDirection.東側:
                    return MeshDirection.西側;
                case MeshDirection.南側:
                    return MeshDirection.北側;
                case MeshDirection.西側:
                    return MeshDirection.東側;
                default:
                    throw new ArgumentOutOfRangeException("direction");
            }
        }

        #endregion

        #region FilePath

        /// <summary>
        /// アプリケーションで使う一時フォルダのパス
        /// </summary>
        /// <returns></returns>
        public static string GetTempPath()
        {
            // The subfolder is appended to the user's temp directory with a trailing separator.
            // The folder is only named here, not created.
            string tempDir = Path.GetTempPath();
            return Path.Combine(tempDir, "quaroMex\\CFV3\\");
        }

        /// <summary>
        /// 地図用の一時フォルダのパス
        /// </summary>
        /// <returns></returns>
        public static string GetTempMapPath()
        {
            string tempDir = Path.GetTempPath();
            // The map folder is a Map child of the folder returned by GetTempPath.
            return Path.Combine(tempDir, "quaroMex\\CFV3\\Map\\");
        }

        #endregion

        #region Ixravio

        /// <summary>
        /// 岡部法：設定した遮断方向と、逆方向での遮断も合わせて設定
        /// 南&北、東&西で方向を固定
        /// </summary>
        /// <returns>Key:メッシュ方向,Value:カット方向</returns>
        public static Dictionary<int, MeshDirection> GetIxravioCutDirectionDict(this WaterWayDataGroup grpRec, bool isSewage)
        {

            // The isSewage flag alone picks which of the group's two cut-direction dictionaries is
            // returned.
            if (isSewage)
            {
                return grpRec.IxravioCutDirectionOfSewage;
            }

            return grpRec.IxravioCutDirectionOfWaterWay;
        }
        #endregion

        public static bool ValidateDoubleValue(this Double chkValue, int integerDegit, int decimalDigits)
        {

            // Trailing zeros of the decimal part are trimmed so 1.50 counts as one decimal place;
            // the integer part keeps all its digits. The split relies on '.' as the decimal
            // separator of the current culture; a leading minus sign counts toward the integer
            // digits.
            string[] valueStrings = chkValue.ToString().Split(new char[] {'.'});
            // A value whose text has no '.', such as a whole number or exponent form like 1E-05,
            // is checked as if all its characters were integer digits.
            if (valueStrings.Length == 1)
            {
                //整数のみ入力されているかチェック
                return valueStrings[0].Length <= integerDegit;
            }

            // Both parts must fit. For example, 1234.5 fails an integer limit of 3, and 12.340
            // (text "12.34") passes a decimal limit of 2.
            return valueStrings[0].Length <= integerDegit && !(valueStrings[1].TrimEnd(new char[] {'0'}).Length > decimalDigits);
        }

        #region 部品

        /// <summary>
        /// コントロール一覧から、指定した名前のコントロールを取得する
        /// 再帰検索あり
        /// </summary>
        /// <param name="cotrolList"></param>
        /// <param name="targetName"></param>
        /// <returns>コントロール。存在しない場合はnull</returns>
        public static Control GetControlByName(this Control.ControlCollection cotrolList, string targetName)
        {
            // The search is depth-first, and each control's children are searched before its own
            // name is compared. A matching descendant is therefore returned ahead of a same-named
            // ancestor, and null means no match anywhere in the tree.
            foreach (Control ctrl in cotrolList)
            {
                #region 再帰検索するとき

                //子コントロールを持っている場合は、子コントロールから探す
                if (ctrl.HasChildren)
                {
                    Control childCtrl = ctrl.Controls.GetControlByName(targetName);
                    if (childCtrl != null)
                        return childCtrl;
                }

                #endregion

                if (ctrl.Name == targetName)
                    return ctrl;
            }

            return null;
        }

        /// <summary>
        /// ツールバーの部品名を入れているディクショナリから、名前でツールバー部品を取得する
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ToolStrip GetToolBarByName(this Dictionary<string, ToolStrip> dict, string name)
        {
            ToolStrip tool;
            // TryGetValue keeps a missing key from throwing KeyNotFoundException, and the miss is
            // reported as null.
            bool b = dict.TryGetValue(name, out tool);

            if (b)
                return tool;

            return null;
        }


        /// <summary>
        /// ツールバーの部品名を入れているディクショナリから、名前でツールバーボタンを取得する
        /// </summary>
        /// <param name="dict"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static ToolStripButton GetToolBarMenuByName(this Dictionary<string, ToolStripButton> dict, string name)
        {
            ToolStripButton tool;
            // This works the same as GetToolBarByName, but for buttons: a missing name yields
            // null.
            bool b = dict.TryGetValue(name, out tool);

            if (b)
                return tool;

            return null;
        }

        #endregion


        #region 角度変換


        public static double AngleToRadian(this double angle)
        {
            // Degrees are multiplied by π/180, so 180 gives π.
            return angle * Math.PI / 180.0;
        }
        public static double RadianToAngle(this double radian)
        {
            // The result is rounded to whole degrees with Math.Round's default midpoint-to-even
            // rule. For example, 0.5 rad, about 28.65°, gives 29.
            return Math.Round(radian * 180.0 / Math.PI, 0);
        }
        #endregion


        public static PointD RadianToPosition(this double length, double radian)
        {

            // Polar to Cartesian conversion about the origin: length 2 at π/2 gives about (0, 2).
            double x = length * Math.Cos(radian);
            double y = length * Math.Sin(radian);
            return new PointD(x, y);
        }


        #region FileSystem

        /// <summary>
        /// Shapeファイル名から関連するファイル名を削除
        /// </summary>
        /// <param name="fileName"></param>
        public static void DeleteShapeFiles(this string fileName)
        {
            // The given file and its .shx, .dbf, .prj and .shp.sidx siblings with the same base
            // name are deleted. Exceptions from File.Delete, such as a locked file, propagate to
            // the caller.
            string plsName = Path.GetFileNameWithoutExtension(fileName);
            string directoryName = Path.GetDirectoryName(fileName);

            // A path with no directory part, such as a root, leaves every file in place.
            if (directoryName == null)
                return;

            if (File.Exists(fileName))
                File.Delete(fileName);

            string shxFileName = Path.Combine(directoryName, plsName + ".shx");
            if (File.Exists(shxFileName))
                File.Delete(shxFileName);

            string dbfFileName = Path.Combine(directoryName, plsName + ".dbf");
            if (File.Exists(dbfFileName))
                File.Delete(dbfFileName);

            string prjFileName = Path.Combine(directoryName, plsName + ".prj");
            if (File.Exists(prjFileName))
                File.Delete(prjFileName);

            string shpSidxFileName = Path.Combine(directoryName, plsName + ".shp.sidx");
            if (File.Exists(shpSidxFileName))
                File.Delete(shpSidxFileName);
        }

        /// <summary>
        /// Shapeファイルを平面座標系に変換する
        /// </summary>
        /// <param name="shapeFileName">座標系４１４７のファイル</param>
        /// <param name="exportFileName">座標系が変換されたファイル名（平面座標系になる）</param>
        /// <param name="jpRectNo">平面座標系の番号</param>
        /// <returns>成功した:true/失敗:false</returns>
        public static bool ConverJgd2000ToJpRect(this string shapeFileName, string exportFileName, int jpRectNo)
        {

            bool success = false;
            // The work runs on a task, but Task.WaitAll below blocks until it ends. The captured
            // success flag is read only after that wait.
            Task task = Task.Factory.StartNew(() =>
                {
                    // A null output name leaves success false.
                    if (exportFileName == null)
                        return;

                    try
                    {
                        // Any existing output shapefile set is cleared first so the existence
                        // check at the end reflects this run. If deletion fails, the method
                        // returns false.
                        exportFileName.DeleteShapeFiles();
                    }
                    catch (Exception)
                    {
                        return;
                    }

                    // The zone number is added to a base of 2442 to form the target EPSG code. For
                    // example, jpRectNo 9 gives EPSG:2451.
                    int jpEpsg = 2442 + jpRectNo;

                    try
                    {
                        StringBuilder cmdBuild = new StringBuilder();

                        string epgDir = Path.GetDirectoryName(exportFileName);
                        string fwDirPath = Path.GetDirectoryName(FwToolsHelper.CurrentFWToolsPath).Trim();

                        // The batch file changes to the tools directory, calls setfw.bat there,
                        // and then changes to the export directory before running ogr2ogr. The /D
                        // switch also changes drive when needed.
                        cmdBuild.Append("CD /D ");
                        cmdBuild.Append('"');
                        // Batch files expand %name%, so every literal '%' in a path is doubled to
                        // survive that expansion. The same is done for every path written below.
                        cmdBuild.Append(fwDirPath.Replace("%", "%%"));
                        cmdBuild.Append('"');
                        cmdBuild.Append(Environment.NewLine);

                        cmdBuild.Append("");
                        cmdBuild.Append("call setfw.bat");
                        cmdBuild.Append(Environment.NewLine);

                        cmdBuild.Append("CD /D ");
                        cmdBuild.Append('"');
                        cmdBuild.Append(epgDir.Replace("%", "%%"));
                        cmdBuild.Append('"');
                        cmdBuild.Append(Environment.NewLine);

                        // The ogr2ogr line has the shape ogr2ogr -t_srs EPSG:n "output" -s_srs
                        // EPSG:4326 "input".
                        cmdBuild.Append("ogr2ogr");
                        cmdBuild.Append(" ");
                        cmdBuild.Append(" -t_srs EPSG:");
                        cmdBuild.Append(Convert.ToString(jpEpsg));
                        cmdBuild.Append(" ");

                        //出力先
                        cmdBuild.Append('"');
                        cmdBuild.Append(exportFileName.Replace("%", "%%"));
                        cmdBuild.Append('"');
                        cmdBuild.Append(" ");

                        //元の座標系を指定する
                        cmdBuild.Append(" -s_srs EPSG:4326 ");
                        cmdBuild.Append(" ");

                        //ファイル指定
                        cmdBuild.Append('"');
                        cmdBuild.Append(shapeFileName.Replace("%", "%%"));
                        cmdBuild.Append('"');
                        cmdBuild.Append(Environment.NewLine);

                        cmdBuild.Append("");

                        // The script is written next to the output as BlToXy.bat and replaced on
                        // every call. Code page 932 is used so that Japanese characters in paths
                        // reach cmd intact.
                        string cmdFileName = Path.Combine(Path.GetDirectoryName(exportFileName), "BlToXy.bat");

                        File.WriteAllText(cmdFileName, cmdBuild.ToString(), Encoding.GetEncoding(932));

                        ProcessStartInfo psInfo = new ProcessStartInfo();
                        psInfo.FileName = cmdFileName;
                        psInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        psInfo.WorkingDirectory = epgDir;
                        Process ps = Process.Start(psInfo);

                        // This blocks until the batch process ends. Its exit code is not
                        // inspected.
                        ps.WaitForExit();

                        // Success means only that the output shapefile now exists.
                        success = File.Exists(exportFileName);
                    }
                    catch (Exception)
                    {
                        success = false;
                    }
                });

            // The caller's thread waits here, so the method returns only after the conversion has
            // finished or failed.
            Task.WaitAll(task);

            return success;
        }

        #endregion

        #region Math

        public static bool IsEven(this int value)
        {
            // Negative odd values give a remainder of -1, so they are correctly reported as not
            // even.
            return value % 2 == 0;
        }

        public static double GetMedian(this List<double> values, bool isAlreadySorted = false)
        {

            // An empty list gives 0.0 instead of throwing.
            if (values.Count == 0)
                return 0.0;

            if (values.Count == 1)
                return values[0];

            // When isAlreadySorted is true, the list is used as given without any check. Otherwise
            // a sorted copy is made and the caller's list is left unchanged.
            List<double> sortList = isAlreadySorted ? values : values.OrderBy(t => t).ToList();

            int splitIndex;
            if (sortList.Count.IsEven())
            {
                // With an even count, the two middle values are averaged. For example, [1, 3, 5,
                // 7] takes indexes 1 and 2 and returns 4.
                splitIndex = sortList.Count / 2 - 1;
                List<double> midList = new List<double>() { sortList[splitIndex], sortList[splitIndex + 1] };

                return midList.Average(t => t);
            }

            // With an odd count, the single middle value is returned. For example, [9, 1, 5] sorts
            // to [1, 5, 9] and returns 5.
            splitIndex = sortList.Count / 2;
            return sortList[splitIndex];
        }

        #endregion

        #region サマリーリスト

        /// <summary>
        /// 次の行のに移動
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="activePos"></param>
        /// <param name="addCol"></param>
        /// <param name="addRow"></param>
        /// <param name="minCol"></param>
        /// <param name="minRow"></param>
        public static void MoveNextCell(this Grid ctrl, Position activePos, int addCol, int addRow, int minCol = 0, int minRow = 0)
        {
            // The row and the column are moved and wrapped independently. Wrapping the column back
            // to minCol does not advance the row.
            Position pos = activePos;
            int nextRow = pos.Row + addRow;
            int nextCol = pos.Column + addCol;
            // An out-of-range column in either direction resets to minCol. For example, with 5
            // columns, column 4 plus 1 gives 5, which wraps to minCol.
            if (nextCol >= ((ColumnsBase)ctrl.Columns).Count || nextCol < 0)
            {
                nextCol = minCol;
            }
            if (nextRow >= ((RowsBase)ctrl.Rows).Count || nextRow < 0)
            {
                nextRow = minRow;
            }
            Position p = new Position(nextRow, nextCol);
            ((GridVirtual)ctrl).Selection.Focus(p, true);
        }

        #endregion

        #region その他


        /// <summary>
        /// オブジェクトのディープコピー
        /// DataTable等も可能
        /// </summary>
        /// <param name="sourceObject"></param>
        /// <returns></returns>
        public static object DeepClone(this object sourceObject)
        {
            // The object is serialized to memory and read straight back, so the whole object graph
            // must be marked serializable or BinaryFormatter throws. The result is typed object
            // and must be cast by the caller.
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, sourceObject);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// StreamReaderのReadLineの値を補正する
        /// NaNの時に0.00に置き換える
        /// 日付の文字列はなし
        /// </summary>
        /// <param name="targetStrings"></param>
        /// <returns></returns>
        public static string ReplaceDoubleFailString(this string targetStrings)
        {
            // Each replacement keeps the text length so fixed-width columns stay aligned: " NaN"
            // and "0.00" are both four characters. Only a NaN preceded by a space matches, in any
            // letter case.
            string newString = Regex.Replace(targetStrings, " NaN", "0.00", RegexOptions.IgnoreCase);

            // "infinity" and its eight-character replacement keep the same width, and IgnoreCase
            // also catches "Infinity".
            newString = Regex.Replace(newString, "infinity", "    0.00", RegexOptions.IgnoreCase);

            // A run of eight asterisks is also replaced by an eight-character zero.
            newString = newString.Replace("********", "    0.00");
            return newString;
        }

        public static List<string> SubStringAtStringCount(this string src, int stringLength)
        {
            List<string> strs = new List<string>();

            // The chunk count is rounded up so a shorter tail gets its own chunk. For example,
            // "abcdefg" with length 3 gives "abc", "def" and "g". An empty string gives an empty
            // list.
            int counter = (int)Math.Ceiling((Double)src.Length / (Double)(stringLength));
            for (int i = 0; i < counter; i++)
            {

                int indexCount = (stringLength * i);
                if (indexCount >= src.Length)
                    break;

                if (indexCount + stringLength > src.Length)
                    strs.Add(src.Substring(indexCount));
                else
                    strs.Add(src.Substring(indexCount, stringLength));
            }

            return strs;
        }

        #region 文字列解析

        public static int ToInt32(this string value)
        {
            int result;
            // An unparsable or null input returns 0, so a real 0 cannot be told apart from bad
            // input.
            if (int.TryParse(value, out result)) return result;
            return 0;
        }

        #endregion

        /// <summary>
        /// ガベージコレクション
        /// </summary>
        public static void ForceGarbageCollect()
        {
            // The second Collect reclaims objects whose finalizers ran during
            // WaitForPendingFinalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        /// <summary>
        /// output時間を分かりやすくする
        /// 単位Hを明記しないのは見難いため
        /// </summary>
        /// <param name="dataMgr"></param>
        /// <param name="timeOrderIndex"></param>
        /// <returns></returns>
        public static string GetIxravioOutputFileTime(this DataManager dataMgr, int timeOrderIndex)
        {
            DateTime startTime = dataMgr.IxravioDataInterval.StartDateTime;
            // OutputTimeDistance is treated as minutes and scaled by timeOrderIndex.
            int outputFileTime = dataMgr.IxravioDataInterval.OutputTimeDistance;
            //XOkabeの場合分単位で計算されているため、秒になおす
            int outputFileTimeSeconds = outputFileTime * 60;

            DateTime currentTime = startTime.AddSeconds(outputFileTimeSeconds * timeOrderIndex);

            TimeSpan outputTimeSpan = currentTime - startTime;
            // Whole hours are taken by truncation. TotalHours includes days, so 26 hours prints as
            // 26, and values over 99 print with more digits.
            double hourDouble = outputTimeSpan.TotalHours.ToRoundDown(0);

            // For example, an interval of 30 and index 5 give 9000 s, which is 2.5 h, and the
            // label "02-30". Minutes is the 0-59 component left after whole hours.
            string timeString = hourDouble.ToString("00") + "-" + outputTimeSpan.Minutes.ToString("00");

            return timeString;
        }

        /// <summary>
        /// 切り落とし
        /// 例：0.xd 2位まで指定した場合は、0.xxをのこす
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static double ToRoundDown(this double value, int digits)
        {
            // Values are truncated toward zero at the given digit. For example, 2.567 at 2 digits
            // gives 2.56 and -2.567 gives -2.56. A negative digit count truncates to tens and
            // beyond.
            var d = Math.Pow(10, digits);
            if (value > 0)
            {
                return Math.Floor(value * d) / d;
            }
            else
            {
                return Math.Ceiling(value * d) / d;
            }
        }

        /// <summary>
        /// 周辺メッシュのうち計算対象メッシュ数
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public static int GetSideCalcMeshCount(this MeshRecord rec, MeshDataTable meshTbl, bool isIxravio)
        {
            // Each Connect field holds a mesh number, with -1 meaning no neighbour, so the count
            // ranges from 0 to 4.
            int northMesh = rec.ConnectMeshNorth;
            int eastMesh = rec.ConnectMeshEast;
            int southMesh = rec.ConnectMeshSouth;
            int westMesh = rec.ConnectMeshWest;

            int calcMeshCount = 0;
            if (northMesh != -1)
            {
                MeshRecord northRec = meshTbl.GetMeshRecord(northMesh);
                // A neighbour whose lookup yields null is not counted, because HasCalcMeshAttr
                // returns false for null.
                if (northRec.HasCalcMeshAttr(isIxravio))
                    calcMeshCount++;
            }

            if (eastMesh != -1)
            {
                MeshRecord eastRec = meshTbl.GetMeshRecord(eastMesh);
                if (eastRec.HasCalcMeshAttr(isIxravio))
                    calcMeshCount++;
            }

            if (southMesh != -1)
            {
                MeshRecord southRec = meshTbl.GetMeshRecord(southMesh);
                if (southRec.HasCalcMeshAttr(isIxravio))
                    calcMeshCount++;
            }

            if (westMesh != -1)
            {
                MeshRecord westRec = meshTbl.GetMeshRecord(westMesh);
                if (westRec.HasCalcMeshAttr(isIxravio))
                    calcMeshCount++;
            }
            return calcMeshCount;
        }

        private static bool HasCalcMeshAttr(this MeshRecord rec, bool isIxravio)
        {
            if (rec == null)
                return false;

            // This returns true when the attribute is CalculationMesh; callers get the count of
            // neighbours that are calculation meshes.
            if (isIxravio)
            {
                if (rec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh)
                    return true;

                return false;
            }

            // Without the Ixravio flag, the Obnodor2 attribute MeshType is checked instead.
            if (rec.MeshType == MeshDataTable.MeshType.CalculationMesh)
                return true;

            return false;
        }

        /// <summary>
        /// ポリゴンに交差するメッシュのリスト
        /// </summary>
        /// <param name="meshTbl"></param>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static List<MeshRecord> GetMeshRecordsWithIntersects(this MeshDataTable meshTbl, Polygon poly)
        {
            // Work is done in two stages. A sequential bounding-box filter first discards meshes
            // far from the polygon, and then the exact edge and winding test runs in parallel on
            // the rest.
            BoundingBox polyRect = poly.GetBoundingBox();

            //ポリゴン内に収まるメッシュを検索
            MeshRecord[] targetMeshRecs = meshTbl.MeshRecords.Cast<MeshRecord>().Select(rec => rec).Where(rec =>
            {
                BoundingBox meshRect = new BoundingBox(rec.MapWorldBottomLeft, rec.MapWorldTopRight);
                return meshRect.Intersects(polyRect);
            }).ToArray();

            // ConcurrentBag accepts adds from the parallel workers, so the returned list has no
            // defined order, not even by mesh number.
            ConcurrentBag<MeshRecord> result = new ConcurrentBag<MeshRecord>();
            Parallel.ForEach(targetMeshRecs, rec =>
            {
                // The mesh outline is closed by repeating the top-left corner at the end, which
                // gives the closed ring LinearRing needs and the n-1 edges the loops below expect.
                Point[] polyPoints =
                {
                    new Point(rec.MapWorldTopLeft.X, rec.MapWorldTopLeft.Y),
                    new Point(rec.MapWorldTopRight.X, rec.MapWorldTopRight.Y),
                    new Point(rec.MapWorldBottomRight.X, rec.MapWorldBottomRight.Y),
                    new Point(rec.MapWorldBottomLeft.X, rec.MapWorldBottomLeft.Y),
                    new Point(rec.MapWorldTopLeft.X, rec.MapWorldTopLeft.Y)
                };

                LinearRing ext = new LinearRing(polyPoints);
                Polygon polygram = new Polygon(ext);

                if (IsIntersects(poly, polygram))
                {
                    result.Add(rec);
                }

            });

            return result.ToList();
        }

        private static bool IsIntersects(Polygon baseFramePoly, Polygon crossCheckPoly)
        {

            // Both vertex lists are closed rings, so Count - 1 edges are compared pairwise, and
            // any single crossing makes the meshes overlap.
            var borderPoints = baseFramePoly.ExteriorRing.Vertices;
            var checkareaPoints = crossCheckPoly.ExteriorRing.Vertices;

            int crossCount = 0;

            //重なる方をチェック
            for (int i = 0; i < checkareaPoints.Count - 1; i++)
            {
                List<Point> pc = new List<Point>() {
                    new Point(checkareaPoints[i].X, checkareaPoints[i].Y),
                    new Point(checkareaPoints[i + 1].X, checkareaPoints[i + 1].Y) };

                LineString lineCheckarea = new LineString(pc);

                for (int j = 0; j < borderPoints.Count - 1; j++)
                {
                    List<Point> pb = new List<Point>() {
                        new Point(borderPoints[j].X, borderPoints[j].Y),
                        new Point(borderPoints[j + 1].X, borderPoints[j + 1].Y) };

                    LineString lineBorder = new LineString(pb);

                    var intersecter = GetIntersectionPoint(lineCheckarea, lineBorder);

                    if (!intersecter.IsEmpty)
                    {
                        crossCount++;
                    }
                }
            }

            // With no crossing edges, the mesh can still lie wholly inside the polygon. A non-zero
            // winding number at the mesh centroid catches that case.
            var winding = WindingNumberCount(baseFramePoly, crossCheckPoly.Centroid);
            if (crossCount > 0 || winding != 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// Only each line's start and end points are used, so each input is treated as a single
        /// segment. The result is an empty Point when the segments do not meet.
        /// </summary>
        public static GisSharpBlog.NetTopologySuite.Geometries.Point GetIntersectionPoint(LineString line1, LineString line2)
        {
            //重なる方の線
            var coords1 = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate[2];
            coords1[0] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(line1.StartPoint.X, line1.StartPoint.Y);
            coords1[1] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(line1.EndPoint.X, line1.EndPoint.Y);
            var geoLine1 = new GisSharpBlog.NetTopologySuite.Geometries.LineString(coords1);

            //乗った方の線
            var coords2 = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate[2];
            coords2[0] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(line2.StartPoint.X, line2.StartPoint.Y);
            coords2[1] = new GisSharpBlog.NetTopologySuite.Geometries.Coordinate(line2.EndPoint.X, line2.EndPoint.Y);
            var geoLine2 = new GisSharpBlog.NetTopologySuite.Geometries.LineString(coords2);

            // For collinear overlapping segments the intersection is a line. Only its first
            // coordinate is returned.
            var intersecter = geoLine1.Intersection(geoLine2);
            if (!intersecter.IsEmpty)
            {
                return new GisSharpBlog.NetTopologySuite.Geometries.Point(intersecter.Coordinate.X, intersecter.Coordinate.Y);
            }

            return (GisSharpBlog.NetTopologySuite.Geometries.Point)GisSharpBlog.NetTopologySuite.Geometries.Point.Empty;
        }

        /// <summary>
        /// 座標点がポリゴン内か外かを判定します(巻き数)
        /// </summary>
        /// <param name="checkAreaPoly">領域を示すポリゴン。閉じたポリゴンであること。</param>
        /// <param name="checkPoint">チェック点のワールド座標</param>
        /// <returns>巻き数。0でないなら内部</returns>
        public static int WindingNumberCount(Polygon checkAreaPoly, Point checkPoint)
        {
            // 判定結果
            int counter = 0;

            // 検討ポリゴンの座標点(終点=始点)
            var points = checkAreaPoly.ExteriorRing.Vertices;
            // Each edge that crosses the point's horizontal line to the right of the point adds 1
            // going up or subtracts 1 going down. Each test closes one end and leaves the other
            // open so a vertex at exactly the point's Y is counted once. Both branches need the
            // edge's two Y values to differ, so the division is never by zero.
            for (int i = 0; i < points.Count - 1; i++)
            {
                if (points[i].Y <= checkPoint.Y &&
                    points[i + 1].Y > checkPoint.Y)
                {
                    // This is the X where the edge crosses the point's Y. For example, in the unit
                    // square (0,0),(1,0),(1,1),(0,1) with point (0.5,0.5), the edge from (1,0) up
                    // to (1,1) gives X = 1 > 0.5 and a winding of +1.
                    var vt = (checkPoint.Y - points[i].Y) / (points[i + 1].Y - points[i].Y);
                    if (checkPoint.X < points[i].X + vt * (points[i + 1].X - points[i].X))
                    {
                        counter++;
                    }
                }
                else if (points[i].Y > checkPoint.Y &&
                         points[i + 1].Y <= checkPoint.Y)
                {
                    var vt = (checkPoint.Y - points[i].Y) / (points[i + 1].Y - points[i].Y);
                    if (checkPoint.X < points[i].X + vt * (points[i + 1].X - points[i].X))
                    {
                        counter--;
                    }
                }
            }

            return counter;
        }


        #region 計算メッシュ判定


        /// <summary>
        /// 計算メッシュかどうか
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsCalcMesh(this DataManager edtMgr, Point pos)
        {
            // An engine other than Obnodor2 or XIxravio leaves the result false.
            bool isCalcMesh = false;
            // Point.X and Point.Y are doubles, so this looks the mesh up by map coordinates.
            MeshRecord mshRec = edtMgr.MeshMapData.GetMeshRecord(pos.X, pos.Y);
            if (mshRec == null)
                return false;

            switch (edtMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    isCalcMesh = mshRec.MeshType == MeshDataTable.MeshType.CalculationMesh;
                    break;
                case AnalyzeEngine.XIxravio:
                    isCalcMesh = mshRec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh;
                    break;
            }

            return isCalcMesh;
        }

        /// <summary>
        /// 計算メッシュかどうか
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <returns></returns>
        public static bool IsCalcMesh(this DataManager edtMgr, int meshNumber)
        {
            bool isCalcMesh = false;
            // This overload looks the mesh up by mesh number instead of by coordinates.
            MeshRecord mshRec = edtMgr.MeshMapData.GetMeshRecord(meshNumber);
            if (mshRec == null)
                return false;

            switch (edtMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    isCalcMesh = mshRec.MeshType == MeshDataTable.MeshType.CalculationMesh;
                    break;
                case AnalyzeEngine.XIxravio:
                    isCalcMesh = mshRec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh;
                    break;
            }

            return isCalcMesh;
        }

        /// <summary>
        /// メッシュ属性の取得
        /// </summary>
        /// <param name="edtMgr"></param>
        /// <param name="meshNumber"></param>
        /// <returns></returns>
        public static MeshAttrResult GetMeshAttr(this DataManager edtMgr, int meshNumber)
        {
            // The result starts in the empty state from Init and stays that way when no mesh is
            // found.
            MeshAttrResult result = new MeshAttrResult();
            result.Init();

            MeshRecord mshRec = edtMgr.MeshMapData.GetMeshRecord(meshNumber);
            if (mshRec == null)
                return result;

            result.IsEmpty = false;

            // Only the attribute field for the active engine is filled, and IsIxravio tells which
            // one to read. An unknown engine resets IsEmpty to true.
            switch (edtMgr.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    result.IsIxravio = false;
                    result.ObnodorMeshAttr = mshRec.MeshType;
                    break;
                case AnalyzeEngine.XIxravio:
                    result.IsIxravio = true;
                    result.IxravioMeshAttr = mshRec.IxravioMeshAttribute;
                    break;
                default:
                    result.IsEmpty = true;
                    break;
            }

            return result;
        }

        /// <summary>
        /// This is the return value of GetMeshAttr. Init must be called before use to set the empty
        /// defaults, because the struct's zero state has IsEmpty false.
        /// </summary>
        public struct MeshAttrResult
        {
            public bool IsEmpty;
            public bool IsIxravio;
            public MeshDataTable.MeshType ObnodorMeshAttr;
            public IxravioMeshClass IxravioMeshAttr;

            public void Init()
            {
                // The default is the empty state; IsIxravio and IxravioMeshAttr are meaningful only
                // when IsEmpty is false.
                this.IsEmpty = true;
                this.IsIxravio = true;
                this.ObnodorMeshAttr = MeshDataTable.MeshType.Empty;
                this.IxravioMeshAttr = IxravioMeshClass.CalculationMesh;
            }
        }

        #endregion

        #region BoundingBox


        public static bool IsRectIntersects(this Point pos, BoundingBox bb)
        {
            // The bounds are inclusive, so a point lying exactly on an edge of the box counts as
            // inside.
            if (pos.X >= bb.Min.X && pos.X <= bb.Max.X && pos.Y >= bb.Min.Y && pos.Y <= bb.Max.Y)
                return true;

            return false;
        }
        public static List<PosAlti> GetRectIntersects(this BoundingBox bb, IEnumerable<PosAlti> posList)
        {
            // The filter runs on a task but task.Wait blocks, so the list is complete on return.
            // Exceptions thrown by the task surface as AggregateException from Wait.
            List<PosAlti> result = new List<PosAlti>();

            Task task = Task.Factory.StartNew(() =>
            {
                foreach (var rec in posList.Where(r =>
                {
                    if (r.Pos.X >= bb.Min.X && r.Pos.X <= bb.Max.X && r.Pos.Y >= bb.Min.Y && r.Pos.Y <= bb.Max.Y)
                        return true;

                    return false;
                }))
                {
                    // Points keep posList order, and each match is copied into a new PosAlti with
                    // a new PointD.
                    result.Add(new PosAlti() { Pos = new PointD(rec.Pos.X, rec.Pos.Y), Alti = rec.Alti });
                }
            });

            task.Wait();

            return result;
        }

        #endregion



        #endregion

    }
}
