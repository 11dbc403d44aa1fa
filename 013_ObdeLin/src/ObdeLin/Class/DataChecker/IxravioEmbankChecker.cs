/*
 * Checks the embankment groups held by the DataManager and adds a Warning or Caution record to
 * Result for each rule a group breaks. Validate runs the rules in a fixed sequence: missing ground
 * height first, then the flood-definition rules for groups with a valid, non-empty flood setting,
 * then placement on a non-calculation mesh. Each rule is a separate query over the groups, so one
 * group can yield several records. Every record is built by a small Add method that sets its text
 * and level and points Reference back at the group.
 */
using System;
using System.Linq;
using ObdeLin.Data;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>Okabe盛土 整合性チェック</summary>
    public class IxravioEmbankChecker : DataCheckerBase
    {
        #region Members

        /// <summary>
        /// Used only for the displayed type name, so every record this checker adds reports 盛土.
        /// </summary>
        private const DataCheckObecjt DefaultClass = DataCheckObecjt.Embank;
        #endregion

        #region Constructor
        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="mgr"></param>
        public IxravioEmbankChecker(DataManager mgr)
            : base(mgr)
        {
        }
        #endregion

        /// <summary>
        /// 整合性チェック Main
        /// </summary>
        public override void Validate()
        {
            // Result is not cleared first, so calling Validate again appends a second set of
            // records after the first.
            EmbankmentTable embankTbl = _mgr.Enbankment;

            // 地盤高
            var embankGrpRecError = from t in embankTbl.EnbankmentGroupRecords.AsParallel() where t.IxravioBankHeight <= 0 select t;
            // The filter runs in parallel, but ToList gathers the matches before ForEach runs, so
            // Result.Add is called only on this thread. Without AsOrdered, the records need not
            // follow the table's order.
            embankGrpRecError.ToList().ForEach(AddEmbankFailRecord);

            // メッシュ情報
            MeshDivision mesh = _mgr.MeshDivInfo;

            // メッシュ幅
            double meshWidth = Math.Max(mesh.DivisionHeight, mesh.DivisionWidth);

            // 氾濫情報定義 + 破堤条件 + 河床条件
            var embankRecNotNull = (from t in embankTbl.EnbankmentGroupRecords where t.IxravioOutFlood != null select t).ToList();
            // Groups with no flood setting are left out of every flood rule below, and those rules
            // read IxravioOutFlood members without a null check.
            if (embankRecNotNull.Any())
            {
                // 破堤情報がnullでないレコード
                var embankRec = (from t in embankRecNotNull where t.IxravioOutFlood.IsValid && !t.IxravioOutFlood.IsEmpty select t).ToList();
                // Only settings that report IsValid and are not IsEmpty take part; any other group
                // gets no flood-rule records.
                if (embankRec.Any())
                {
                    // 河川水位、破堤
                    // 破堤幅
                    var embankRecWidthError = (from t in embankRec
                                               where (t.IxravioOutFlood.InflowCondition == InflowConditions.BreakDike
                                               && t.IxravioOutFlood.FloodCondition == FloodConditions.RiverLevel
                                               && t.IxravioOutFlood.BreakWidth > meshWidth)
                                               select t).ToList();
                    // The break width is compared with the larger side of a mesh cell. For cells
                    // 50 by 100, meshWidth is 100, so a break width of 120 gets a Caution while
                    // exactly 100 passes.
                    embankRecWidthError.ForEach(AddEmbankFailOfWidthRecord);

                    // 河川水位、破堤、破堤幅が 0
                    var embankRecWidth0Error = (from t in embankRec
                                                where (t.IxravioOutFlood.InflowCondition == InflowConditions.BreakDike
                                                && t.IxravioOutFlood.FloodCondition == FloodConditions.RiverLevel
                                                && t.IxravioOutFlood.BreakWidth <= 0)
                                                select t).ToList();

                    // Under the same river-level, dike-break setting, a break width of zero or
                    // less is reported as a Warning.
                    embankRecWidth0Error.ForEach(AddEmbankFailOfZeroWidthRecord);

                    // 河川水位、破堤、河床勾配
                    var embanckRecSlopError = (from t in embankRec
                                               where (t.IxravioOutFlood.InflowCondition == InflowConditions.BreakDike
                                               && t.IxravioOutFlood.FloodCondition == FloodConditions.RiverLevel
                                               && t.IxravioOutFlood.RiverBedSlope < 1.0)
                                               select t).ToList();

                    // Bed slopes below 1.0 are flagged, for example 0.5, while exactly 1.0 passes
                    // this test.
                    embanckRecSlopError.ForEach(AddEmbankFailOfRiverBedRecord);

                    // 破堤敷高と盛土高さ
                    var embankRecBankHeightError = (from t in embankRec
                                                    where (t.IxravioBankHeight < t.IxravioOutFlood.BreakDikeHeight)
                                                    select t).ToList();
                    // Unlike the three rules above, this one applies to every valid flood setting,
                    // whatever its inflow and flood conditions. A bank height of 2.0 with a break
                    // dike height of 2.5 is flagged.
                    embankRecBankHeightError.ForEach(AddEmbankFailOfHigherEmBankHeightRecord);
                }
            }

            // メッシュ属性、非計算地域チェック(判定除外メッシュ）にある盛土
            var embankRecCheck = (from rec in embankTbl.EnbankmentGroupRecords
                                  where Utils.GetMeshAttr(_mgr, rec.MeshNumber).IxravioMeshAttr == IxravioMeshClass.UnCalculationMesh
                                  select rec).ToList();
            // This rule runs over all groups, including those with no flood setting, and checks
            // the attribute of the mesh at each group's MeshNumber.
            embankRecCheck.ForEach(AddEmbankFailOfUnCalcMeshRecord);
        }

        /// <summary>
        /// A ground height of zero or below is reported as a Warning.
        /// </summary>
        private void AddEmbankFailRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "地盤高が未設定です。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }

        /// <summary>
        /// Uses the same river-level, dike-break filter as the width rule, but this case gets
        /// Warning, one level above that rule's Caution.
        /// </summary>
        private void AddEmbankFailOfZeroWidthRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "破堤・溢水幅が未設定です。" + Environment.NewLine + "この条件では破堤・溢水の計算が発生しません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }

        /// <summary>
        /// This is the only embankment rule reported at Caution level.
        /// </summary>
        private void AddEmbankFailOfWidthRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "破堤・溢水幅がメッシュ幅を超えています。",
                ErrorLv = DataCheckFailLv.Caution,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }

        private void AddEmbankFailOfRiverBedRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "河床勾配は 1.0 以下にできません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }

        private void AddEmbankFailOfHigherEmBankHeightRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "破堤敷高は盛土高さより、高くできません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }

        /// <summary>
        /// Like the other Add methods, it stores the group itself in Reference and fills
        /// TargetClassName from DefaultClass.
        /// </summary>
        private void AddEmbankFailOfUnCalcMeshRecord(EmbankmentGroup embankGrpRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "盛土が計算対象外メッシュに配置されると、計算時に考慮されません。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = embankGrpRec,
                TargetClass = DataCheckObecjt.Embank,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }
    }
}
