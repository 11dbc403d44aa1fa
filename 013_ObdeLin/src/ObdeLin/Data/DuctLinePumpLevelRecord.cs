using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// 管路ポンプレベル1ブロックのレコード記述クラス
    /// </summary>
    [Serializable()]
    public class DuctLinePumpLevelRecord : RecordBase
    {
        public DuctLinePumpLevelRecord()
            : base()
        {
            Init();
        }

        /// <summary>
        /// 汚水排出量
        /// </summary>
        public double FilthyWaterDisplacement { get; set; }

        /// <summary>
        /// 雨水排水量
        /// </summary>
        public double PrecipitationDrainage { get; set; }

        /// <summary>
        /// 内部レコードの初期化メソッド
        /// </summary>
        public void Init()
        {
            // Resets all values to zero, so a new level row starts with no discharge and the gate
            // closed (0 is closed, 1 is open).
            this.FilthyWaterDisplacement = 0;
            this.PrecipitationDrainage = 0;
            this.GateState = 0;
        }
        /// <summary>
        /// ゲート状態を表す
        /// ゲート開状態を　1と扱い、閉状態を0と扱います。
        /// </summary>
        public byte GateState { get; set; }
    };
}
