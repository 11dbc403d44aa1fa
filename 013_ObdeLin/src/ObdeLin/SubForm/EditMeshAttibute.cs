/*
 * Modal dialog that lets the user pick one mesh class from a five-item radio list and returns it
 * through SelectedMeshAttr and DialogResult. The constructor decides whether the last item may be
 * chosen. The OK handler turns the selected index into an IxravioMeshClass value and always
 * reports OK.
 */
using System;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.SubForm
{
    public partial class EditMeshAttibute : System.Windows.Forms.Form
    {
        /// <summary>
        /// 選択された属性
        /// </summary>
        public IxravioMeshClass SelectedMeshAttr { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="useOutFlowBorder">true:流出境界を入力できる false:流出境界を入力できない
        /// </param>
        public EditMeshAttibute(bool useOutFlowBorder)
        {
            InitializeComponent();

            // The last item is the outflow-border choice; with five items this is index 4, the
            // same index the OK handler maps to OutFlowBOrder.
            var lastIndex = MeshAttrs.Properties.Items.Count -1;

            // When useOutFlowBorder is false this item stays visible but is disabled, so the user
            // cannot pick OutFlowBOrder by clicking it.
            MeshAttrs.Properties.Items[lastIndex].Enabled = useOutFlowBorder;
            
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            SelectedMeshAttr = IxravioMeshClass.CalculationMesh;
        }

        /// <summary>
        /// ＯＫボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void UpdateFields_Click(object sender, EventArgs e)
        {
            // Index 0 and -1 (nothing selected) both fall to default, so an untouched list yields
            // CalculationMesh.
            switch (MeshAttrs.SelectedIndex)
            {
                case 1:
                    SelectedMeshAttr = IxravioMeshClass.UnCalculationMesh;
                    break;
                case 2:
                    SelectedMeshAttr = IxravioMeshClass.SeaSide;
                    break;
                case 3:
                    SelectedMeshAttr = IxravioMeshClass.RiverOrLake;
                    break;
                case 4:
                    SelectedMeshAttr = IxravioMeshClass.OutFlowBOrder;
                    break;
                default:
                    SelectedMeshAttr = IxravioMeshClass.CalculationMesh;
                    break;
            }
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

        private void EditMeshAttibute_Load(object sender, EventArgs e)
        {

        }

    }
}
