/*
 * Describes one fixed-width record of a dike-breach settings file for the FileHelpers library,
 * which maps the text columns to the fields in declaration order, so reordering or resizing a
 * field changes the expected file layout.
 */
using System;
using FileHelpers;

namespace ObdeLin.Data.Converter.Header
{
    /// <summary>
    /// ExactLength fixes every line at 125 characters: two 5-wide columns, eight 10-wide columns,
    /// then widths 5, 5, 10, 5 and 10. The engine reports any line of another length as an error.
    /// </summary>
    [FixedLengthRecord(FileHelpers.FixedMode.ExactLength)]
    public class BrokenPointFileDataDef
    {
        [FieldFixedLength(5)]
        public int VolumeCalcType = 0;       //体積算定条件
        [FieldFixedLength(5)]
        public int StartingConditionType = 0;//始動条件
        [FieldFixedLength(10)]
        public double InitialBreakingWaterLevel = 0.0;//初期破堤判定水位
        [FieldFixedLength(10)]
        public double LastBrokenDikeWidth = 0.0;    //最終破堤幅
        [FieldFixedLength(10)]
        public double InitialBrokenDikeWidth = 0.0; //初期破堤幅
        [FieldFixedLength(10)]
        public double BreakingWidthPerSecond = 0.0; //破堤幅拡幅速度
        [FieldFixedLength(10)]
        public double LastBrokenDikeHeight = 0.0;   //破堤天端高さ
        [FieldFixedLength(10)]
        public double InitialBrokenDikeHeight = 0.0;//初期天端高さ
        [FieldFixedLength(10)]
        public double BreakingHeightPerSecond = 0.0;//破堤天端高さ低下速度
        [FieldFixedLength(10)]
        public double RiverChannelFloorSlope = 0.0; //河床勾配
        [FieldFixedLength(5)]
        public int BrokenRiverSection = 0;    //破堤断面
        [FieldFixedLength(5)]
        public int BankPosition = 0;       //左右岸当
        [FieldFixedLength(10)]
        public int InflowMeshID = 0;   //流入メッシュ番号
        [FieldFixedLength(5)]
        public int RiverPositionFromInflowMesh = 0; //流入メッシュが河川の左右岸
        [FieldFixedLength(10)]
        public int StartingBreakTime = 0;    //破堤開始時刻（秒）
    }
}
