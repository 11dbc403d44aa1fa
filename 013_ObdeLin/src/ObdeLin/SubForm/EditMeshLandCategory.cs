/*
 * Modal dialog that asks for a land category and whether it applies to the main or the secondary
 * category. It returns both through SelectedLandCategory, IsUpdateMain and DialogResult. The OK
 * handler reads two radio lists: the five-item category list is mapped to an IxravioLandCategory
 * value, and the two-item target list becomes a flag.
 */
using System;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.SubForm
{
    public partial class EditMeshLandCategory : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択された地目
        /// </summary>
        public IxravioLandCategory SelectedLandCategory { get; set; }

        /// <summary>
        /// 主地目を更新するか？
        /// </summary>
        public bool IsUpdateMain { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditMeshLandCategory()
        {
            InitializeComponent();

            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            SelectedLandCategory = IxravioLandCategory.HouseOrBuilding;
            // This default of true only lasts until OK; the handler below recomputes the flag from
            // the target list.
            IsUpdateMain = true;
        }

        /// <summary>
        /// ＯＫボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void UpdateFields_Click(object sender, EventArgs e)
        {
            // Index 0 and -1 for no selection both give HouseOrBuilding; index 4, the last item,
            // gives Riverbed.
            switch (LandCategoryList.SelectedIndex)
            {
                case 1:
                    SelectedLandCategory = IxravioLandCategory.CultivatedLand;
                    break;
                case 2:
                    SelectedLandCategory = IxravioLandCategory.Wasteland;
                    break;
                case 3:
                    SelectedLandCategory = IxravioLandCategory.PavingOrLevelingGround;
                    break;
                case 4:
                    SelectedLandCategory = IxravioLandCategory.Riverbed;
                    break;
                default:
                    SelectedLandCategory = IxravioLandCategory.HouseOrBuilding;
                    break;
            }
            
            // Only the first item gives true; the second item and an empty selection (-1) both
            // give false.
            IsUpdateMain = (UpdateTarget.SelectedIndex == 0);
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// 閉じるボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void CloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
