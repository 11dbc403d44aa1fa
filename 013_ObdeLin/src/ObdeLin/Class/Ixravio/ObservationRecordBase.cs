using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 観測レコードの基底クラス
    /// </summary>
    [Serializable()]
    public class ObservationRecordBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ObservationRecordBase()
        {
            // MinValue marks a record whose observation time has not been set.
            ObservationDateTime = DateTime.MinValue;
        }

        /// <summary>
        /// 観測日時
        /// </summary>
        public DateTime ObservationDateTime { get; set; }
        
    }
}
