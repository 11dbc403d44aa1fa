/*
 * Dialog that asks for the number of mesh cells in the X and Y directions. It closes with OK only
 * when both counts are at least 2 and their product stays within the main form's
 * AppConfig.MaxMeshCount. The caller reads XMeshCount and YMeshCount after the dialog returns.
 */
using System;
using System.Windows.Forms;
using ObdeLin.Properties;

namespace ObdeLin.SubForm
{
    public partial class frmMeshArea :frmBaseSuccession
    {
        #region プロパティ

        private frmMain ParentCallBack { get; set; }
        /// <summary>X軸方向のメッシュ数</summary>
        public int XMeshCount
        {
            // The spin value is a decimal, and this cast drops any fraction. The designer limits
            // the control to whole numbers from 2 to 9999.
            get { return (int) spneXCount.Value; }
        }
        /// <summary>Y軸方向のメッシュ数</summary>
        public int YMeshCount
        {
            get { return (int)spneYCount.Value; }
        }
        #endregion

        public frmMeshArea( frmMain parentInstance )
        {
            InitializeComponent();

            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
        }

        private void frmMeshArea_Load(object sender, EventArgs e)
        {
        }

        #region メソッド
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool IsValid()
        {
            int valueX = (int)spneXCount.Value;
            int valueY = (int)spneYCount.Value;
            var maxCount = ParentCallBack.AppConfig.MaxMeshCount;

            const string mesh_msg = "メッシュ数は2以上を入力して下さい。";

            //XCountまたはYCountが２未満
            if (valueX < 2 || valueY < 2)
            {
                PopupHelper.ShowPopup(mesh_msg, sbtnUpdate);
                return false;
            }

            // For example, 100 by 120 gives 12000 cells, which fails against a limit of 10000 even
            // though each side is valid on its own.
            if (valueX * valueY > maxCount)
            {
                PopupHelper.ShowPopup("メッシュ数(" + valueX * valueY + ")が上限(" + maxCount + ")を超えています。", sbtnUpdate);
                return false;
            }

            return true;
        }
        #endregion

        #region イベントハンドラー

        /// <summary>OK</summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            if( IsValid())
            {
                // Setting DialogResult closes a modal dialog, so invalid input leaves the form
                // open with the popup showing.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>キャンセル</summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
        #endregion
    }
}
