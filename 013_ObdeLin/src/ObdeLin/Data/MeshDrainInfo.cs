/*
 * Carries the catchment manhole chosen in the mesh drain setting form and the meshes it should
 * serve, linking that form with the main form. The constructor clears both through Init and then
 * stores the two forms. DisplayManHoleNumber shows the manhole number in the child form.
 * SetDrainWardAndManholeToMesh copies the manhole and drainage ward numbers onto the matching
 * records in a mesh table, then has the main form rebuild its mesh layer from the editor's mesh
 * division data.
 */
using System;
using System.Collections.Generic;

using ObdeLin;
using ObdeLin.SubForm;

namespace ObdeLin.Data {
    /// <summary>
    /// メッシュ排水設定
    /// 接続情報の受け渡し
    /// </summary>
    public class MeshDrainInfo{

        /// <summary>
        /// 結合初期化
        /// </summary>
        /// <param name="parentInstance">親フォーム</param>
        /// <param name="childInstance">登録フォーム</param>
        public MeshDrainInfo(frmMain parentInstance, frmMeshDrainSet childInstance) {
            // Init runs first; on a new object TargetMeshs is still null, so it gets a new list
            // here.
            Init();
            
            ParentCallBack = parentInstance;
            ChildCallBack = childInstance;
        }

        /// <summary>
        /// 消滅
        /// 結合解除
        /// </summary>
        ~MeshDrainInfo() {
            // 現状、特にこれだけで処理すべきものがない
            ;
        }

        /// <summary>
        /// マンホール情報
        /// </summary>
        public ManHoleRecord CatchManHoleData { get; set; }
        /// <summary>
        /// メッシュ
        /// </summary>
        public List<MeshRecord> TargetMeshs { get; set; }
        /// <summary>
        /// 接続先（親フォーム）
        /// </summary>
        public frmMain ParentCallBack { get; set; }
        /// <summary>
        /// 接続先（登録フォーム）
        /// </summary>
        public frmMeshDrainSet ChildCallBack { get; set; }


        /// <summary>
        /// 型式で仮クリア
        /// </summary>
        public void Init() {
            // 受け取り
            CatchManHoleData = new ManHoleRecord();
            // A list already present is cleared in place, so every holder of a reference to it
            // sees it empty.
            if (TargetMeshs == null) {
                TargetMeshs = new List<MeshRecord>();
            } else {
                TargetMeshs.Clear();
            }
        }


        /// <summary>
        /// マンホール番号
        /// </summary>
        public void DisplayManHoleNumber() {
            if (ChildCallBack != null) {
                try {
                    // Any exception here, for example from a null manhole record, leaves the box
                    // blank instead of propagating.
                    ChildCallBack.ManHoleNumber.Text = CatchManHoleData.ManHoleNumber.ToString();
                } catch (Exception) {
                    if (ChildCallBack != null) { ChildCallBack.ManHoleNumber.Text = ""; }// ホンのおまじない
                }
            }
        }

        /// <summary>
        /// 排水区とマンホールと
        /// メッシュ全部に。
        /// </summary>
        /// <param name="meshTblRef">メッシュテーブル</param>
        public void SetDrainWardAndManholeToMesh(MeshDataTable meshTblRef) {
            // ローカルに一個
            MeshRecord targetMesh = new MeshRecord();

            // 全部のメッシュに。
            foreach (MeshRecord mesh in TargetMeshs) {
                // Records are looked up by mesh number, so the table's own records change, not the
                // entries in TargetMeshs; unmatched numbers are skipped.
                bool isFind = meshTblRef.GetMeshRecord(
                    mesh.MeshNumber,
                    out targetMesh
                    );

                // 「いない」はちょっと考えられない。
                if (isFind) {
                    targetMesh.CatchmentManholeNumber = CatchManHoleData.ManHoleNumber;
                    targetMesh.DrainageWardNumber = CatchManHoleData.DrainageWardNumber;
                }
            }

            // レイヤを更新
            ParentCallBack.MakeMeshLayer(
                ParentCallBack.EditManager.MeshDivInfo.TopLeft,
                ParentCallBack.EditManager.MeshDivInfo.BotoomRight,
                ParentCallBack.EditManager.MeshDivInfo.DivisionHeight,
                ParentCallBack.EditManager.MeshDivInfo.DivisionWidth,
                false);

        }
    }
}
