/*
 * Reads fixed-width elevation files whose first line starts with a six-byte mesh code. The code is
 * looked up in a second-mesh definition table, which the constructor loads once. GetBoundary turns
 * the matching record's lower-left and top-right world coordinates into a rectangle. GetPoints
 * decodes each following line as 200 five-byte altitude fields and places them on a 200-by-200
 * grid of points computed by CreateAltiCenterBl. All offsets go through AnsiMidB, so they count
 * Shift_JIS bytes, not characters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// MemDem標高データの読み取りクラス
    /// </summary>
    public class MemDemReader
    {
        /// <summary>
        /// ファイルの先頭に${ファイルレコード}[6桁(${セカンドメッシュコード}]を刻んでます。
        /// ${ファイルレコード}は6Byte分固定です。432Byte目から432Byte分（5Byte単位で86個)が主な格納データ。
        /// </summary>
        private const int FileHeaderLengthMeshCode = 6;

        /// <summary>
        /// ファイル・数値レコードの扱いと思われる。Top 5Byte -> 432Byte目 - Bottom 5Byte -> 864Byte目
        /// </summary>
        private const int FileRecordLengthAltitude = 5;

        /// <summary>
        /// Number of altitude fields decoded from each data line.
        /// </summary>
        private const int MaxRectangleWidth = 200;
        private const int MaxRectangleHeight = 200;
        /// <summary>
        /// Stored instead of the parsed value for any field that decodes below -900.
        /// </summary>
        private const double MinHeightValue = -9999.9;
        private SecondMeshDefine secondMeshList;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="secondMeshDefineFileName"></param>
        public MemDemReader(string secondMeshDefineFileName)
        {
            secondMeshList = new SecondMeshDefine(secondMeshDefineFileName);
        }

        /// <summary>
        /// Shift_JISのバイト位置で文字列の一部を取り出します。
        /// </summary>
        /// <param name="targetStrings">対象文字列</param>
        /// <param name="startPosition">開始バイト位置（1始まり）</param>
        /// <param name="byteSize">取り出すバイト数</param>
        public static string AnsiMidB(string targetStrings, int startPosition, int byteSize)
        {
            System.Text.Encoding sjisEnc = System.Text.Encoding.GetEncoding("Shift_JIS");
            byte[] sjis = sjisEnc.GetBytes(targetStrings);

            // The start is one-based, so AnsiMidB(s, 1, 6) returns the first six bytes. A range
            // past the end of the encoded bytes throws.
            return sjisEnc.GetString(sjis, startPosition - 1, byteSize);
        }

        /// <summary>
        /// Returns false and leaves the shared Empty rectangle in boundary when the file is
        /// missing, its first line is blank, or the mesh code is not in the table. An empty file
        /// throws on lines[0].
        /// </summary>
        public bool GetBoundary(string fileName, out RenvoZa.Gis.BLRectangle boundary)
        {
            bool ret = false;

            boundary = BL2ndMeshRectangle.Empty;
            if (File.Exists(fileName))
            {
                // Code page 932 is the Windows Shift_JIS code page, which matches the byte
                // counting in AnsiMidB.
                string[] lines = File.ReadAllLines(fileName, Encoding.GetEncoding(932));
                if (lines[0].Trim().Length > 0)
                {
                    string meshCode = AnsiMidB(lines[0], 1, 6);
                    SecondMeshDefineRecord rec;
                    bool exists = this.secondMeshList.GetSecondMeshRecord(meshCode, out rec);
                    if (exists)
                    {
                        // Only the lower-left and top-right world coordinates of the record are
                        // used, with longitude passed before latitude.
                        boundary = new RenvoZa.Gis.BLRectangle(
                                new RenvoZa.Gis.BLPoint(rec.LowerLeftWorldLange, rec.LowerLeftWorldBreit),
                                new RenvoZa.Gis.BLPoint(rec.TopRightWorldLange, rec.TopRightWorldBreit)
                        );

                        ret = true;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// On success, points[(line - 1) * 200 + (column - 1)] holds the value for each data line
        /// and field. Fewer than 200 data lines leave the remaining entries null, and more than 200
        /// run past the array and throw.
        /// </summary>
        public bool GetPoints(string fileName, out AltitudePoint[] points, out int xLength, out int yLength)
        {
            StringBuilder output = new StringBuilder();
            output.Append("Breit,Lange,Alti");
            output.Append(Environment.NewLine);

            xLength = 0;
            yLength = 0;
            points = new AltitudePoint[0];

            if (!File.Exists(fileName))
            {
                return false;
            }

            xLength = 200;
            yLength = 200;
            points = new AltitudePoint[40000];

            List<string> lines = File.ReadAllLines(fileName, Encoding.GetEncoding(932)).ToList();

            string dataLine = lines[0];
            SecondMeshDefineRecord rec;
            string meshCode = AnsiMidB(dataLine, 1, 6);
            bool exists = this.secondMeshList.GetSecondMeshRecord(meshCode, out rec);
            // By this point the sizes and the 40000-entry array are already set. So an unknown
            // mesh code returns false while the caller sees 200 by 200 and an array of nulls.
            if (!exists)
            {
                return false;
            }

            // Degree, minute and second fields are read from bytes 30 to 43 of the header. They
            // are shifted by half of the 1.5-second row step and half of the 2.25-second column
            // step used in CreateAltiCenterBl. For example, "035", "40", "30" gives 35 degrees 40
            // minutes 30.75 seconds.
            RenvoZa.Gis.DMS recordBaseBreit = new RenvoZa.Gis.DMS(Convert.ToInt32(AnsiMidB(dataLine, 30, 3)), Convert.ToInt32(AnsiMidB(dataLine, 33, 2)), Convert.ToDouble(AnsiMidB(dataLine, 35, 2)) + 0.75);
            RenvoZa.Gis.DMS recordBaseLange = new RenvoZa.Gis.DMS(Convert.ToInt32(AnsiMidB(dataLine, 37, 3)), Convert.ToInt32(AnsiMidB(dataLine, 40, 2)), Convert.ToDouble(AnsiMidB(dataLine, 42, 2)) - 1.125);
            decimal baseBreit = Convert.ToDecimal(recordBaseBreit.ToDecimalNumber());
            decimal baseLange = Convert.ToDecimal(recordBaseLange.ToDecimalNumber());

            // Dropping the header makes lines[0] the first data row, which is counted as
            // recordLineNumber 1.
            lines.RemoveAt(0);

            int outIndex = 0;

            int recordLineNumber = 0;

            for (int i = 0; i < lines.Count; i++)
            {
                string str = lines[i];
                recordLineNumber++;

                int recordColumnNumber = 0;
                // Field j covers bytes 10 + 5j to 14 + 5j, so the last field, j = 199, spans bytes
                // 1005 to 1009. The first nine bytes of each line are never read.
                int dataPosition = 10;
                for (int j = 0; j < MaxRectangleWidth; j++)
                {
                    outIndex++;
                    recordColumnNumber++;

                    RenvoZa.Gis.BLPoint t;
                    CreateAltiCenterBl(baseBreit, baseLange, recordLineNumber, recordColumnNumber, RenvoZa.Gis.GeoditicSystemType.World, out t);

                    string outStr;
                    outStr = AnsiMidB(str, dataPosition, FileRecordLengthAltitude);

                    double d;

                    // Values are stored in tenths, so "01234" becomes 123.4. A blank or
                    // non-numeric field throws.
                    d = Convert.ToDouble(outStr) / 10;

                    //出力データの加算
                    if (d < -900)
                    {
                        points[outIndex - 1] = new AltitudePoint(t, MinHeightValue);
                    }
                    else
                    {
                        points[outIndex - 1] = new AltitudePoint(t, Convert.ToDouble(d));
                    }


                    dataPosition += FileRecordLengthAltitude;
                }
            }

            return true;
        }

        /// <summary>
        /// グリッド位置が、一次メッシュ／二次メッシュ座標位置上のいずれのグリッドに当たるか調べます。
        /// </summary>
        /// <param name="baseBreit">中心点Breit[10進dd.ddddd]</param>
        /// <param name="baseLange">中心点Lange[10進dd.ddddd]</param>
        /// <param name="recordLineNumber">中心点から北の行何番目か？</param>
        /// <param name="recordColumnNumber">中心点から東の行何番目か？</param>
        /// <param name="blType">Bes or Wgs</param>
        /// <param name="targetBl">戻り値</param>
        public static void CreateAltiCenterBl(decimal baseBreit, decimal baseLange, int recordLineNumber, int recordColumnNumber, RenvoZa.Gis.GeoditicSystemType blType, out RenvoZa.Gis.BLPoint targetBl)
        {
            //nilimで使う標高の５次メッシュの形状上、データが降順なので１列目が格納さてるデータに近い。
            int iLineTemp = 200 - recordLineNumber;
            decimal breitTemp = baseBreit + Convert.ToDecimal(1.5) * iLineTemp / 3600;
            decimal langeTemp = baseLange + Convert.ToDecimal(2.25) * recordColumnNumber / 3600;

            // Only the World type applies the linear shift below; any other type keeps the
            // unshifted values.
            if (blType == RenvoZa.Gis.GeoditicSystemType.World)
            {
                // ''世界座標変換

                //Bes→Wgs
                //　　Breit(世界座標緯度)＝Breit(旧日本測地系緯度)　－　Breit(旧日本測地系緯度)　×　０．０００１０６９５　
                //                　　　＋　Lange(旧日本測地系経度)　×　０．００００１７４６４　＋　０．００４６０１７
                //　　Lange(世界座標経度)＝Lange(旧日本測地系経度)　－　Breit(旧日本測地系緯度)　×　０．００００４６０３８
                //                　　　－　Lange(旧日本測地系経度)　×　０．００００８３０４３　＋　０．０１００４０

                decimal breitMj = Convert.ToDecimal(breitTemp) - Convert.ToDecimal(breitTemp) * Convert.ToDecimal(0.00010695) + langeTemp * Convert.ToDecimal(0.000017464) + Convert.ToDecimal(0.0046017);
                decimal langeMj = Convert.ToDecimal(langeTemp) - Convert.ToDecimal(breitTemp) * Convert.ToDecimal(0.000046038) - langeTemp * Convert.ToDecimal(0.00008304300000000001) + Convert.ToDecimal(0.01004);

                breitTemp = breitMj;
                langeTemp = langeMj;
            }

            // Both values are rounded to six decimal places of a degree before the point is built,
            // with longitude first.
            targetBl = new RenvoZa.Gis.BLPoint(new RenvoZa.Gis.DMS(Convert.ToDouble(Math.Round(langeTemp, 6))), new RenvoZa.Gis.DMS(Convert.ToDouble(Math.Round(breitTemp, 6))));
        }
    }
}
