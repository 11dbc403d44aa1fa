/*
 * Loads a comma-separated definition file for second-level meshes into a dictionary keyed by
 * trimmed mesh code, then answers lookups by code. The constructor reads the whole file as code
 * page 932 and keeps lines that have at least 22 fields and a numeric third field. For each kept
 * line it converts the old-datum and world-datum latitude and longitude of all four corners into
 * DMS values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// ２次メッシュ設定ファイル（カンマ区切り）。一行が一つの２次メッシュで、メッシュコード、図名、
    /// 左下・右下・左上・右上の各隅の旧日本測地系の緯度・経度、世界測地系の緯度・経度（10 進の度）と
    /// 変換種別、予備の順に並ぶ。数値にならない行（見出し）は読み飛ばす。
    /// </summary>
    public class SecondMeshDefine
    {
        /// <summary>
        /// Filled only by the constructor and keyed by the trimmed mesh code.
        /// </summary>
        private readonly Dictionary<string, SecondMeshDefineRecord> _records = new Dictionary<string, SecondMeshDefineRecord>();

        public SecondMeshDefine(string definitionFile)
        {
            foreach (string line in File.ReadAllLines(definitionFile, Encoding.GetEncoding(932)))
            {
                string[] items = line.Split(',');
                double value;
                if (items.Length < 22 || !double.TryParse(items[2], out value))
                {
                    continue;
                }
                var rec = new SecondMeshDefineRecord();
                rec.MeshCode = items[0].Trim();
                rec.MapName = items[1].Trim();
                // Each corner takes five fields: old-datum latitude and longitude, world-datum
                // latitude and longitude, and a conversion type. The corners run lower-left,
                // lower-right, top-left and top-right, starting at field 2.
                rec.LowerLeftOldJapanBreit = ToDms(items[2]);
                rec.LowerLeftOldJapanLange = ToDms(items[3]);
                rec.LowerLeftWorldBreit = ToDms(items[4]);
                rec.LowerLeftWorldLange = ToDms(items[5]);
                rec.LowerLeftConvertType = items[6].Trim();
                rec.LowerRightOldJapanBreit = ToDms(items[7]);
                rec.LowerRightOldJapanLange = ToDms(items[8]);
                rec.LowerRightWorldBreit = ToDms(items[9]);
                rec.LowerRightWorldLange = ToDms(items[10]);
                rec.LowerRightConvertType = items[11].Trim();
                rec.TopLeftOldJapanBreit = ToDms(items[12]);
                rec.TopLeftOldJapanLange = ToDms(items[13]);
                rec.TopLeftWorldBreit = ToDms(items[14]);
                rec.TopLeftWorldLange = ToDms(items[15]);
                rec.TopLeftConvertType = items[16].Trim();
                rec.TopRightOldJapanBreit = ToDms(items[17]);
                rec.TopRightOldJapanLange = ToDms(items[18]);
                rec.TopRightWorldBreit = ToDms(items[19]);
                rec.TopRightWorldLange = ToDms(items[20]);
                rec.TopRightConvertType = items[21].Trim();
                // The 23rd field is optional; when it is missing, Reserver is an empty string.
                rec.Reserver = items.Length > 22 ? items[22].Trim() : "";
                // A later line with the same code overwrites the earlier one.
                _records[rec.MeshCode] = rec;
            }
        }

        /// <summary>
        /// メッシュコードの設定を返す。無ければ false。
        /// </summary>
        public bool GetSecondMeshRecord(string meshCode, out SecondMeshDefineRecord record)
        {
            // The code is trimmed the same way as the stored keys, so surrounding spaces still
            // match.
            return _records.TryGetValue(meshCode.Trim(), out record);
        }

        private static RenvoZa.Gis.DMS ToDms(string value)
        {
            // The decimal-degree value is parsed with the current culture before it is wrapped as
            // a DMS.
            return new RenvoZa.Gis.DMS(Convert.ToDouble(value));
        }
    }
}
