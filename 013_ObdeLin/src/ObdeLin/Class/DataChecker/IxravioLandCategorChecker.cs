/*
 * Flags calculation meshes whose main land category is unset and adds one Warning record per such
 * mesh to Result. The meshes are tested in parallel and the failures are collected in a
 * ConcurrentBag. They are then turned into records on the calling thread.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using ObdeLin.Data;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.Class.DataChecker
{
    /// <summary>地目・土地利用分類 整合性チェック</summary>
    public class IxravioLandCategorChecker : DataCheckerBase
    {
        #region Constructor
        private const DataCheckObecjt DefaultClass = DataCheckObecjt.MeshLandCategory;

        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="mgr"></param>
        public IxravioLandCategorChecker(DataManager mgr)
            : base(mgr)
        {
        }

        #endregion

        /// <summary>
        /// 整合性チェック Main
        /// </summary>
        public override void Validate()
        {
            var meshRecList = _mgr.MeshMapData;
            var calcRecords = Utils.GetMeshList(meshRecList, true);

            // A thread-safe bag is needed because the loop body runs on several threads. Its order
            // is not the mesh list's order, so the records come out in no fixed order.
            var fails = new ConcurrentBag<MeshRecord>();
            Parallel.ForEach(calcRecords, (meshRec) =>
            {
                // メッシュ属性が計算対象以外
                if (meshRec.IxravioMeshAttribute == IxravioMeshClass.UnCalculationMesh)
                {
                    return;
                }

                // 土地利用分類（主分類、副分類）
                if ((meshRec.IxravioLandCategoryMain == IxravioLandCategory.Unestablished && meshRec.IxravioLandCategorySub == IxravioLandCategory.Unestablished) ||
                    (meshRec.IxravioLandCategoryMain == IxravioLandCategory.Unestablished && meshRec.IxravioLandCategorySub != IxravioLandCategory.Unestablished))
                {
                    // This is reached only when the main category is Unestablished, and the sub
                    // category plays no part. So main unset with sub set is flagged, while main
                    // set with sub unset passes.
                    fails.Add(meshRec);
                }
            });

            (from rec in fails select rec).ToList().ForEach(AddlandCategoryFailRecord);
        }

        private void AddlandCategoryFailRecord(MeshRecord meshRec)
        {
            var record = new DataCheckFailRecord()
            {
                Description = "地目が未設定です。",
                ErrorLv = DataCheckFailLv.Warning,
                Reference = meshRec,
                TargetClass = DataCheckObecjt.MeshLandCategory,
                TargetClassName = DefaultClass.ToStringValue(),
            };

            Result.Add(record);
        }
    }
}
