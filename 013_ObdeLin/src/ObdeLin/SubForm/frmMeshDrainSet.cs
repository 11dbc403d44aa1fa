/*
 * Tool window that assigns a collecting manhole and drainage ward to meshes chosen on the main
 * form's map. Its buttons switch frmMain's EditState into manhole-select or mesh-select mode and
 * give focus back to the main form. The chosen manhole number appears in txeManHoleNumber, and the
 * chosen meshes collect in MeshDrainEnv.TargetMeshs. The update button checks that both are
 * present, asks for confirmation, writes the ward and manhole numbers into the mesh map data, and
 * resets the selection. The back button clears the mesh selection and hides the window.
 */
using System;
using System.Windows.Forms;
using ObdeLin.Properties;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>メッシュ排水区設定 フォームクラス</summary>
    public partial class frmMeshDrainSet : frmBaseSuccession
    {
        #region プロパティ
        /// <summary>集水先人孔番号</summary>
        public DevExpress.XtraEditors.TextEdit ManHoleNumber
        {
            // The designer makes this text box read-only, so exposing it lets other code fill in
            // the manhole number chosen on the map.
            get { return txeManHoleNumber; }
            private set { txeManHoleNumber = value; }
        }
        /// <summary>呼出し元</summary>
        private frmMain ParentCallBack { get; set; }


        #endregion

        /// <summary>コンストラクタ</summary>
        public frmMeshDrainSet( frmMain parentInstance )
        {
            InitializeComponent();
            // Init runs before the parent references are set, so it must not rely on
            // ParentCallBack.
            Init();
            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
        }

        #region メソッド
        /// <summary>初期化処理</summary>
        protected override void Init()
        {
            base.Init();
            txeManHoleNumber.Text = "";
        }

        /// <summary>入力値の検証</summary>
        /// <returns>問題なければTrue, あればFalse</returns>
        protected override bool ValidateData()
        {

            var  IsSuccess = true;
            var msg = "";
            const string MSGBOX_TITLE = "入力チェック";

            int manHoleNumber;
            // TryParse leaves 0 when the text is empty or not a number, so both cases fail the
            // check below as an unselected manhole.
            int.TryParse( txeManHoleNumber.Text, out manHoleNumber );
            if( manHoleNumber < 1)
            {
                msg = "集水先人孔が未選択です。";
                IsSuccess = false;
            }
            else if( ParentCallBack.MeshDrainEnv.TargetMeshs.Count == 0)
            {
                msg = "設定対象メッシュが未選択です。";
                IsSuccess = false;
            }

            if (!IsSuccess)
            {
                MessageBox.Show(msg, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return IsSuccess;
        }

        #endregion

        #region イベントハンドラ
        /// <summary>集水先人孔選択開始</summary>
        private void sbtnManHoleSelect_Click(object sender, EventArgs e)
        {
            ParentCallBack.EditState = frmMain.EditMode.MeshDrainWardManHoleSelect;
            ParentCallBack.Focus();
        }

        /// <summary>メッシュ選択開始</summary>
        private void sbtnMeshSelectStart_Click(object sender, EventArgs e)
        {
            ParentCallBack.EditState = frmMain.EditMode.MeshDrainWardMeshSelect;
            ParentCallBack.Focus();
        }

        /// <summary>戻る</summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            //選択メッシュのクリア
            ParentCallBack.CancelMeshSelection();
            //フォームを隠す
            FormHide();
        }

        /// <summary>メッシュの更新</summary>
        private void sbtnUpdateDrainWard_Click(object sender, EventArgs e)
        {
            const string MSGBOX_TITLE = "処理確認";
            const string MSGBOX_MSG = "選択したメッシュに排水区・集水先人孔番号を設定しますか？";
            //入力値の検証
            var isValidData = ValidateData();
            if( !isValidData ) return;

            //選択したメッシュを保持メッシュに反映
            //メッシュ排水区情報を変更
            DialogResult result = MessageBox.Show(MSGBOX_MSG, MSGBOX_TITLE ,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
            if( result == DialogResult.Yes)
            {
                //メッシュ排水区情報盤に格納されている集水桝の排水区番号・人孔番号に該当するメッシュを
                //検索し、排水区番号・人孔番号を付与する
                var meshDrainInfo = ParentCallBack.MeshDrainEnv;
                var manHole = meshDrainInfo.CatchManHoleData;
                var meshData = ParentCallBack.EditManager.MeshMapData;
                var meshEditor = ParentCallBack.FormManager.FrmMeshGridEditer;
                var drainWardNo = manHole.DrainageWardNumber;
                var manHoleNo = manHole.ManHoleNumber;

                //選択されたメッシュ排水区情報を初期化

                meshData.InitCatchmentManholeNumber(drainWardNo , manHoleNo);
                //メッシュ排水区情報を選択されたメッシュに付与する
                meshDrainInfo.SetDrainWardAndManholeToMesh(meshData);
                
                //排水区・集水先人孔番号選択されたメッシュ排水区情報初期化
                if(meshData.MeshSum > 1)
                {
                    ParentCallBack.CancelMeshSelection();
                    meshEditor.DisplayData( ParentCallBack.EditManager);
                    //排水区番号・集水先人孔番号選択されたメッシュ排水区情報初期化
                    meshDrainInfo.CatchManHoleData = new ManHoleRecord();
                    //選択されているメッシュリストの初期化
                    meshDrainInfo.TargetMeshs.Clear();
                    //メッシュ排水区情報盤の集水先人孔番号表示
                    meshDrainInfo.DisplayManHoleNumber();
                }
                //ポインターに切り替え
                ParentCallBack.EditState = frmMain.EditMode.Pointer;
                //メッシュマップの選択を解除 マップ表示を更新
                ParentCallBack.CancelMeshSelection();
            }
        }

        private void frmMeshSewerSet_Load( object sender, EventArgs e)
        {
            
        }
        #endregion

    }
}
