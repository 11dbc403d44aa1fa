/*
 * Keeps every duct line record of the network in one list and answers questions about it: lookup
 * by drainage ward and duct number, lookup by a map point near the line, reverse-direction checks,
 * the next free duct number and per-ward counts. ConsistencyCheck compares each duct's two end
 * manholes with a ManHoleDataTable, sets the record's ErrorFlag and gathers failures in
 * ErrorRecords. UpdateManHoleLocation copies manhole coordinates into each duct's end points; the
 * point lookup measures distance against those end points, so it should run after manholes are
 * placed or moved. WriteDataFile turns the list into one comma-separated line per duct, written in
 * code page 932 (Shift_JIS).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using RenvoZa.Drawing.Geo;
using SharpMap.Geometries;
using SharpMap.Layers;
using System.Runtime.Serialization;
using Point = SharpMap.Geometries.Point;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管路データのテーブルを表すクラス
    /// </summary>
    [Serializable()]
    public class DuctLineTable : FileBase
    {
        #region Fields

        /// <summary>
        /// Two header rows of 14 columns, matching the 14 entries in each of RowHeader1 and
        /// RowHeader2.
        /// </summary>
        private const int csMaxHeaderColCount = 14;
        private const int csMaxHeaderRowCount = 2;
        private const int csMinCellWidth = 185;
        /// <summary>
        /// An empty entry in this row sits beside a heading that spans two columns, with the split
        /// named in RowHeader2. For example, "人孔番号" is followed by "", and row two gives "上流" and
        /// "下流" below them.
        /// </summary>
        public static List<String> RowHeader1 = new List<string>
                                                    {
                                                        "管路" + Environment.NewLine + "下端" +
                                                        Environment.NewLine + "入力", "排水区" + Environment.NewLine +
                                                                                   "番号",
                                                        "管路" + Environment.NewLine + "番号", "人孔番号", "",
                                                        "管路" + Environment.NewLine + "形式",
                                                        "管路長" + Environment.NewLine + "(m)",
                                                        "管路幅" + Environment.NewLine + "(m)",
                                                        "管路高" + Environment.NewLine + "(m)",
                                                        "粗度" + Environment.NewLine + "係数",
                                                        "管底高" + Environment.NewLine + "(標高m)", "", "分流堰", ""
                                                    };

        public static List<String> RowHeader2 = new List<string>
                                                    {
                                                        "", "", "", "上流", "下流", "", "", "", "", "", "上流", "下流",
                                                        "堰高" + Environment.NewLine + "(標高m)",
                                                        "堰幅" + Environment.NewLine + "(m)"
                                                    };

        /// <summary>
        /// Filled only by ReBuildDuctLineDictTable with keys of the form "ward,duct".
        /// </summary>
        private Dictionary<string, DuctLineRecord> ductListDictDrainAndDuctNo =
            new Dictionary<string, DuctLineRecord>();

        private Dictionary<string, DuctLineRecord> ductListDictDrainAndUDManHoleNo =
            new Dictionary<string, DuctLineRecord>();

        /// <summary>
        /// Optional so that serialized data without the field still loads; it is then null until
        /// Init or ConsistencyCheck creates the list.
        /// </summary>
        [OptionalField()]
        private List<DuctLineRecord> errorRecords = null;

        #endregion

        #region Constructors and Destructors

        public DuctLineTable()
        {
            Init();
        }

        ~DuctLineTable()
        {
        }

        #endregion

        #region Public Properties

        public List<DuctLineRecord> ErrorRecords
        {
            get { return this.errorRecords; }
            private set { this.errorRecords = value; }
        }

        public List<DuctLineRecord> DuctLineRecords { get; set; }

        #endregion

        #region Public Methods

        /// <summary>
        /// Both dictionaries are cleared first, so after a rebuild they hold exactly the current
        /// records. Dictionary.Add throws ArgumentException on a repeated key, so two records with
        /// the same ward and duct number stop the rebuild and leave the dictionaries half filled.
        /// </summary>
        public void ReBuildDuctLineDictTable()
        {
            ductListDictDrainAndDuctNo.Clear();
            ductListDictDrainAndUDManHoleNo.Clear();

            string key = "";
            foreach (DuctLineRecord ductLineRecord in DuctLineRecords)
            {
                // Example: ward 3, duct 12 gives the key "3,12".
                key = ductLineRecord.DrainageWardNumber + "," + ductLineRecord.DuctLineNumber;
                this.ductListDictDrainAndDuctNo.Add(key, ductLineRecord);

                key = ductLineRecord.DrainageWardNumber + "," + ductLineRecord.DuctLineNumber;
                this.ductListDictDrainAndUDManHoleNo.Add(key, ductLineRecord);
            }
        }

        /// <summary>
        /// Existing lists are cleared in place rather than replaced, so outside references to
        /// DuctLineRecords or ErrorRecords stay valid and become empty.
        /// </summary>
        public void Init()
        {
            if (DuctLineRecords == null)
            {
                DuctLineRecords = new List<DuctLineRecord>();
            }
            else
            {
                DuctLineRecords.Clear();
            }

            if (errorRecords == null)
            {
                errorRecords = new List<DuctLineRecord>();
            }
            else
            {
                this.errorRecords.Clear();
            }
            this.IsDummyFile = false;
        }

        /// <summary>
        /// Returns true when a duct already runs the other way between the same two manholes in the
        /// same ward. Example: a record in ward 2 from manhole 8 to manhole 5 makes the call (2, 5,
        /// 8) return true, and (2, 8, 5) return false unless a 5→8 record also exists.
        /// </summary>
        public bool ReverceDuctLineCheck(int drainageWard, int upperManhole, int bottomManhole)
        {
            bool reverceCheck = false;

            var manDuctLineQuery = from record in DuctLineRecords
                                   where
                                       record.UpManHoleNumber == bottomManhole &&
                                       record.BottomManHoleNumber == upperManhole &&
                                       record.DrainageWardNumber == drainageWard
                                   select
                                       record;
            int count = manDuctLineQuery.Count();
            if (count > 0)
            {
                reverceCheck = true;
            }
            else
            { 
                reverceCheck = false;
            }

            return reverceCheck;
        }

        /// <summary>
        /// The two sums are 2D cross products that tell on which side of the line through pos1 and
        /// pos2 the points pos3 and pos4 lie. A negative product means they lie on opposite sides.
        /// Zero means one of them lies on the line.
        /// </summary>
        double Intersects(Point pos1, Point pos2, Point pos3, Point pos4)
        {
            double s = (pos1.X - pos2.X) * (pos3.Y - pos1.Y) + (pos1.Y - pos2.Y) * (pos1.X - pos3.X);
            double s2 = (pos1.X - pos2.X) * (pos4.Y - pos1.Y) + (pos1.Y - pos2.Y) * (pos1.X - pos4.X);
            return s * s2;
        }
        /// <summary>
        /// Point-in-triangle test. The check point counts as inside when, for each edge, it is not
        /// on the opposite side from the centroid. A point exactly on an edge gives 0 and is still
        /// inside.
        /// </summary>
        bool TriIntersectsWith(Point TriPos1, Point TriPos2, Point TriPos3, Point CheckPos)
        {
            bool intersects = true;
            // The cross products are equal when the three corners are collinear. A degenerate
            // triangle like that contains nothing, so the method returns false.
            if ((TriPos1.X - TriPos3.X) * (TriPos1.Y - TriPos2.Y) == (TriPos1.X - TriPos2.X) * (TriPos1.Y - TriPos3.Y))
            {
                return false;
            }
            Point mPos = new Point((TriPos1.X + TriPos2.X + TriPos3.X) / 3.0, (TriPos1.Y + TriPos2.Y + TriPos3.Y) / 3.0);
            if (Intersects(TriPos1, TriPos2, CheckPos, mPos) < 0)
            {
                intersects = false;
            }
            if (Intersects(TriPos1, TriPos3, CheckPos, mPos) < 0)
            {
                intersects = false;
            }
            if (Intersects(TriPos2, TriPos3, CheckPos, mPos) < 0)
            {
                intersects = false;
            }
            return intersects;
        }
        /// <summary>
        /// 管路線右クリックした場所から、管路線の距離を算出し、
        /// 一定距離以内であればtrueを返し、データをreffする。
        /// </summary>
        /// <param name="requestDuctLinePos"></param>
        /// <param name="ductLineRecord"></param>
        /// <param name="addValue"></param>
        /// <returns></returns>
        public bool GetDuctLineRecord(Point requestDuctLinePos, out DuctLineRecord ductLineRecord, double addValue)
        {
            bool result = false;

            // On a miss the caller gets a fresh default record and false, not null, unlike the
            // number-based overload below.
            ductLineRecord = new DuctLineRecord();

            var reqX = Math.Round(requestDuctLinePos.X, 3, MidpointRounding.AwayFromZero);
            var reqY = Math.Round(requestDuctLinePos.Y, 3, MidpointRounding.AwayFromZero);
            // The tolerance is rounded to 3 decimals before the comparison, so 0.12345 becomes
            // 0.123.
            addValue = Math.Round(addValue, 3, MidpointRounding.AwayFromZero);

            // The clicked point goes through single-precision PointF before the distance is
            // measured.
            var posCor = new PointF(Convert.ToSingle(requestDuctLinePos.X), Convert.ToSingle(requestDuctLinePos.Y));

            foreach (var ductLineDat in DuctLineRecords)
            {
                var ptList = new List<PointF>();

                var upperPos = new Vector(ductLineDat.UpperDuctPos.X, ductLineDat.UpperDuctPos.Y);
                var bottomPos = new Vector(ductLineDat.BottomDuctPos.X, ductLineDat.BottomDuctPos.Y);

                var v10 = new RenvoZa.Drawing.PointD(upperPos.X, upperPos.Y);
                var v01 = new RenvoZa.Drawing.PointD(bottomPos.X, bottomPos.Y);
                var p = new RenvoZa.Drawing.PointD(posCor.X, posCor.Y);
                RenvoZa.Drawing.PointD ip = default(RenvoZa.Drawing.PointD);
                // GetPerpendicularIntersection finds the foot of the perpendicular from the click
                // to the line through the duct's two end points. A distance is measured only when
                // it reports success.
                var r = RenvoZa.Drawing.Geo.GeoTools.GetPerpendicularIntersection(v10, v01, p, ref ip);

                if (r)
                {
                    var dis = (p - ip).Magnitude;
                    // The comparison is strict and the loop stops at the first duct within range,
                    // so when ducts overlap, the one earliest in DuctLineRecords wins.
                    if (dis < addValue)
                    {
                        ductLineRecord = ductLineDat;
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        public bool GetDuctLineRecord(int drainWardNumber, int ductLineNumber, out DuctLineRecord ductLineRecord)
        {
            bool result = false;
            ductLineRecord = new DuctLineRecord();

            IEnumerable<DuctLineRecord> ductQuery = from record in DuctLineRecords
                                                    where
                                                        record.DrainageWardNumber == drainWardNumber &&
                                                        record.DuctLineNumber == ductLineNumber
                                                    select record;

            // Exactly one match is required. No match, and also duplicate ward and duct pairs,
            // give false with a null out value.
            if (ductQuery.Count() == 1)
            {
                result = true;
                ductLineRecord = ductQuery.ToArray()[0];
            }
            else
            { 
                ductLineRecord = null;
            }

            return result;
        }

        /// <summary>
        /// Builds independent copies of each duct's DuctLineBottom. The new record's own list
        /// receives the water level values, so later edits to either list do not affect the other.
        /// OutflowRiverSection is copied as a reference and stays shared. A duct whose
        /// DuctLineBottom is null would throw here.
        /// </summary>
        public List<DuctLineBottomDataRecord> ToDuctLineBottomDataArray()
        {
            var ductLineBottomDataArray = new List<DuctLineBottomDataRecord>();


            var ductLineBottomRecord = new DuctLineBottomDataRecord();
            foreach (DuctLineRecord ductLineRecord in DuctLineRecords)
            {
                DuctLineBottomDataRecord oneData = ductLineRecord.DuctLineBottom;
                // The default constructor runs Init, which leaves WaterLevelData empty; only the
                // source's values end up in the copy, not a leftover default.
                ductLineBottomRecord = new DuctLineBottomDataRecord();
                ductLineBottomRecord.BottomEndDuctLineNumber = oneData.BottomEndDuctLineNumber;
                ductLineBottomRecord.DataCount = oneData.DataCount;
                ductLineBottomRecord.DrainageWardNumber = oneData.DrainageWardNumber;
                ductLineBottomRecord.IsUsedFlg = oneData.IsUsedFlg;
                ductLineBottomRecord.RiverSplitNumber = oneData.RiverSplitNumber;
                ductLineBottomRecord.TimeDistance = oneData.TimeDistance;
                ductLineBottomRecord.BottomEndDuctLineNumber = oneData.BottomEndDuctLineNumber;
                ductLineBottomRecord.InputWaterLevelClass = oneData.InputWaterLevelClass;
                ductLineBottomRecord.OutflowRiverSection = oneData.OutflowRiverSection;
                ductLineBottomRecord.OutflowRiverSectionID = oneData.OutflowRiverSectionID;

                foreach (double avg in oneData.WaterLevelData)
                {
                    ductLineBottomRecord.WaterLevelData.Add(avg);
                }
                ductLineBottomDataArray.Add(ductLineBottomRecord);
            }

            return ductLineBottomDataArray;
        }

        /// <summary>
        /// Every duct is checked against the manhole table. A duct whose upper or lower manhole is
        /// not found in its ward gets ErrorFlag true and goes into ErrorRecords; the others get
        /// ErrorFlag false. ErrorRecords is emptied first, so it reflects only this run.
        /// </summary>
        public void ConsistencyCheck(ref ManHoleDataTable manholeData)
        {
            bool upperFetch = false;
            bool bottomFetch = false;
            bool mergeResult = false;

            var getManholeRecord = new ManHoleRecord();

            if (errorRecords == null)
            {
                this.errorRecords = new List<DuctLineRecord>();
            }
            else
            {
                this.errorRecords.Clear();
            }

            foreach (DuctLineRecord ductLineRecord in DuctLineRecords)
            {
                try
                {
                    // The manhole records that come back are not used; only the found or not-found
                    // result counts. An exception from the lookup counts as not found.
                    upperFetch = manholeData.GetManholeRecord(ductLineRecord.DrainageWardNumber, ductLineRecord.UpManHoleNumber, out getManholeRecord);
                }
                catch (Exception)
                {
                    upperFetch = false;
                }
                try
                {
                    bottomFetch = manholeData.GetManholeRecord(ductLineRecord.DrainageWardNumber, ductLineRecord.BottomManHoleNumber, out getManholeRecord);
                }
                catch (Exception)
                {
                    bottomFetch = false;
                }

                if (upperFetch && bottomFetch)
                {
                    mergeResult = false;
                }
                else
                {
                    mergeResult = true;
                    this.errorRecords.Add(ductLineRecord);
                }

                ductLineRecord.ErrorFlag = mergeResult;                
            }
        }

        /// <summary>
        /// 一番大きい管路の番号+1を返すメソッド
        /// </summary>
        /// <returns></returns>
        public int GetAutoDuctLineID()
        {
            //結果を初期化
            int result = -1;

            //管路記録を降順で整列する
            //降順なので一番目の要素のみ取り出し
            IOrderedEnumerable<DuctLineRecord> queryResult = from rec in DuctLineRecords
                                                             orderby rec.DuctLineNumber descending
                                                             select rec;

            //一番目の値を取り出し、その値に＋１を加算して返す
            int count = queryResult.Count();
            // Sorting descending puts the largest number first, so the result is max + 1. Example:
            // numbers 3, 7 and 5 give 8. An empty table gives 1.
            if (count > 0)
            {
                result = queryResult.ToList()[0].DuctLineNumber;
                result++;
            }
            else if (count == 0)
            {
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Counts the ducts that belong to one drainage ward. Any exception, such as one from a
        /// null DuctLineRecords, gives 0 instead of propagating.
        /// </summary>
        public int GetDrainWardDuctLineCount(int drainWardNumber)
        {
            int count = 0;

            try
            {
                IEnumerable<DuctLineRecord> queryResult = from ductLineRecords in DuctLineRecords
                                                          where ductLineRecords.DrainageWardNumber == drainWardNumber
                                                          select ductLineRecords;
                count = queryResult.Count();
            }
            catch (Exception)
            {
                count = 0;
            }

            return count;
        }

        public void UpdateManHoleLocation(ManHoleDataTable manholeData)
        {
            var upperManHoleRecord = new ManHoleRecord();
            var bottomManHoleRecord = new ManHoleRecord();

            if (DuctLineRecords.Count == 0)
            {
                return;
            }

            // End positions are overwritten only when both manholes are found. If either lookup
            // fails, both old positions stay, so a duct never ends up with one updated end and one
            // stale end.
            foreach (DuctLineRecord ductRecord in DuctLineRecords)
            {
                bool upperManHoleQuery = manholeData.GetManholeRecord(ductRecord.DrainageWardNumber,
                                                                      ductRecord.UpManHoleNumber,
                                                                      out upperManHoleRecord);

                bool bottomManHoleQuery = manholeData.GetManholeRecord(ductRecord.DrainageWardNumber,
                                                                       ductRecord.BottomManHoleNumber,
                                                                       out bottomManHoleRecord);

                if (upperManHoleQuery & bottomManHoleQuery)
                {
                    ductRecord.UpperDuctPos = new Point(upperManHoleRecord.ManHoleLocationX,
                                                        upperManHoleRecord.ManHoleLocationY);
                    ductRecord.BottomDuctPos = new Point(bottomManHoleRecord.ManHoleLocationX,
                                                         bottomManHoleRecord.ManHoleLocationY);
                }
            }
        }
        /// <summary>
        /// Each duct becomes one line of 13 comma-separated fields. Their order differs from the
        /// grid headers: duct number, upper manhole, lower manhole, type code, ward, length, width,
        /// height, roughness, upper and lower invert, weir height and weir width. The whole text is
        /// written in one call at the end, so a failure while building the text leaves the existing
        /// file unchanged.
        /// </summary>
        public override MethodResult WriteDataFile()
        {
            var result = new MethodResult();

            int DuctLineRecordCount = DuctLineRecords.Count;
            var outPutString = new StringBuilder();
            var tempString = new StringBuilder();

            try
            {
                for (int i = 0; i < DuctLineRecordCount; i++)
                {
                    //管路番号
                    tempString.Append(DuctLineRecords[i].DuctLineNumber.ToString());
                    tempString.Append(",");
                    //上流人孔番号
                    tempString.Append(DuctLineRecords[i].UpManHoleNumber.ToString());
                    tempString.Append(",");
                    //下流人孔番号
                    tempString.Append(DuctLineRecords[i].BottomManHoleNumber.ToString());
                    tempString.Append(",");
                    //管路形式
                    int a = DuctLineRecords[i].DuctLineType;
                    // The type is written as a code: 1 in the record becomes "2", and any other
                    // value becomes "1".
                    if (a == 1)
                    {
                        tempString.Append("2");
                    }
                    else
                    {
                        tempString.Append("1");
                    }
                    tempString.Append(",");
                    //排水区番号
                    tempString.Append(DuctLineRecords[i].DrainageWardNumber.ToString());
                    tempString.Append(",");
                    //管路延長
                    tempString.Append(Math.Round(DuctLineRecords[i].DuctLineLength, 3, MidpointRounding.AwayFromZero).ToString());
                    tempString.Append(",");
                    //管路幅
                    tempString.Append(DuctLineRecords[i].DuctLineWidth.ToString());
                    tempString.Append(",");
                    //管路高
                    tempString.Append(DuctLineRecords[i].DuctLineHeight.ToString());
                    tempString.Append(",");
                    //粗度係数
                    tempString.Append(DuctLineRecords[i].RoughDegreeCoefficient.ToString());
                    tempString.Append(",");
                    //上流管底高
                    tempString.Append(DuctLineRecords[i].UpPipeBottomHeight.ToString());
                    tempString.Append(",");
                    //下流管底高
                    tempString.Append(DuctLineRecords[i].DownPipeBottomHeight.ToString());
                    tempString.Append(",");
                    //分流堰高
                    tempString.Append(DuctLineRecords[i].ArmRiverDamHeight.ToString());
                    tempString.Append(",");
                    //分流堰幅
                    tempString.Append(DuctLineRecords[i].ArmRiverDamWidth.ToString());
                    tempString.Append(Environment.NewLine);

                    outPutString.Append(tempString.ToString());
                    // Clearing the per-line buffer keeps fields of one duct from carrying into the
                    // next line.
                    tempString.Remove(0, tempString.Length);
                }

                // Code page 932 is Shift_JIS, so the file is written in that encoding, not UTF-8.
                File.WriteAllText(FilePath, outPutString.ToString(), Encoding.GetEncoding(932));
                result.IsSuccess = true;
            }
            catch (IOException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.IOException;
                result.Message = "";
                result.Message = "";
            }
            catch (ArgumentNullException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                result.Message = "";
            }
            catch (ArgumentOutOfRangeException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                result.Message = "";
            }
            catch (SecurityException e)
            {
                result.IsSuccess = false;
                result.ExceptionObject = e;
                result.FailReason = MethodResult.FailResultEnum.SecurityException;
                result.Message = "セキュリティにより禁止されました。";
            }

            return result;
        }

        /// <summary>
        /// 指定されたパスへファイル出力を行います。
        /// </summary>
        /// <param name="writeFileName"></param>
        /// <returns></returns>
        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath keeps the new path afterwards, so a later call to WriteDataFile() with no
            // argument writes to the same file.
            FilePath = writeFileName;
            return WriteDataFile();
        }
        #endregion
    };
}
