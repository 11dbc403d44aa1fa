/*
 * Builds CSV text for a grid that records which neighbouring mesh cells are joined by waterways,
 * or by sewers when the constructor flag is false, and marks the start and end cells. ExportMapCsv
 * sizes a string grid from the mesh division counts and fills every cell with "0000". Cells of
 * mesh groups carrying the selected kind are then overwritten with a four-character north, east,
 * south, west code, S and E are appended to the given cells, and the rows are joined into CSV. The
 * grid and its size live in fields between these steps, so InitArray must run before InitMap and
 * ExportCsv.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ObdeLin.Data;
using System.Drawing;

namespace ObdeLin.Class.Export
{
    /// <summary>
    /// 排水路地図を出力するクラス
    /// </summary>
    public class WaterWayMapCsv
    {
        private readonly DataManager _dataMgr;
        /// <summary>
        /// True selects waterways and false selects sewers. The flag decides which groups are drawn
        /// and which cut-direction list GetMoveState checks.
        /// </summary>
        private readonly Boolean _isWaterWay;
        // 作図用配列
        private string[][] _baseMap;
        /// <summary>
        /// Row and column counts read by ExportCsv; they are set from the same division counts used
        /// to build the array.
        /// </summary>
        private int _maxRows;
        private int _maxCols;

        #region イニシャライザ

        /// <summary>
        /// 出力処理を初期化する。
        /// </summary>
        /// <param name="dataMgr">データマネージャ</param>
        /// <param name="isWaterWay">排水用or下水用</param>
        public WaterWayMapCsv(DataManager dataMgr, bool isWaterWay)
        {
            _dataMgr = dataMgr;
            _isWaterWay = isWaterWay;

        }
        #endregion

        /// <summary>
        /// 排水路、下水路地図を指定された始点、終点で作成する
        /// </summary>
        /// <param name="startPos">始点座標</param>
        /// <param name="endPos">終点座標</param>
        public string ExportMapCsv(Point startPos,Point endPos)
        {
            // Start and end must differ; identical points throw ArgumentException before any data
            // is read.
            if (startPos.X == endPos.X && startPos.Y == endPos.Y)
            {
                throw new ArgumentException("開始位置と終了位置が同じです。");
            }
            var meshTbl = _dataMgr.MeshMapData; //メッシュデータ取得
            var meshDiv = _dataMgr.MeshDivInfo; //メッシュ分割数情報を取得
            var wwTbl = _dataMgr.WaterWayData; //排水路データ取得

            this._maxRows = meshDiv.DivisionCountY;
            this._maxCols = meshDiv.DivisionCountX;
            InitArray(meshDiv.DivisionCountX, meshDiv.DivisionCountY);
            InitMap(wwTbl, meshTbl);
            // Points index the grid as [Y][X], row then column, and the marks are appended, so a
            // start cell linked north and east reads "1100S".
            _baseMap[startPos.Y][startPos.X] += "S";
            _baseMap[endPos.Y][endPos.X] += "E";
            return ExportCsv();
        }

        /// <summary>
        /// 作図用配列の初期化
        /// </summary>
        /// <param name="x">分割数X列</param>
        /// <param name="y">分割数Y行</param>
        private void InitArray(int x, int y)
        {
            _baseMap = new string[y][];
            for (int i = 0; i < y; i++)
            {
                _baseMap[i] = new string[x];
                for (int j = 0; j < x; j++)
                {
                    // "0000" means no link in any direction and remains for cells without a
                    // matching group.
                    _baseMap[i][j] = "0000";
                }
            }
        }

        /// <summary>
        /// 配列の値を初期化する。
        /// </summary>
        /// <param name="wwTbl">排水路データ</param>
        private void InitMap(WaterWayDataTable wwTbl,MeshDataTable meshTbl)
        {
            StringBuilder blockStr = new StringBuilder();
            foreach (var grp in wwTbl.WaterWayGroup)
            {
                // These flags say whether any record in the group has a waterway or a sewer.
                bool wwflg = grp.WaterWayRecords.Where(wwRec => wwRec.HasIxravioWaterWay).Any();
                bool sewageflg = grp.WaterWayRecords.Where(wwRec => wwRec.HasIxravioSewage).Any();
                if (sewageflg || wwflg)
                {
                    MeshRecord meshRec = null;
                    // The mesh record is looked up only when the group has the kind selected by
                    // _isWaterWay; otherwise meshRec stays null and the group is skipped.
                    if ((_isWaterWay & wwflg) || (!_isWaterWay & sewageflg))
                    {
                        meshRec = Utils.GetMeshRecord(meshTbl, grp.MeshNumber);
                    }
                    if (meshRec != null)
                    {
                        // The builder is reused across groups and cleared for each one.
                        blockStr.Clear();
                        var sideMeshRecordList = Utils.GetSideMeshWithMeshDirection(meshTbl,meshRec);
                        var sideWwGrpRec = Utils.GetSideWaterWayWithMeshDirection(wwTbl,sideMeshRecordList);
                        // Neighbour groups are read in north, east, south, west order; a null
                        // entry yields "0" in GetMoveState.
                        WaterWayDataGroup northWwGrp = sideWwGrpRec[0];
                        WaterWayDataGroup eastWwGrp = sideWwGrpRec[1];
                        WaterWayDataGroup southWwGrp = sideWwGrpRec[2];
                        WaterWayDataGroup westWwGrp = sideWwGrpRec[3];
                        // Each call appends one character, giving a four-character code in N, E,
                        // S, W order. North and east check records at their own side. South and
                        // west check the north and east positions with the south and west walls.
                        blockStr.Append(GetMoveState(grp, northWwGrp, MeshBase.MeshDirection.北側,MeshBase.MeshDirection.北側));
                        blockStr.Append(GetMoveState(grp, eastWwGrp, MeshBase.MeshDirection.東側,MeshBase.MeshDirection.東側));
                        blockStr.Append(GetMoveState(grp, southWwGrp, MeshBase.MeshDirection.北側,MeshBase.MeshDirection.南側));
                        blockStr.Append(GetMoveState(grp, westWwGrp, MeshBase.MeshDirection.東側,MeshBase.MeshDirection.西側));
                        _baseMap[meshRec.MeshRealYIndex][meshRec.MeshRealXIndex] = blockStr.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// 指定した方向に移動できるかを返す
        /// </summary>
        /// <param name="currentGrpRef">現在のグループ参照</param>
        /// <param name="compareGrpRef">比較したいグループ参照</param>
        /// <param name="wallDirection">壁になる方角</param>
        /// <param name="moveDirection">移動方向</param>
        /// <returns></returns>
        private string GetMoveState(WaterWayDataGroup currentGrpRef,WaterWayDataGroup compareGrpRef, MeshBase.MeshDirection moveDirection,MeshBase.MeshDirection wallDirection)
        {
            // Returns "1" when all of the following hold: the current group has a record at
            // moveDirection, the neighbour has one at the same position carrying the selected
            // kind, the current group is not cut at wallDirection, and the neighbour is not cut at
            // its reverse. Otherwise it returns "0". Only the neighbour's record is checked for
            // the selected kind.
            if (compareGrpRef == null)
            {
                return "0";
            }
            var reverseDirec = Utils.GetReverseDirection(wallDirection);

            if (_isWaterWay)
            {
                if (currentGrpRef.WaterWayRecords.Any(c => c.WaterWayPosition == moveDirection
                    && compareGrpRef.WaterWayRecords.Any(t => t.WaterWayPosition == moveDirection && t.HasIxravioWaterWay)
                    && !currentGrpRef.IxravioCutDirectionOfWaterWay.Any(w=>w.Value ==wallDirection)
                    && !compareGrpRef.IxravioCutDirectionOfWaterWay.Any(w => w.Value == reverseDirec)))
                {
                    return "1";
                }
                return "0";
            }
            else
            {
                if (currentGrpRef.WaterWayRecords.Any(c => c.WaterWayPosition == moveDirection
                    && compareGrpRef.WaterWayRecords.Any(t => t.WaterWayPosition == moveDirection && t.HasIxravioSewage)
                    && !currentGrpRef.IxravioCutDirectionOfSewage.Any(w => w.Value == wallDirection)
                    && !compareGrpRef.IxravioCutDirectionOfSewage.Any(w => w.Value == reverseDirec)))
                {
                    return "1";
                }
                return "0";
            }

        }


        /// <summary>
        /// 配列からCsv文字列を作成。
        /// </summary>
        /// <returns>CSV文字列</returns>
        private string ExportCsv()
        {
            // Rows are written in array order, and each row's trailing comma is removed before the
            // line break, so a three-column row reads "0000,1100S,0010".
            StringBuilder tmp = new StringBuilder();
            //地図を作図
            for (int j = 0; j < _maxRows; j++)
            {
                for (int k = 0; k < _maxCols; k++)
                {
                    string state = _baseMap[j][k];
                    tmp.Append(state);
                    tmp.Append(",");
                }
                tmp.Remove(tmp.Length - 1, 1);
                tmp.Append(System.Environment.NewLine);
            }
            return tmp.ToString();
        }
    }
}
