/*
 * Serializable observation record that adds an operating flag to ObservationRecordBase; a new
 * instance starts as not operating until IsOperation is set.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    /// <summary>
    /// 稼働状態クラス
    /// </summary>
    [Serializable]
    public class IxravioPumpBaseState : ObservationRecordBase
    {
        public IxravioPumpBaseState()
        {
            IsOperation = false;
        }


        #region プロパティ

        /// <summary> 稼働状態 </summary>
        public bool IsOperation { get; set; }

        #endregion
    }
}
