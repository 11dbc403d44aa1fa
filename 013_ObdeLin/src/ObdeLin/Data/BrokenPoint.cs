/*
 * Describes a dike-break or overflow point on a river section: the outflow mesh, the breach
 * geometry, how fast the breach grows, and the condition that starts it. An absent point is the
 * shared Empty instance rather than null, and IsEmpty compares by reference. That instance is a
 * NullBrokenPoint, whose serialization writes a helper type with no field data in place of its own
 * fields.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道断面の破堤地点を表すクラスです。
    /// </summary>
    [Serializable]
    public class BrokenPoint
    {
        /// <summary>計算区分の表示名（0:破堤、1:越流）</summary>
        public static readonly string[] BrokenVolumeCalcTypeName = { "破堤", "越流" };

        /// <summary>破堤条件の表示名（0:水位、1:時刻）</summary>
        public static readonly string[] StartingConditionTypeName = { "水位", "時刻" };

        /// <summary>流出メッシュから見た河道位置の表示名（上、右、下、左の順）</summary>
        public static readonly string[] RiverPosition = { "上", "右", "下", "左" };

        /// <summary>
        /// Defaults are an empty name, no bank side, the river above the outflow mesh, a break
        /// triggered by water level, and a dike-break calculation.
        /// </summary>
        public BrokenPoint()
        {
            this.DisplayName = "";
            this.BankPosition = BankPositionType.None;
            this.RiverPositionFromInflowMesh = RiverChannelPosition.Up;
            this.StartingConditionType = StartingBreakConditionType.StartingWaterLevel;
            this.VolumeCalcType = BrokenVolumeCalcType.DikeBreak;
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly BrokenPoint Empty = NullBrokenPoint.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            // This is a reference comparison, so a separately built BrokenPoint with all default
            // values is not empty; only the shared instance is.
            get { return (this == BrokenPoint.Empty); }
        }

        /// <summary>表示名（河道断面ID）</summary>
        public string DisplayName { get; set; }

        /// <summary>左右岸</summary>
        public BankPositionType BankPosition { get; set; }

        /// <summary>破堤流出メッシュ番号</summary>
        public int InflowMeshID { get; set; }

        /// <summary>流出メッシュから見た河道の位置</summary>
        public RiverChannelPosition RiverPositionFromInflowMesh { get; set; }

        /// <summary>破堤条件</summary>
        public StartingBreakConditionType StartingConditionType { get; set; }

        /// <summary>計算区分</summary>
        public BrokenVolumeCalcType VolumeCalcType { get; set; }

        /// <summary>破堤時刻（データ開始時刻からの秒）</summary>
        public int StartingBreakTime { get; set; }

        /// <summary>破堤開始水位(標高m)</summary>
        public double InitialBreakingWaterLevel { get; set; }

        /// <summary>破堤直後敷高</summary>
        public double InitialBrokenDikeHeight { get; set; }

        /// <summary>破堤直後破堤幅</summary>
        public double InitialBrokenDikeWidth { get; set; }

        /// <summary>破堤敷高(i+1)</summary>
        public double LastBrokenDikeHeight { get; set; }

        /// <summary>破堤幅(i+1)</summary>
        public double LastBrokenDikeWidth { get; set; }

        /// <summary>破堤敷高進行速度</summary>
        public double BreakingHeightPerSecond { get; set; }

        /// <summary>破堤進行速度</summary>
        public double BreakingWidthPerSecond { get; set; }

        /// <summary>河床勾配</summary>
        public double RiverChannelFloorSlope { get; set; }
    }

    /// <summary>
    /// 破堤地点の空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullBrokenPoint : BrokenPoint, ISerializable
    {
        private static readonly NullBrokenPoint instance = new NullBrokenPoint();

        public static NullBrokenPoint GetInstance()
        {
            return NullBrokenPoint.instance;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // No values are added, and the recorded type is replaced with the helper type, so the
            // stream holds the helper instead of this object's fields.
            info.SetType(typeof(NullBrokenPointSerializationHelper));
        }
    }
}
