using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 分水人孔から管渠レコードクラス
    /// </summary>
    [Serializable]
    public class DownConnectWaterWayRecord : MeshBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DownConnectWaterWayRecord() {
            // Only the pipe number and edge flag are reset; the mesh number and direction keep
            // their type defaults.
            this.init();
        }

        /// <summary>
        /// 流出管底が当該人孔流出端から下流側のメッシュ辺に接続しているかどうかのフラグ
        /// </summary>
        public MeshBase.WaterWatDirectioin WaterWayEdge { get; set; }

        /// <summary>
        /// 管渠番号
        /// </summary>
        public int WaterWayNumber { get; set; }

        /// <summary>
        /// 管渠が接続する氾濫原メッシュ番号
        /// </summary>
        public int WaterWayMeshNumber { get; set; }

        /// <summary>
        /// 管渠が接続する氾濫原メッシュの方向
        /// </summary>
        public MeshBase.MeshDirection WaterWayMeshDirection { get; set; }

        /// <summary>
        /// プロパティの初期化
        /// </summary>
        public void init() {
            this.WaterWayNumber = 0;
            // Starting at 未設定 lets callers tell a record whose edge was never chosen apart from
            // one that has been set.
            this.WaterWayEdge = WaterWatDirectioin.未設定;
        }
    }
}
