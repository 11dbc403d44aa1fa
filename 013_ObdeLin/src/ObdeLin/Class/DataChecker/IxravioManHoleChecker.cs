/*
 * Reports each manhole whose mesh is not a calculation mesh, as judged by Utils.IsCalcMesh, adding
 * one Warning record per manhole.
 */
using System.Collections.Generic;
using System.Linq;
using ObdeLin.Data;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>Okabe人孔 整合性チェック</summary>
    public class IxravioManHoleChecker : DataCheckerBase
    {
        #region Members

        private const DataCheckObecjt DefaultClass = DataCheckObecjt.ManHole;

        #endregion

        #region Constructor

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="mgr"></param>
        public IxravioManHoleChecker(DataManager mgr)
            : base(mgr)
        {
        }

        #endregion

        /// <summary>
        /// 整合性チェック Main
        /// </summary>
        public override void Validate()
        {
            // Result is replaced on each run, so calling Validate twice leaves only the latest
            // findings, not a doubled list.
            Result = new List<DataCheckFailRecord>();

            ManHoleDataTable manTbl = _mgr.ManHoleData;

            //非計算メッシュ
            var manHoleRecNotCalcError = (from r in manTbl.ManHoleRecords
                                          where !Utils.IsCalcMesh(_mgr, r.ManHoleMeshNumber)
                                          select r).ToList();
            // Matches are gathered into a list first and then added one at a time, in the table's
            // order.
            manHoleRecNotCalcError.ForEach(AddManHoleFailOfUnCalcMeshRecord);

        }

        /// <summary>
        /// Reference keeps the manhole record itself, and the displayed type name comes from
        /// DefaultClass.
        /// </summary>
        private void AddManHoleFailOfUnCalcMeshRecord(ManHoleRecord manholeRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "人孔が計算対象外メッシュに配置されると、計算時に考慮されません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = manholeRec,
                TargetClass = DataCheckObecjt.ManHole,
                TargetClassName = DefaultClass.ToStringValue()
            };

            Result.Add(record);
        }
    }
}
