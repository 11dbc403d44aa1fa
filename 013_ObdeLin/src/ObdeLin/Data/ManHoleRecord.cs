/*
 * Holds one manhole's position, elevation, catchment and runoff parameters. Its extended-mode
 * values live in explicit backing fields marked OptionalField, so serialized data lacking them
 * still loads.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// マンホール（人孔）一つのデータ
    /// </summary>
    [Serializable]
    public class ManHoleRecord : RecordBase
    {
        public ManHoleRecord()
        {
            // This empty list exists only for constructed objects. A record deserialized from data
            // without the field has a null IxravioCatchAreaMeshes, because deserialization does
            // not run this constructor.
            IxravioCatchAreaMeshes = new List<MeshRecord>();
        }

        /// <summary>マンホール番号</summary>
        public int ManHoleNumber { get; set; }

        /// <summary>マンホールのあるメッシュ番号（0 は未接続）</summary>
        public int ManHoleMeshNumber { get; set; }

        /// <summary>X 座標</summary>
        public double ManHoleLocationX { get; set; }

        /// <summary>Y 座標</summary>
        public double ManHoleLocationY { get; set; }

        /// <summary>排水区番号</summary>
        public int DrainageWardNumber { get; set; }

        /// <summary>マンホール地盤高</summary>
        public double ManHoleHigherGround { get; set; }

        /// <summary>マンホール横断面積</summary>
        public double ManHoleCrossSection { get; set; }

        /// <summary>集水域面積</summary>
        public double CatchmentArea { get; set; }

        /// <summary>等価粗度</summary>
        public double EquivalentRoughDegree { get; set; }

        /// <summary>勾配</summary>
        public double SlopeIncline { get; set; }

        /// <summary>矩形堰量</summary>
        public double RectangularDischarge { get; set; }

        /// <summary>雨データ番号</summary>
        public int RainDataNumber { get; set; }

        /// <summary>不浸透域率</summary>
        public double NoPenetrationAreaRate { get; set; }

        /// <summary>プール関数α</summary>
        public double PoolFunction_α { get; set; }

        /// <summary>プール関数β</summary>
        public double PoolFunction_β { get; set; }

        /// <summary>基底カット流量</summary>
        public double BaseCutFlowQuantity { get; set; }

        /// <summary>水準カット流量</summary>
        public double LevelCutFlowQuantity { get; set; }

        /// <summary>出口ノードフラグ</summary>
        public int ExitFlag { get; set; }

        #region 拡張モード用

        /// <summary>
        /// OptionalField lets the formatter accept a stream that lacks these fields and leave them
        /// at their defaults: null, 0 and 0.0.
        /// </summary>
        [OptionalField]
        private List<MeshRecord> _ixravioCatchAreaMeshes;
        [OptionalField]
        private int _ixravioCatchAreaMeshColor;
        [OptionalField]
        private double _ixravioFlowOutRate;

        /// <summary>集水域のメッシュ</summary>
        public List<MeshRecord> IxravioCatchAreaMeshes
        {
            // The getter returns the stored list itself, so callers that add meshes to it change
            // this record.
            get { return _ixravioCatchAreaMeshes; }
            set { _ixravioCatchAreaMeshes = value; }
        }

        /// <summary>集水域の表示色（ARGB）</summary>
        public int IxravioCatchAreaMeshColor
        {
            get { return _ixravioCatchAreaMeshColor; }
            set { _ixravioCatchAreaMeshColor = value; }
        }

        /// <summary>流出率</summary>
        public double IxravioFlowOutRate
        {
            // Starts at 0.0 in new and deserialized records alike, since no constructor sets it.
            get { return _ixravioFlowOutRate; }
            set { _ixravioFlowOutRate = value; }
        }

        #endregion
    }
}
