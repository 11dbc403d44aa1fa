/*
 * Serializable observation record holding one tide level on top of ObservationRecordBase; the
 * level starts at 0 until a value is assigned.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 潮位レコードクラス
    /// </summary>
    [Serializable]
    public class IxravioSeaTideRecord : ObservationRecordBase
    {
        public IxravioSeaTideRecord()
        {
            SeaTideLevel = 0;
        }

        #region プロパティ

        /// <summary> 潮位 </summary>
        public double SeaTideLevel { get; set; }

        #endregion

    }
}
