/*
 * Builds the route-search grid for embankments. The grid starts as "0" cells sized by the mesh
 * division, gets "1" on every mesh cell that holds an embankment record, then "S" and "E" at the
 * start and end cells. The result is returned as CSV text by the base class.
 */
using ObdeLin.Data;
using SharpMap.Forms;
using System.Drawing;
using System;

namespace ObdeLin.Class.Export
{
    /// <summary>
    /// 盛土の地図をCsvにエクスポート
    /// </summary>
    public class EmbankMapCsv : ExportMapCsvBase
    {
        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="dataMgr">データマネージャー</param>
        public EmbankMapCsv(DataManager dataMgr)
            : base(dataMgr)
        {
        }

        protected override void InitMap()
        {
            var embankTable = _dataMgr.Enbankment;
            var meshData = _dataMgr.MeshMapData;

            foreach (var embankRec in embankTable.EnbankmentGroupRecords)
            {
                // Records whose mesh number cannot be resolved are skipped; the cell is addressed
                // [Y][X] by the mesh's real indices.
                var meshRec = Utils.GetMeshRecord(meshData, embankRec.MeshNumber);
                if(meshRec == null)
                    continue;

                _baseMap[meshRec.MeshRealYIndex][meshRec.MeshRealXIndex] = "1";
            }
        }

        /// <summary>
        /// 盛土を地図データに書き込んだMapDataをCsv形式で返却する。
        /// </summary>
        /// <param name="startPos">左上座標(0〜)</param>
        /// <param name="endPos">右下座標(0〜)</param>
        /// <returns>
        /// 盛土を書き込んだCsv
        /// カンマ区切り
        /// 値の説明：
        /// 0　：　通常領域
        /// 1　：　安全領域（盛り土等のオブジェクトあり）
        /// S　：　経路探索開始地点
        /// E　：　経路探索終了地点
        /// </returns>
        public override string ExportMapCSV(Point startPos, Point endPos)
        {
            // An identical start and end are rejected before any grid is built.
            if (startPos.X == endPos.X && startPos.Y == endPos.Y)
                throw new System.ArgumentException("開始位置と終了位置が同じです。");

            var meshDiv = _dataMgr.MeshDivInfo;
            // These must match the array size, since ExportCsv loops on them rather than on the
            // array.
            _maxRows = meshDiv.DivisionCountY;
            _maxCols = meshDiv.DivisionCountX;

            //配列を生成(通常領域:0)
            InitArray(meshDiv.DivisionCountX, meshDiv.DivisionCountY);
            // InitMap writes into the array, so InitArray must come first.
            InitMap();

            // スタート部分に「S」、終点に「E」をマークする。
            _baseMap[startPos.Y][startPos.X] = "S";
            // Start and end are written last and replace an embankment "1" if one sits there;
            // positions outside the grid throw IndexOutOfRangeException.
            _baseMap[endPos.Y][endPos.X] = "E";

            //Csv形式でエクスポート
            return ExportCsv();
        }
    }
}
