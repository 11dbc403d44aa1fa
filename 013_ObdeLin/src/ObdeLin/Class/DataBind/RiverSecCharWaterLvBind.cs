/*
 * Validates the begin level, end level and increment of a river cross-section water-level table as
 * each is set, and keeps one message per field for binding through IDataErrorInfo. Each setter
 * stores the value first, even when it is invalid. Begin and End are also checked against each
 * other.
 */
using System.Collections.Generic;
using System.ComponentModel;
namespace ObdeLin.Class.DataBind
{
    /// <summary>
    /// 河道断面データオブジェクト
    /// </summary>
    public class RiverSecCharWaterLvBind : IDataErrorInfo
    {
        /// <summary>
        /// Keyed by constants equal to the property names, so the indexer finds messages by
        /// property name; a missing key means the field is valid.
        /// </summary>
        private Dictionary<string, string> _errors = new Dictionary<string, string>();

        #region フィールド名
        private const string csFieldName_WaterLvBegin = "WaterLvBegin";
        private const string csFieldName_WaterLvEnd = "WaterLvEnd";
        private const string csFieldName_WaterLvIncrement = "WaterLvIncrement";
        #endregion

        private decimal? waterLvBegin;
        private decimal? waterLvEnd;
        private decimal? waterLvIncrement;

        #region プロパティ
        /// <summary>
        /// 河道断面水位表の開始水位
        /// </summary>
        public decimal? WaterLvBegin 
        {
            get { return waterLvBegin; }
            set
            {
                waterLvBegin = value;
                // Null is valid; otherwise the value must be above 0 and at most 999999999.999. An
                // out-of-range value skips the order check against End.
                if (((value != null) && (value > 0 && value <= 999999999.999M)) || value == null)
                {
                    // End's message is cleared here only when End is within the upper bound, so a
                    // range message set by End's setter survives.
                    if (WaterLvEnd != null && WaterLvEnd > 0)
                    {
                        // Only strictly greater fails: Begin 12 with End 10 is flagged, while
                        // Begin 10 with End 10 passes.
                        if (waterLvBegin > WaterLvEnd)
                        {
                            _errors[csFieldName_WaterLvBegin] = "開始水位が終了水位以上です。";
                            return;
                        }
                        else if (WaterLvEnd <= 999999999.999M) _errors.Remove(csFieldName_WaterLvEnd);
                    }
                    _errors.Remove(csFieldName_WaterLvBegin);
                }
                else _errors[csFieldName_WaterLvBegin] = "開始水位が設定範囲外です。";
            }
        }


        /// <summary>
        /// 河道断面水位表の終了水位
        /// </summary>
        public decimal? WaterLvEnd 
        {
            get { return waterLvEnd; }
            set
            {
                waterLvEnd = value;
                if (((value != null) && (value > 0 && value <= 999999999.999M)) || value == null)
                {
                    if (WaterLvBegin != null && WaterLvBegin > 0)
                    {
                        // Once the pair is in order, Begin's key is cleared too: End 15 set after
                        // Begin 12 failed against End 10 removes Begin's message.
                        if (WaterLvBegin > waterLvEnd)
                        {
                            _errors[csFieldName_WaterLvEnd] = "終了水位が開始水位以下です。";
                            return;
                        }
                        else _errors.Remove(csFieldName_WaterLvBegin);
                    }
                    _errors.Remove(csFieldName_WaterLvEnd);
                }
                else _errors[csFieldName_WaterLvEnd] = "終了水位が設定範囲外です。";
            }
        }


        /// <summary>
        /// 河道断面水位表の増加幅
        /// </summary>
        public decimal? WaterLvIncrement 
        {
            get { return waterLvIncrement; }
            set
            { 
                waterLvIncrement = value;
                if ((value != null && (value > 0 && value <= 999999999.999M)) || value == null)
                    _errors.Remove(csFieldName_WaterLvIncrement);
                else
                    _errors[csFieldName_WaterLvIncrement] = "増加値が設定範囲外です。";
            }
        }
        #endregion

        #region IDataErrorInfo
        public string Error
        {
            // Always null, so HasErrors depends only on the per-field messages.
            get { return null; }
        }
        public string this[string columnName]
        {
            get
            {
                // Returning null tells the binding that the field has no error.
                if (!_errors.ContainsKey(columnName))
                    return null;
                return _errors[columnName];
            }
        }
        #endregion

        #region エラー判定
        public bool HasErrors
        {
            get { return (_errors.Count != 0) || (Error != null); }
        }
        #endregion

    }
}
