/*
 * Holds a rectangular grid of MeshRecord cells, indexed [column, row] with row 0 at the north
 * edge, and writes the non-empty cells out as a fixed-width text file in code page 932.
 * MeshArrayInit builds the grid and numbers every cell row by row, and the neighbour links written
 * to the file are derived from those numbers, so cells must stay in place after building. Other
 * methods fill per-cell values, such as ground height averaged from a point shapefile and the
 * nearest weather station, and CountValidMesh tallies cell types into the counters that the file
 * header reports. WriteDataFile gives the non-empty cells consecutive file numbers and records
 * them in a dictionary from file number to cell number, which ObnodorToCfMeshNumber then reads.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ObdeLin.Class.Ixravio;
using SharpMap.Data;
using SharpMap.Data.Providers;
using SharpMap.Geometries;
using SharpMap.Layers;

#endregion

namespace ObdeLin.Data
{
    /// <summary>
    /// For serialization to succeed, every field type has to be serializable as well. MeshRecord is
    /// a reference type held in the grid, so records handed out by the lookup methods change the
    /// grid directly.
    /// </summary>
    [Serializable]
    public class MeshDataTable : FileBase
    {
        /// <summary>
        /// Grid of cells indexed [x, y], with x from 0 to MeshXCount - 1 running west to east and y
        /// from 0 to MeshYCount - 1. MeshArrayInit or the MeshRecords setter replaces it whole. The
        /// setter does not update MeshXCount or MeshYCount, so a caller assigning an array of
        /// another size must set those as well.
        /// </summary>
        private MeshRecord[,] meshRecords;
        //
        private int[,] obnodorMeshNumberTable;
        /// <summary>
        /// Maps each file number to the cell's MeshNumber. WriteDataFile refills it on every call,
        /// and its keys must be unique.
        /// </summary>
        private Dictionary<int, int> obnodorToCfMeshNumberTable;
        //
        private int _validMeshCount;
        private int _unCalcMeshCount;
        //岡部Formメッシュ数
        private int _validIxravioMeshCount;
        private int _unCalcIxravioMeshCount;
        /// <summary>
        /// The Ixravio counters are filled only by CountValidMesh. Call it again after changing cell
        /// types.
        /// </summary>
        private int _seaSideMeshCount;

        /// <summary>
        /// Leaves the 1 x 1 grid and the 50 x 50 cell size that Init sets.
        /// </summary>
        public MeshDataTable()
        {
            Init();
        }

        /// <summary>
        /// Sets only the cell size. The grid stays the 1 x 1 one from Init until MeshArrayInit is
        /// called.
        /// </summary>
        public MeshDataTable(int meshWidth, int meshHeight)
        {
            Init();
            MeshHeight = meshHeight;
            MeshWidth = meshWidth;
        }

        /// <summary>
        /// Init runs first and builds a 1 x 1 grid, which MeshArrayInit then replaces with a
        /// meshXCount by meshYCount grid with uncentred indexes.
        /// </summary>
        public MeshDataTable(int meshWidth, int meshHeight, int meshXCount, int meshYCount)
        {
            Init();
            MeshHeight = meshHeight;
            MeshWidth = meshWidth;
            MeshArrayInit(meshXCount, meshYCount);
        }

        /// <summary>
        /// NILIMメッシュ番号加算オフセット値X
        /// </summary>
        public int AddOriginX { get; set; }

        /// <summary>
        /// NILIMメッシュ番号加算オフセット値Y
        /// </summary>
        public int AddOriginY { get; set; }

        /// <summary>
        /// 計算格子メッシュ数
        /// </summary>
        public int ValidMeshCount
        {
            get { return _validMeshCount; }
        }

        /// <summary>
        /// 岡部Form抽出メッシュ数
        /// </summary>
        public int ValidIxravioMeshCount
        {
            get { return _validIxravioMeshCount; }
        }

        /// <summary>
        /// 数値計算対象外メッシュ数
        /// </summary>
        public int UnCalcMeshCount
        {
            get { return _unCalcMeshCount; }
        }

        /// <summary>
        /// 岡部Form抽出対象外メッシュ数
        /// </summary>
        public int UnCalcIxravioMeshCount
        {
            get { return _unCalcIxravioMeshCount; }
        }

        /// <summary>
        /// 海域メッシュ数
        /// </summary>
        public int SeaSideMeshCount
        {
            get { return _seaSideMeshCount; }
        }

        /// <summary>
        /// メッシュ情報格納格子
        /// </summary>
        public MeshRecord[,] MeshRecords
        {
            get { return meshRecords; }
            set { meshRecords = value; }
        }

        /// <summary>
        /// Setting a non-null array here makes WriteDataFile use it instead of renumbering, so its
        /// shape must be MeshXCount by MeshYCount.
        /// </summary>
        public int[,] ObnodorMeshNumber
        {
            get { return obnodorMeshNumberTable; }
            set { obnodorMeshNumberTable = value; }
        }

        /// <summary>
        /// 空白メッシュ数
        /// </summary>
        public int DummyMeshSum
        {
            get
            {
                // Scans the whole grid on every read and counts only UnCalculationMesh cells;
                // Empty cells are not included.
                var rst = from MeshRecord record in MeshRecords
                          where record.MeshType == MeshType.UnCalculationMesh
                          select record;
                return rst.Count();
            }
        }

        /// <summary>
        /// 全メッシュ数
        /// </summary>
        public int MeshSum
        {
            // Counts every cell, Empty ones included; a 4 x 3 grid gives 12.
            get { return meshRecords.Length; }
        }

        /// <summary>
        /// メッシュ横幅
        /// </summary>
        public double MeshWidth { get; set; }

        /// <summary>
        /// メッシュ縦幅
        /// </summary>
        public double MeshHeight { get; set; }

        /// <summary>
        /// メッシュ数横
        /// </summary>
        public int MeshXCount { get; set; }

        /// <summary>
        /// メッシュ数縦
        /// </summary>
        public int MeshYCount { get; set; }

        /// <summary>
        /// 座標系番号
        /// </summary>
        public int CoordinateNumber { get; set; }

        /// <summary>
        /// 左下点の緯度（左上0,0の直交座標系に変換後）
        /// </summary>
        public double BottomLeftLocationTop { get; set; }

        /// <summary>
        /// 左下点の経度（左上0,0の直交座標系に変換後）
        /// </summary>
        public double BottomLeftLocationLeft { get; set; }

        public bool ObnodorToCfMeshIsEmpty
        {
            get
            {
                // True when the dictionary is null or has no entries, as after Init or after a
                // WriteDataFile run that found no non-empty cell.
                bool blnEmpty = false;
                if (obnodorToCfMeshNumberTable == null)
                {
                    blnEmpty = true;
                }
                else if (obnodorToCfMeshNumberTable.Count == 0)
                {
                    blnEmpty = true;
                }
                return blnEmpty;
            }
        }

        /// <summary>
        /// Resets the cell size, coordinates, offsets and both number tables, and replaces the grid
        /// with a single Empty cell, so any existing cell data is lost.
        /// </summary>
        public void Init()
        {
            MeshWidth = 50.0;
            MeshHeight = 50.0;
            CoordinateNumber = 0;
            BottomLeftLocationTop = 0;
            BottomLeftLocationLeft = 0;
            MeshArrayInit(1, 1);
            IsDummyFile = false;
            AddOriginX = 0;
            AddOriginY = 0;
            ObnodorMeshNumber = null;
            obnodorToCfMeshNumberTable = new Dictionary<int, int>();
        }

        public void MeshArrayInit(int x, int y)
        {
            // Builds a new grid of Empty cells row by row from y = 0, so MeshNumber = y * x +
            // column + 1; with x = 4, cell [1, 1] gets 6. Relative and absolute indexes are equal
            // in this overload. SetConnectMesh runs last for each cell because it reads MeshNumber
            // and the absolute indexes. Every 200 cells, Application.DoEvents lets queued window
            // messages run partway through the build.
            var meshNumber = 0;
            MeshXCount = x;
            MeshYCount = y;
            //
            meshRecords = new MeshRecord[x,y];
            // The Ixravio row index counts down from y. The first row gets y and the last row gets
            // 1, so with y = 3 the rows are 3, 2, 1.
            var omy = y; //岡部法用行index
            for (var yMeshNumber = 0; yMeshNumber < y; yMeshNumber++)
            {
                // The Ixravio column index starts at 1, as in the centred overload and
                // ReBuildIxravioMeshIndex (the engine files begin a grid row at column 1).
                var omx = 1; //岡部法用列index
                for (var xMeshNumber = 0; xMeshNumber < x; xMeshNumber++)
                {
                    meshRecords[xMeshNumber, yMeshNumber] = new MeshRecord();
                    meshNumber++;
                    meshRecords[xMeshNumber, yMeshNumber].MeshNumber = meshNumber;
                    meshRecords[xMeshNumber, yMeshNumber].MeshType = MeshType.Empty;
                    //
                    //相対横番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshHorizontalIndex = xMeshNumber;
                    //相対縦番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshVerticalIndex = yMeshNumber;
                    //絶対横番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshRealXIndex = xMeshNumber;
                    //絶対縦番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshRealYIndex = yMeshNumber;
                    //岡部横番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshColIndex = omx;
                    omx++;
                    //岡部縦番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshRowIndex = omy;
                    SetConnectMesh(meshRecords[xMeshNumber, yMeshNumber], x, y);
                    if (meshNumber%200 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                omy--; //岡部用 行indexは (y - 現在行index)
            }
        }

        public void MeshArrayInit(int x, int y, int centerX, int centerY)
        {
            // Same as the overload above, except that the relative indexes are offset by the
            // centre: with centerX = 2, column 0 gets MeshHorizontalIndex -2 and column 2 gets 0.
            // MeshNumber and the absolute indexes are unaffected, so neighbour links and number
            // lookups behave the same for both overloads.
            var meshNumber = 0;
            MeshXCount = x;
            MeshYCount = y;
            //
            meshRecords = new MeshRecord[x,y];
            var omy = y; //岡部法用行index
            for (var yMeshNumber = 0; yMeshNumber < y; yMeshNumber++)
            {
                var omx = 1; //岡部法用列index
                for (var xMeshNumber = 0; xMeshNumber < x; xMeshNumber++)
                {
                    meshRecords[xMeshNumber, yMeshNumber] = new MeshRecord();
                    meshNumber++;
                    meshRecords[xMeshNumber, yMeshNumber].MeshNumber = meshNumber;
                    meshRecords[xMeshNumber, yMeshNumber].MeshType = MeshType.Empty;
                    //
                    //相対横番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshHorizontalIndex = xMeshNumber - centerX;
                    //相対縦番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshVerticalIndex = yMeshNumber - centerY;
                    //絶対横番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshRealXIndex = xMeshNumber;
                    //絶対縦番号
                    meshRecords[xMeshNumber, yMeshNumber].MeshRealYIndex = yMeshNumber;
                    //岡部横番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshColIndex = omx;
                    omx++;
                    //岡部縦番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshRowIndex = omy;
                    SetConnectMesh(meshRecords[xMeshNumber, yMeshNumber], x, y);
                    //
                    if (meshNumber%200 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                omy--; //岡部用 行indexは (y - 現在行index)
            }
        }

        /// <summary>
        /// 上下左右の接続メッシュ番号を設定する。行 0 が北端、列 0 が西端で、格子の外は -1。
        /// </summary>
        private static void SetConnectMesh(MeshRecord record, int x, int y)
        {
            var xIndex = record.MeshRealXIndex;
            var yIndex = record.MeshRealYIndex;
            // Neighbour numbers follow the row-major numbering, in which one row up is x numbers
            // earlier. With x = 4 and y = 3, cell number 6 at [1, 1] gets north 2, south 10, west
            // 5 and east 7.
            record.ConnectMeshNorth = yIndex > 0 ? record.MeshNumber - x : -1;
            record.ConnectMeshSouth = yIndex < y - 1 ? record.MeshNumber + x : -1;
            record.ConnectMeshWest = xIndex > 0 ? record.MeshNumber - 1 : -1;
            record.ConnectMeshEast = xIndex < x - 1 ? record.MeshNumber + 1 : -1;
        }

        /// <summary>
        /// 岡部格子番号を再度構築
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void ReBuildIxravioMeshIndex(int x, int y)
        {
            // Rewrites only the Ixravio column and row indexes, using the same scheme as
            // MeshArrayInit; MeshNumber, neighbours and the other indexes stay as they are. If x
            // or y exceeds the grid's size, the indexing throws IndexOutOfRangeException. Smaller
            // values renumber only the north-west block, and its rows count down from the given y.
            var meshNumber = 0;
            var omy = y; //岡部法用行index
            for (var yMeshNumber = 0; yMeshNumber < y; yMeshNumber++)
            {
                var omx = 1; //岡部法用列index
                for (var xMeshNumber = 0; xMeshNumber < x; xMeshNumber++)
                {
                    //岡部横番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshColIndex = omx;
                    omx++;
                    //岡部縦番号
                    meshRecords[xMeshNumber, yMeshNumber].IxravioMeshRowIndex = omy;
                    meshNumber++;
                    if (meshNumber%200 == 0)
                    {
                        Application.DoEvents();
                    }
                }
                omy--; //岡部用 行indexは (y - 現在行index)
            }
        }

        /// <summary>
        /// 自律格子番号を再度構築
        /// </summary>
        /// <param name="CenterXPos"></param>
        /// <param name="CenterYPos"></param>
        public void SetMeshCenterIndex(int CenterXPos, int CenterYPos)
        {
            // Recomputes only the relative indexes around the given centre cell and leaves
            // MeshNumber, the absolute indexes and the Ixravio indexes alone. With CenterXPos = 3
            // and CenterYPos = 1, cell [0, 0] gets (-3, -1) and cell [3, 1] gets (0, 0).
            // WriteDataFile writes these relative indexes as the last two fields and uses them to
            // find the origin cell.
            var meshNumber = 0;
            var centerXIndex = 0;
            var centerYIndex = 0;
            for (var MeshXNumber = 0; MeshXNumber < MeshXCount; MeshXNumber++)
            {
                for (var MeshYNumber = 0; MeshYNumber < MeshYCount; MeshYNumber++)
                {
                    //絶対横番号
                    centerXIndex = MeshXNumber - CenterXPos;
                    //絶対縦番号
                    centerYIndex = MeshYNumber - CenterYPos;
                    meshRecords[MeshXNumber, MeshYNumber].MeshHorizontalIndex = centerXIndex;
                    meshRecords[MeshXNumber, MeshYNumber].MeshVerticalIndex = centerYIndex;
                    meshNumber++;
                    if (meshNumber%300 == 0)
                    {
                        Application.DoEvents();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the whole file in memory and writes it with a single call, so a failure before
        /// File.WriteAllText leaves any existing file untouched. The layout is a header line, one
        /// line per non-empty cell, the origin coordinates line, an empty line, and then the
        /// coordinate system number with no trailing newline. IsSuccess is false for the four
        /// caught exception types and for a grid with no non-empty cell; any other exception
        /// propagates.
        /// </summary>
        public override MethodResult WriteDataFile()
        {
            var rst = new MethodResult();
            var fieldAryCounter = 0;

            //ansiByteCount
            var maxAnsiRecords = MeshRecords.Length;
            var ansiRecord = "";
            var strTempField = "";
            var strTotalRec = new StringBuilder();
            var strLine = new StringBuilder();

            // File numbers are assigned once, only when no table exists yet. Call
            // ClearObnodorMeshNumberTable after changing cell types, or stale numbers are
            // written.
            if (obnodorMeshNumberTable == null)
            {
                obnodorMeshNumberTable = new int[MeshXCount, MeshYCount];
                InitObnodorMeshNumberTable();
            }
            // Emptied first because AddObnodorToCfMeshNumberTable throws on a repeated key. An
            // ArgumentException from that call is not among the exceptions caught below, so it
            // propagates to the caller.
            InitObnodorToCfMeshNumberTable();
            var meshStrList = new List<string>();
            try
            {
                // Header line: the count from the last CountValidMesh call, then the cell width
                // and height, each right-aligned in ten characters.
                fieldAryCounter = 10;
                strTempField = _validMeshCount.ToString().PadLeft(fieldAryCounter, ' ');
                ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                strLine.Append(ansiRecord);
                fieldAryCounter = 10;
                // The format "#####.000" drops the leading zero, so a width of 0.5 becomes ".500"
                // and is padded to six spaces followed by ".500".
                strTempField = MeshWidth.ToString("#####.000").PadLeft(fieldAryCounter, ' ');
                ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                strLine.Append(ansiRecord);
                fieldAryCounter = 10;
                strTempField = MeshHeight.ToString("#####.000").PadLeft(fieldAryCounter, ' ');
                ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                strLine.Append(ansiRecord);
                strLine.Append(Environment.NewLine);

                strTotalRec.Append(strLine.ToString());
                strLine.Remove(0, strLine.Length);

                // Walks the grid row-major, the same order InitObnodorMeshNumberTable uses, so
                // with a freshly built table the file numbers come out ascending.
                for (var iMeshYCnt = 0; iMeshYCnt < MeshYCount; iMeshYCnt++)
                {
                    for (var iMeshXCnt = 0; iMeshXCnt < MeshXCount; iMeshXCnt++)
                    {
                        // Empty cells produce no line and no dictionary entry.
                        if (meshRecords[iMeshXCnt,iMeshYCnt].MeshType != MeshType.Empty)
                        {
                            // The first field is the cell's file number in five characters, and
                            // the line sort below is keyed on it.
                            fieldAryCounter = 5;
                            strTempField = obnodorMeshNumberTable[iMeshXCnt, iMeshYCnt].ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            //名寄せテーブル作成
                            var obnodorNo = obnodorMeshNumberTable[iMeshXCnt, iMeshYCnt];
                            var cfNo = meshRecords[iMeshXCnt, iMeshYCnt].MeshNumber;
                            // Throws ArgumentException when two written cells share a file number.
                            // One example is two cells that were Empty when the table was built,
                            // so both still hold 0.
                            AddObnodorToCfMeshNumberTable(obnodorNo, cfNo);

                            fieldAryCounter = 5;
                            // The type is written as its enum value, 0 for UnCalculationMesh or 1
                            // for CalculationMesh; Empty cells never reach this point.
                            strTempField = ((int) MeshRecords[iMeshXCnt, iMeshYCnt].MeshType).ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            MeshRecord dummyRec;
                            int mskNo;
                            fieldAryCounter = 10;
                            // Neighbours are written north, east, south, west, as file numbers
                            // rather than MeshNumbers. A -1 link fails the range check in
                            // GetMeshRecord and gives 0, and an Empty neighbour also gives 0
                            // because the table holds 0 for it. With x = 4, cell 6 has north link
                            // 2, which resolves to cell [1, 0] and then to that cell's file
                            // number.
                            mskNo = GetMeshRecord(MeshRecords[iMeshXCnt, iMeshYCnt].ConnectMeshNorth, out dummyRec)
                                ? obnodorMeshNumberTable[dummyRec.MeshRealXIndex, dummyRec.MeshRealYIndex]
                                : 0;
                            strTempField = mskNo.ToString().PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            mskNo = GetMeshRecord(MeshRecords[iMeshXCnt, iMeshYCnt].ConnectMeshEast, out dummyRec)
                                ? obnodorMeshNumberTable[dummyRec.MeshRealXIndex, dummyRec.MeshRealYIndex]
                                : 0;
                            strTempField = mskNo.ToString().PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            mskNo = GetMeshRecord(MeshRecords[iMeshXCnt, iMeshYCnt].ConnectMeshSouth, out dummyRec)
                                ? obnodorMeshNumberTable[dummyRec.MeshRealXIndex, dummyRec.MeshRealYIndex]
                                : 0;
                            strTempField = mskNo.ToString().PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            mskNo = GetMeshRecord(MeshRecords[iMeshXCnt, iMeshYCnt].ConnectMeshWest, out dummyRec)
                                ? obnodorMeshNumberTable[dummyRec.MeshRealXIndex, dummyRec.MeshRealYIndex]
                                : 0;
                            strTempField = mskNo.ToString().PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            // Ground height is written with two decimals, roughness with four, and
                            // building share and impervious rate with two, each in ten characters.
                            // "#0.00" keeps one leading zero, so 0.5 is written as "0.50".
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].AverageGroundHigher.ToString("#0.00").
                                PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].NoBuildingRoughDegree.ToString("0.0000").
                                PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].BuildingShare.ToString("#0.00").
                                PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 10;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].NoPenetrationAreaRate.ToString("##0.00").
                                PadLeft(fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 5;
                            // Station, manhole and ward numbers take five characters each. PadLeft
                            // only pads, so a longer value reaches AnsiRightB at full length.
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].WeatherStationNumber.ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 5;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].CatchmentManholeNumber.ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 5;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].DrainageWardNumber.ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 5;
                            // The last two fields are the relative indexes, which are negative
                            // west or north of the centre set by the centred MeshArrayInit or by
                            // SetMeshCenterIndex.
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].MeshHorizontalIndex.ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);

                            fieldAryCounter = 5;
                            strTempField = MeshRecords[iMeshXCnt, iMeshYCnt].MeshVerticalIndex.ToString().PadLeft(
                                fieldAryCounter, ' ');
                            ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                            strLine.Append(ansiRecord);
                            strLine.Append(Environment.NewLine);

                            //
                            meshStrList.Add(strLine.ToString());
                            strLine.Remove(0, strLine.Length);
                        }
                    }
                }

                // Sorts whole lines with the default string comparer. Each line starts with the
                // space-padded file number, so for example "    9" sorts before "   10".
                meshStrList.Sort();
                foreach (var strItem in meshStrList)
                {
                    strTotalRec.Append(strItem);
                }
                //

                //原点座標
                var topOrigin = from meshRecord in meshRecords.Cast<MeshRecord>()
                                where
                                    meshRecord.MeshType == MeshType.CalculationMesh ||
                                    meshRecord.MeshType == MeshType.UnCalculationMesh
                                orderby meshRecord.MeshHorizontalIndex
                                select meshRecord;
                var addOrigin0TopXRec = topOrigin.FirstOrDefault();
                var leftOrigin = from meshRecord in meshRecords.Cast<MeshRecord>()
                                 where
                                     meshRecord.MeshType == MeshType.CalculationMesh ||
                                     meshRecord.MeshType == MeshType.UnCalculationMesh
                                 orderby meshRecord.MeshVerticalIndex descending
                                 select meshRecord;
                var origin0TopYRec = leftOrigin.FirstOrDefault();
                // Without a CalculationMesh or UnCalculationMesh cell there is nothing to anchor
                // the origin, so the method returns failure without writing. Both number tables
                // have already been rebuilt by this point.
                if (addOrigin0TopXRec == null || origin0TopYRec == null)
                {
                    rst.IsSuccess = false;
                    rst.ExceptionObject = new InvalidOperationException("計算対象メッシュを指定してください");
                    rst.FailReason = MethodResult.FailResultEnum.InvalidOperationException;
                    rst.Message = "";
                    return rst;
                }
                int addOrigin0TopX;
                int addOrigin0TopY;
                // Relative indexes are turned back into array indexes. A non-negative index is
                // used as it is, and a negative one is shifted by the absolute offset:
                // MeshHorizontalIndex -3 with AddOriginX -5 gives column -3 + 5 = 2. The results
                // index meshRecords directly, so an out-of-range result throws
                // IndexOutOfRangeException, which is not among the caught exceptions.
                if (addOrigin0TopXRec.MeshHorizontalIndex >= 0)
                {
                    addOrigin0TopX = addOrigin0TopXRec.MeshHorizontalIndex;
                }
                else
                {
                    addOrigin0TopX = addOrigin0TopXRec.MeshHorizontalIndex + Math.Abs(AddOriginX);
                }
                if (origin0TopYRec.MeshVerticalIndex >= 0)
                {
                    addOrigin0TopY = origin0TopYRec.MeshVerticalIndex;
                }
                else
                {
                    addOrigin0TopY = origin0TopYRec.MeshVerticalIndex + Math.Abs(AddOriginY);
                }
                // Combines the column from one cell with the row from another, so the cell at that
                // position need not be one of the written cells.
                var calcOriginPoint = meshRecords[addOrigin0TopX, addOrigin0TopY];
                //原点
                fieldAryCounter = 10;
                // Rounds to three decimals with midpoints away from zero, so 100.1234 becomes
                // 100.123. The default ToString drops trailing zeros, so 12.5 is written as
                // "12.5".
                strTempField = Math.Round(calcOriginPoint.MapWorldBottomLeft.X, 3, MidpointRounding.AwayFromZero).
                    ToString().PadLeft(fieldAryCounter, ' ');
                ansiRecord = AnsiLeftB(strTempField, fieldAryCounter);
                strTotalRec.Append(ansiRecord);

                fieldAryCounter = 10;
                strTempField = Math.Round(calcOriginPoint.MapWorldBottomLeft.Y, 3, MidpointRounding.AwayFromZero).
                    ToString().PadLeft(fieldAryCounter, ' ');
                ansiRecord = AnsiLeftB(strTempField, fieldAryCounter);
                strTotalRec.Append(ansiRecord);
                strTotalRec.Append(Environment.NewLine);

                // Zero-padded to two digits, so 9 is written as "09". It follows an empty line,
                // and no newline is written after it.
                fieldAryCounter = 2;
                strTempField = CoordinateNumber.ToString().PadLeft(fieldAryCounter, '0');
                ansiRecord = AnsiRightB(strTempField, fieldAryCounter);
                strTotalRec.Append(Environment.NewLine);
                strTotalRec.Append(ansiRecord);
                //
                File.WriteAllText(FilePath, strTotalRec.ToString(), Encoding.GetEncoding(932));
                //実行結果を返却する
                rst.IsSuccess = true;
            }
            catch (IOException ex)
            {
                // Covers the IOException family, such as a missing folder or a file held open
                // elsewhere. Message stays empty, so callers must read ExceptionObject for the
                // detail.
                rst.IsSuccess = false;
                rst.ExceptionObject = ex;
                rst.FailReason = MethodResult.FailResultEnum.IOException;
                rst.Message = "";
                rst.Message = "";
            }
            catch (ArgumentNullException ex)
            {
                rst.IsSuccess = false;
                rst.ExceptionObject = ex;
                rst.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                rst.Message = "";
            }
            catch (ArgumentOutOfRangeException ex)
            {
                rst.IsSuccess = false;
                rst.ExceptionObject = ex;
                rst.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                rst.Message = "";
            }
            catch (System.Security.SecurityException ex)
            {
                rst.IsSuccess = false;
                rst.ExceptionObject = ex;
                rst.FailReason = MethodResult.FailResultEnum.SecurityException;
                // This is the only failure case that sets a user-facing message.
                rst.Message = "セキュリティにより禁止されました。";
            }
            return rst;
        }

        public override MethodResult WriteDataFile(string writeFileName)
        {
            // FilePath keeps the new path after the call, whether or not the write succeeds.
            FilePath = writeFileName;
            return WriteDataFile();
        }

        /// <summary>
        /// First of two header rows with 17 columns each, paired by position with RowHeader2. An
        /// empty string here continues the heading to its left, such as the four neighbour
        /// directions under 接続メッシュ番号. The first fifteen columns follow the field order of a
        /// WriteDataFile cell line, and the last two hold X and Y coordinates.
        /// </summary>
        public static List<string> RowHeader1 = new List<string>
        {
            "メッシュ" + Environment.NewLine + "番号",
            "計算" + Environment.NewLine + "対象",
            "接続メッシュ番号",
            "",
            "",
            "",
            "平均地盤高" + Environment.NewLine + "(標高m)",
            "建物以外の" + Environment.NewLine + "底面" + Environment.NewLine + "粗度係数",
            "建物" + Environment.NewLine + "占有率(%)",
            "不浸透" + Environment.NewLine + "面積率(%)",
            "雨量" + Environment.NewLine + "観測所番号",
            "集水先" + Environment.NewLine + "人孔番号",
            "排水区" + Environment.NewLine + "番号",
            "二次元",
            "",
            "メッシュ管理",
            ""
        };

        /// <summary>
        /// Its neighbour order of north, east, south, west matches the order in which WriteDataFile
        /// writes them.
        /// </summary>
        public static List<string> RowHeader2 = new List<string>
        {
            "",
            "",
            "北側",
            "東側",
            "南側",
            "西側",
            "",
            "",
            "",
            "",
            "",
            "",
            "",
            "Ｉ番号",
            "Ｊ番号",
            "X座標",
            "Y座標"
        };

        /// <summary>
        /// Field widths in characters, equal to the literal widths WriteDataFile pads to; changing
        /// a value here does not change the output.
        /// </summary>
        public enum FieldLength
        {
            メッシュ個数 = 10,
            メッシュ横幅 = 10,
            メッシュ縦幅 = 10,
            メッシュ番号 = 5,
            メッシュタイプ = 5,
            接続ﾒｯｼｭ番号_北側 = 10,
            接続ﾒｯｼｭ番号_東側 = 10,
            接続ﾒｯｼｭ番号_南側 = 10,
            接続ﾒｯｼｭ番号_西側 = 10,
            平均地盤高 = 10,
            建物以外底面粗度係数 = 10,
            建物占有率 = 10,
            不浸透面積率 = 10,
            雨量観測所番号 = 5,
            集水先人孔番号 = 5,
            排水区番号 = 5,
            二次元Ｉ番号 = 5,
            二次元Ｊ番号 = 5
        } ;

        /// <summary>
        /// WriteDataFile writes these numeric values into the type field, so renumbering them
        /// changes the files produced.
        /// </summary>
        public enum MeshType
        {
            UnCalculationMesh = 0,
            CalculationMesh = 1,
            Empty = 2
        }

        /// <summary>
        /// ファイルに書く接続メッシュ位置の番号
        /// </summary>
        public enum ConnectingFileMeshPosition
        {
            なし = 0,
            東側 = 1,
            南側 = 2,
            西側 = 3,
            北側 = 4
        }

        private void RemoveIndexFile(string shapeFileName)
        {
            // Deletes the file named by the shapefile path plus ".sidx", if present. Any delete
            // error is swallowed, so the old file can still be there when ShapeFile opens.
            var indexFileName = shapeFileName + ".sidx";
            var blnSidx = File.Exists(indexFileName);
            if (blnSidx)
            {
                try
                {
                    File.Delete(indexFileName);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Averages the elevation points found around each cell centre, stores the result as the
        /// cell's ground height, and returns how many cells got a value from points. The search
        /// rectangle is made from the cell size, with the width passed as range_y and the height as
        /// range_x. Cells with no point are filled afterwards from their neighbours, and those
        /// fills are not counted. A value that cannot be converted, or a missing column, returns -1
        /// at once, and cells already updated keep their new values.
        /// </summary>
        public int UpdateMeshHeight(string elevPtFileName)
        {
            var updateCount = 0;
            using (var search_layer = new VectorLayer(@"HeightDataBase"))
            {
                FeatureDataSet featureDataSet;
                BoundingBox boundingBoxView;
                RemoveIndexFile(elevPtFileName);
                // Opened with SharpMap's file-based spatial index flag set, after any index file
                // beside the shapefile has been removed.
                search_layer.DataSource = new ShapeFile(elevPtFileName, true);
                search_layer.DataSource.Open();
                Application.DoEvents();
                var totalCount = 0;
                List<System.Drawing.Point> errPoints = new List<System.Drawing.Point>();
                // Visits every cell, Empty ones included, one column at a time.
                for (var xMesh = 0; xMesh < MeshXCount; xMesh++)
                {
                    for (var yMesh = 0; yMesh < MeshYCount; yMesh++)
                    {
                        var range_x = MeshHeight;
                        var range_y = MeshWidth;
                        featureDataSet = new FeatureDataSet();
                        var searchPoint = new SharpMap.Geometries.Point(meshRecords[xMesh, yMesh].MapWorldCenterLocation.X,
                                                    meshRecords[xMesh, yMesh].MapWorldCenterLocation.Y);
                        //岡部Form 範囲格子の標高を求める
                        GlobalMethod.MakeSearchRectArea(searchPoint, range_y, range_x, out boundingBoxView);
                        search_layer.DataSource.ExecuteIntersectionQuery(boundingBoxView, featureDataSet);
                        double targetTotalValue = 0;
                        double targetAveValue = 0;
                        if (featureDataSet.Tables[0].Rows.Count >= 1)
                        {
                            if (featureDataSet.Tables[0].Rows.Count > 0)
                            {
                                var blnDem = false;
                                // A row with exactly two attribute values is read from column 1,
                                // and any other layout from column 7. The first row found decides
                                // the layout for every row of this cell.
                                if (featureDataSet.Tables[0].Rows[0].ItemArray.Count() == 2)
                                {
                                    blnDem = true;
                                }
                                foreach (FeatureDataRow row in featureDataSet.Tables[0].Rows)
                                {
                                    try
                                    {
                                        if (blnDem)
                                        {
                                            targetTotalValue += Convert.ToDouble(row.ItemArray[1]);
                                        }
                                        else
                                        {
                                            targetTotalValue += Convert.ToDouble(row.ItemArray[7]);
                                        }
                                    }
                                    catch (FormatException)
                                    {
                                        return -1;
                                    }
                                    catch (IndexOutOfRangeException)
                                    {
                                        return -1;
                                    }
                                }
                                // Plain mean over the points found, rounded to two decimals away
                                // from zero: heights 3.0, 4.0 and 5.5 give 12.5 / 3 = 4.1666...,
                                // stored as 4.17.
                                targetAveValue = targetTotalValue/featureDataSet.Tables[0].Rows.Count;
                                targetAveValue = Math.Round(targetAveValue, 2, MidpointRounding.AwayFromZero);
                                meshRecords[xMesh, yMesh].AverageGroundHigher = targetAveValue;
                                updateCount += 1;
                            }
                        }
                        else
                        {
                            // Recorded by grid position and filled after the scan, once the
                            // neighbours that had points hold their values.
                            errPoints.Add(new System.Drawing.Point(xMesh, yMesh));
                        }
                        totalCount++;
                        if (totalCount%20 == 0)
                        {
                            Application.DoEvents();
                        }
                    }
                }
                search_layer.DataSource.Close();
                Application.DoEvents();
                if (errPoints.Count > 0)
                {
                    // Filled in list order, one column at a time, so a cell filled here already
                    // counts as a neighbour for later ones. A cell with no positive neighbour gets
                    // 0.
                    foreach (var point in errPoints)
                    {
                        meshRecords[point.X, point.Y].AverageGroundHigher = GetRoundAverage(point.X, point.Y);
                    }
                }
            }
            return updateCount;
        }

        public double GetRoundAverage(int meshXPos, int meshYPos)
        {
            // Averages the positive ground heights of up to eight surrounding cells, reading their
            // current values. Heights of 0 or below are skipped, so neighbours of 2.0, 3.0 and 0
            // give 5.0 / 2 = 2.5. When no neighbour is usable, or when any exception occurs, the
            // result is 0.
            var aroundCount = 0;
            var west = meshXPos - 1;
            var east = meshXPos + 1;
            var north = meshYPos - 1;
            var south = meshYPos + 1;
            var xCount = meshRecords.GetLength(0);
            var yCount = meshRecords.GetLength(1);
            double totalGh = 0;
            double aveGh = 0;
            double targetGh = 0;
            try
            {
                //上(N)
                if (north > 0 && north < yCount)
                {
                    targetGh = meshRecords[meshXPos, north].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //右上(NE)
                if (east > 0 && east < xCount && north > 0 && north < yCount)
                {
                    targetGh = meshRecords[east, north].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //右(E)
                if (east > 0 && east < xCount)
                {
                    targetGh = meshRecords[east, meshYPos].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //右下(SE）
                if (east > 0 && east < xCount && south > 0 && south < yCount)
                {
                    targetGh = meshRecords[east, south].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //下(S)
                if (south > 0 && south < yCount)
                {
                    targetGh = meshRecords[meshXPos, south].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //左下(SW)
                if (west > 0 && west < xCount && south > 0 && south < yCount)
                {
                    targetGh = meshRecords[west, south].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //左(W)
                if (west > 0 && west < xCount)
                {
                    targetGh = meshRecords[west, meshYPos].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                //左上(NW)
                if (west > 0 && west < xCount && north > 0 && north < yCount)
                {
                    targetGh = meshRecords[west, north].AverageGroundHigher;
                    if (targetGh > 0)
                    {
                        totalGh += targetGh;
                        aroundCount++;
                    }
                }
                if (totalGh > 0 && aroundCount > 0)
                {
                    aveGh = totalGh/aroundCount;
                    aveGh = Math.Round(aveGh, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    aveGh = 0;
                }
            }
            catch (Exception)
            {
                aveGh = 0;
            }
            return aveGh;
        }

        public void SetCoordinateData(int coordinateNumber, double LocationTop, double LocationLeft)
        {
            // CoordinateNumber ends up as the last field of the written file; the two location
            // values are only stored here.
            CoordinateNumber = coordinateNumber;
            BottomLeftLocationTop = LocationTop;
            BottomLeftLocationLeft = LocationLeft;
        }

        public void SetWeatherStationArea(List<VoronoiRecord> weatherStationLocations)
        {
            var weatherStationsList = new List<LineString>();
            // An empty station list returns at once and leaves every cell's station number
            // unchanged.
            if (weatherStationLocations.Count == 0)
            {
                return;
            }
            for (var meshYNum = 0; meshYNum < MeshYCount; meshYNum++)
            {
                for (var meshXNum = 0; meshXNum < MeshXCount; meshXNum++)
                {
                    var meshRecord = MeshRecords[meshXNum, meshYNum];
                    var voronoiRecords = new List<VoronoiRecord>();
                    if (meshRecord.MeshType == MeshType.Empty)
                    {
                        meshRecord.WeatherStationNumber = 0;
                    }
                    else
                    {
                        // For each non-empty cell, builds one VoronoiRecord per station from the
                        // cell centre and the station's StartPos, then takes the station with the
                        // smallest LineLength. OrderBy is stable, so on equal lengths the station
                        // that comes earlier in the list wins.
                        weatherStationsList.Clear();
                        voronoiRecords.Clear();
                        foreach (var item in weatherStationLocations)
                        {
                            var record = new VoronoiRecord(item.WeatherStationNumber,
                                                           meshRecord.
                                                               MapWorldCenterLocation, item.StartPos);
                            voronoiRecords.Add(record);
                        }
                        var orderWeatherStations = from weatherStations in voronoiRecords.Cast<VoronoiRecord>()
                                                   orderby weatherStations.LineLength
                                                   select weatherStations;
                        meshRecord.WeatherStationNumber = orderWeatherStations.ElementAt(0).WeatherStationNumber;
                    }
                }
            }
        }

        /// <summary>
        /// 対応表から計算格子Ｆｏｒｍ用の連番を返却する。
        /// </summary>
        /// <param name="obnodorMeshNumber"></param>
        /// <returns></returns>
        public FuncResult<int> ObnodorToCfMeshNumber(int obnodorMeshNumber)
        {
            // Answers only for numbers recorded by the last WriteDataFile call. For any other
            // number, IsEmpty is true and Value is not assigned.
            var rst = new FuncResult<int>();
            var cfMeshNo = 0;
            var blnMeshExists = obnodorToCfMeshNumberTable.TryGetValue(obnodorMeshNumber, out cfMeshNo);
            if (blnMeshExists)
            {
                rst.IsEmpty = false;
                rst.Value = cfMeshNo;
            }
            else
            {
                rst.IsEmpty = true;
            }
            return rst;
        }

        /// <summary>
        /// 座標を渡すと、その座標を含むメッシュレコードを返却　
        /// </summary>
        /// <param name="x">横座標</param>
        /// <param name="y">縦座標</param>
        /// <returns>成否</returns>
        public bool GetMeshRecord(double x, double y, out MeshRecord targetRecord)
        {
            // Scans the whole grid for the first cell whose map box contains the point, edges
            // included. A point on a shared edge therefore goes to the cell met first in
            // enumeration order, where the last array index varies fastest: [0, 0], [0, 1] and so
            // on. Empty cells can match, and when none matches the method returns false with a
            // null record.
            var rst = false;
            targetRecord = new MeshRecord();
            var records = from record in meshRecords.Cast<MeshRecord>()
                          where
                              record.MapWorldTopRight.X >= x && record.MapWorldTopLeft.X <= x && record.MapWorldTopLeft.Y >= y &&
                              record.MapWorldBottomLeft.Y <= y
                          select record;
            if (records.Any())
            {
                rst = true;
                targetRecord = records.ElementAt(0);
            }
            else
            {
                rst = false;
                targetRecord = null;
            }
            return rst;
        }

        /// <summary>
        /// メッシュ番号を渡すと、対象のメッシュレコードを返却　
        /// </summary>
        /// <param name="meshNumber">メッシュ番号</param>
        /// <returns>成否</returns>
        public bool GetMeshRecord(int meshNumber, out MeshRecord targetRecord)
        {
            // Inverts the row-major numbering: with MeshXCount = 4, number 6 gives y = 5 / 4 = 1
            // and x = 5 % 4 = 1. Numbers of 0 or below, such as the -1 link of an edge cell, and
            // numbers above the cell count return false with a null record.
            if (0 < meshNumber && meshNumber <= (MeshXCount*MeshYCount))
            {
                var y = (((meshNumber - 1)/MeshXCount));
                var x = ((meshNumber - 1)%MeshXCount);
                targetRecord = meshRecords[x, y];
                if (targetRecord == null)
                {
                    return false;
                }
                return true;
            }
            targetRecord = null;
            return false;
        }

        /// <summary>
        /// メッシュ横縦のindexを渡すと、対象のメッシュレコードを返却　
        /// </summary>
        /// <param name="x">座標系横index</param>
        /// <param name="y">座標系縦index</param>
        /// <returns>成否</returns>
        public bool GetMeshRecord(int x, int y, out MeshRecord targetRecord)
        {
            // Checks only the array bounds, so an in-range index returns true even for an Empty
            // cell or a null entry.
            targetRecord = null;
            if (x < 0)
            {
                return false;
            }
            if (MeshXCount <= x)
            {
                return false;
            }
            if (y < 0)
            {
                return false;
            }
            if (MeshYCount <= y)
            {
                return false;
            }
            targetRecord = meshRecords[x, y];
            return true;
        }

        /// <summary>
        /// 指定メッシュタイプのメッシュ配列を返却する 
        /// </summary>
        /// <param name="SearchCondition">メッシュタイプ</param>
        /// <param name="resultRecords">指定メッシュタイプの全メッシュの配列</param>
        /// <returns>成否</returns>
        public bool GetConditionMeshRecords(MeshType SearchCondition, out List<MeshRecord> resultRecords)
        {
            // Returns true with an empty list when the grid is null, false with an empty list when
            // no cell has the requested type, and true with the matches otherwise. Matches come in
            // enumeration order, with the last index varying fastest.
            var blnRtn = false;
            resultRecords = new List<MeshRecord>();
            if (meshRecords == null)
            {
                return true;
            }
            var itemsStatus = from meshItems in MeshRecords.Cast<MeshRecord>()
                              where meshItems.MeshType == SearchCondition
                              select meshItems;

            if (itemsStatus.Count() > 0)
            {
                resultRecords = itemsStatus.ToList();
                blnRtn = true;
            }
            else
            {
                blnRtn = false;
            }
            return blnRtn;
        }

        public void CountValidMesh()
        {
            // Tallies cell types in one pass. The valid count takes each non-Empty cell and the
            // uncalculated count each UnCalculationMesh cell, so a 4 x 3 grid with 2 Empty and 3
            // UnCalculationMesh cells gives 10 and 3. The Ixravio valid count takes every cell
            // whatever its type, 12 here. The Ixravio uncalculated and sea-side counts read
            // IxravioMeshAttribute rather than MeshType.
            var validCount = 0;
            var unCalcCount = 0;
            var omValidCount = 0;
            var omUnCalcCount = 0;
            var seaSideCount = 0;
            foreach (var record in meshRecords)
            {
                //有効なメッシュをカウント
                if (record.MeshType != MeshType.Empty)
                {
                    validCount++;
                }
                //無効なメッシュをカウント
                if (record.MeshType == MeshType.UnCalculationMesh)
                {
                    unCalcCount++;
                }
                omValidCount++;
                if (record.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh)
                {
                    omUnCalcCount++;
                }
                if (record.IxravioMeshAttribute == IxravioMeshClass.SeaSide)
                {
                    seaSideCount++;
                }
            }
            _validMeshCount = validCount;
            _unCalcMeshCount = unCalcCount;
            _validIxravioMeshCount = omValidCount;
            _unCalcIxravioMeshCount = omUnCalcCount;
            _seaSideMeshCount = seaSideCount;
        }

        private void InitObnodorMeshNumberTable()
        {
            // Numbers non-Empty cells 1, 2, 3 and so on, row by row from the north-west, and
            // leaves Empty cells at the 0 a new array starts with. A 3-wide row whose middle cell
            // is Empty gets 1, 0, 2, and the first non-empty cell of the next row gets 3. The
            // table must already be allocated at grid size.
            var mshCount = 1;
            for (var meshY = 0; meshY < MeshYCount; meshY++)
            {
                for (var meshX = 0; meshX < MeshXCount; meshX++)
                {
                    if (meshRecords[meshX, meshY].MeshType != MeshType.Empty)
                    {
                        obnodorMeshNumberTable[meshX, meshY] = mshCount++;
                    }
                }
            }
        }

        public void ClearObnodorMeshNumberTable()
        {
            // Makes the next WriteDataFile renumber the cells from their current types.
            obnodorMeshNumberTable = null;
        }

        public void InitObnodorToCfMeshNumberTable()
        {
            // Creates the dictionary if it is null and otherwise empties it; WriteDataFile calls
            // this at the start of each run.
            if (obnodorToCfMeshNumberTable == null)
            {
                obnodorToCfMeshNumberTable = new Dictionary<int, int>();
            }
            else
            {
                obnodorToCfMeshNumberTable.Clear();
            }
        }

        public void AddObnodorToCfMeshNumberTable(int key, int addValue)
        {
            // A repeated file number raises ArgumentException and never overwrites the earlier
            // cell number.
            var blnContains = false;
            blnContains = obnodorToCfMeshNumberTable.ContainsKey(key);
            if (blnContains)
            {
                throw new ArgumentException("NILIMメッシュ番号が重複しています。");
            }
            obnodorToCfMeshNumberTable.Add(key, addValue);
        }

        public FuncResult<bool> RemoveObnodorToCfMeshNumberTable(int key)
        {
            var blnContains = false;
            var rst = new FuncResult<bool>();
            // Value is true only when the key existed and was removed; a missing key is not
            // treated as an error.
            rst.Value = false;
            blnContains = obnodorToCfMeshNumberTable.ContainsKey(key);
            if (blnContains)
            {
                obnodorToCfMeshNumberTable.Remove(key);
                rst.Value = true;
            }
            return rst;
        }

        /// <summary>
        /// メッシュリストを返却　
        /// </summary>
        /// <param name="getEmptyMesh">空白メッシュも含めるか</param>
        /// <returns>成否</returns>
        public bool GetMeshList(bool getEmptyMesh, out IList<MeshRecord> meshList)
        {
            // Orders by MeshNumber, which is the north-west to south-east row order set by
            // MeshArrayInit. Any exception, for example a null entry in the grid, returns false
            // with a null list.
            var blnReturn = true;
            try
            {
                IEnumerable<MeshRecord> records;
                if (getEmptyMesh)
                {
                    records = from record in meshRecords.Cast<MeshRecord>()
                              orderby record.MeshNumber ascending
                              select record;
                }
                else
                {
                    records = from record in meshRecords.Cast<MeshRecord>()
                              where record.MeshType != MeshType.Empty
                              orderby record.MeshNumber ascending
                              select record;
                }
                meshList = records.ToList();
            }
            catch (Exception)
            {
                meshList = null;
                blnReturn = false;
            }
            return blnReturn;
        }

        public void InitCatchmentManholeNumber(int drainWardNumber, int manholeNumber)
        {
            // The upper bound is the cell count, so in a 10 x 10 grid manhole 101 is ignored, as
            // are 0 and negative numbers. Otherwise, every cell of the given ward that points to
            // that manhole has its manhole number cleared.
            if (manholeNumber < 1 || manholeNumber > meshRecords.Length)
            {
                return;
            }
            foreach (var record in meshRecords)
            {
                if (record.DrainageWardNumber == drainWardNumber && record.CatchmentManholeNumber == manholeNumber)
                {
                    record.CatchmentManholeNumber = 0;
                }
            }
        }

        public void InitMeshDirectRainColumn()
        {
            // Zeros the manhole number, the ward number and the impervious rate on every cell,
            // Empty ones included; WriteDataFile then writes these fields as 0, 0 and 0.00.
            foreach (var record in meshRecords)
            {
                record.CatchmentManholeNumber = 0;
                record.DrainageWardNumber = 0;
                record.NoPenetrationAreaRate = 0;
            }
        }
    }
}
