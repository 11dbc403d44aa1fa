/*
 * Turns selected calculation meshes into river-or-lake meshes held at a fixed depth, then asks the
 * parent form to redraw the mesh layer. One overload picks calculation meshes that have between
 * one and three calculation meshes on their sides. The other picks calculation meshes whose
 * average ground height is at or below a given height. Both overloads copy the selection to an
 * array, set the same four fields on each mesh, and then redraw.
 */
using System.Linq;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.Class.AssistEdit
{
    public class OutflowBorderBuilder
    {
        /// <summary>
        /// The form is used only for the redraw at the end of each Execurte, so it must be non-null
        /// before either overload runs.
        /// </summary>
        private readonly frmMain _parentForm;
        public OutflowBorderBuilder(frmMain parentForm)
        {
            _parentForm = parentForm;
        }
        
    /// <summary>
    /// デバック用
    /// </summary>
    /// <param name="dataMgr"></param>
    public void Execurte(DataManager dataMgr)
    {
        var meshTblRef = dataMgr.MeshMapData;
        var meshTbl = dataMgr.MeshMapData.MeshRecords;
        var isIxravio = dataMgr.EngineClass == AnalyzeEngine.XIxravio;

       // GetSideCalcMeshCount is called twice per record, once for each bound, so a count of 0 or
       // 4 excludes the mesh.
       var borderlist = (from MeshRecord rec in meshTbl
                         where Utils.GetSideCalcMeshCount(rec, meshTblRef,isIxravio)>=1  &&                               //側面に計算メッシュをもつ
                         Utils.GetSideCalcMeshCount(rec, meshTblRef,isIxravio)<=3        &&                               //4面の計算メッシュはあってはならない
                         rec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh                                       //計算メッシュは　一応中に湛水するメッシュとして扱われるので同化する
                         select rec).ToArray();
        
       if (borderlist.Any())
       {
           
           // The selection is copied with ToArray first, because changing IxravioMeshAttribute would
           // otherwise change the query's own filter while it is being enumerated.
           foreach (var mesh in borderlist)
           {
               mesh.IxravioMeshAttribute = IxravioMeshClass.RiverOrLake;
               mesh.IxravioHasRiverOrLake = true;
               mesh.IxravioInitDepth = 0;
               mesh.IxravioIsFixedDepth = true;
           }
       }

       // The redraw runs even when no mesh matched and nothing changed.
       _parentForm.ReDrawMeshLayer();
    }


        /// <summary>
        /// 地表面高さを指定して、違反区域をそっくり縁とするためのもの
        /// </summary>
        /// <param name="dataMgr">データマネージャ（メッシュ情報）参照渡し</param>
        /// <param name="meshHeight">地表面高さ</param>

        public void Execurte(DataManager dataMgr, double meshHeight)
        {
            var meshTbl = dataMgr.MeshMapData.MeshRecords;
            // The comparison is inclusive: with meshHeight 2.0, a calculation mesh averaging
            // exactly 2.0 is converted, and one at 2.01 is not.
            var borderlist = (from MeshRecord rec in meshTbl
                              where rec.AverageGroundHigher <= meshHeight   &&
                              rec.IxravioMeshAttribute == IxravioMeshClass.CalculationMesh                                       //計算メッシュの内、低い場所を抽出して　一応中に湛水するメッシュとして扱われるので同化する
                              select rec).ToArray();

            if (borderlist.Any())
            {

                foreach (var mesh in borderlist)
                {
                    mesh.IxravioMeshAttribute = IxravioMeshClass.RiverOrLake;
                    mesh.IxravioHasRiverOrLake = true;
                    mesh.IxravioInitDepth = 0;
                    mesh.IxravioIsFixedDepth = true;
                }
            }

            _parentForm.ReDrawMeshLayer();
        }
    }
}
