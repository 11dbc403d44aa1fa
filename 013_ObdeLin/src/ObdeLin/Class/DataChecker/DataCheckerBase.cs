/*
 * Shared base for the data checkers: each one reads data through the DataManager given at
 * construction and appends DataCheckFailRecord entries to Result when its Validate runs.
 */
using System.Collections.Generic;
using ObdeLin.Data;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>DataChecker Create Base</summary>
    public abstract class DataCheckerBase
    {
        /// <summary>チェック結果</summary>
        internal List<DataCheckFailRecord> Result { get; set; }

        internal readonly DataManager _mgr;

        /// <summary>チェック実施</summary>
        public abstract void Validate();

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="mgr"></param>
        internal DataCheckerBase(DataManager mgr)
        {
            _mgr = mgr;
            // Result starts as an empty list, so a checker that finds nothing leaves an empty
            // list, not null.
            Result = new List<DataCheckFailRecord>();
        }
    }
}
