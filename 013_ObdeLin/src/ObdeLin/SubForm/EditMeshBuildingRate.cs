/*
 * Modal dialog that asks for a building coverage band from a four-item radio list and returns it
 * through NewBuildingRate and DialogResult. The OK handler maps the selected index onto an
 * IxravioBuildingRate value and always reports OK. Cancel closes the form without touching the
 * property.
 */
using System;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.SubForm
{
    public partial class EditMeshBuildingRate : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択された建物占有率
        /// </summary>
        public IxravioBuildingRate NewBuildingRate { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditMeshBuildingRate()
        {
            InitializeComponent();

            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // This matches the first list item, which is also what the default branch below
            // returns.
            NewBuildingRate = IxravioBuildingRate.Rate00To25;
        }

        private void EditMeshBuildingRate_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ＯＫボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void UpdateFields_Click(object sender, EventArgs e)
        {
            // Indices follow the list order, e.g. choosing the third item (index 2) gives
            // Rate50To75; index 0 and -1 for no selection fall to default.
            switch (BuildingRateList.SelectedIndex)
            {
                case 1:
                    NewBuildingRate = IxravioBuildingRate.Rate25To50;
                    break;
                case 2:
                    NewBuildingRate = IxravioBuildingRate.Rate50To75;
                    break;
                case 3:
                    NewBuildingRate = IxravioBuildingRate.Rate75Over;
                    break;
                default:
                    NewBuildingRate = IxravioBuildingRate.Rate00To25;
                    break;
            }
            // OK is set whatever the selection, since the default branch always supplies a value.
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
