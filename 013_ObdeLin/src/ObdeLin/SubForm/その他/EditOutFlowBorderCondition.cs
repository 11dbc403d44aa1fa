/*
 * Lets the user pick a ground height, previews on the main form's tile layer the meshes at or
 * below it, and applies the outflow border when confirmed. Validating the height field runs the
 * mesh filter in the background and stores the matches in _targetMeshs. The OK button acts only
 * once that array holds meshes. Both OK and Cancel clear the preview tiles.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Data;

namespace ObdeLin.SubForm.その他
{
    public partial class EditOutFlowBorderCondition : Form
    {
        #region [ Fields ]
        readonly frmMain _parentForm;
        readonly OutflowBorderBuilder _ofbBuilder;
        MeshRecord[] _targetMeshs;
        #endregion

        #region [ Construction ]

        public EditOutFlowBorderCondition()
        {
            InitializeComponent();
            // Starts with an empty selection, so OK does nothing until a valid height has been
            // filtered.
            this._targetMeshs = new MeshRecord[0];
        }
        public EditOutFlowBorderCondition(frmMain parent)
        {
            InitializeComponent();
            this._parentForm = parent;
            this._ofbBuilder = new OutflowBorderBuilder(_parentForm);
            this._targetMeshs = new MeshRecord[0];
        }
		
		#endregion

        #region [ EventHandller ]

        private void TargetHeight_Enter(object sender, EventArgs e)
        {
            this.TargetHeight.SelectAll();
        }

        private void TargetHeight_Validating(object sender, CancelEventArgs e)
        {
            // The scheduler is taken here, on the UI thread, so that CreateTileView can reach the
            // UI from the background task.
            var uiTask = TaskScheduler.FromCurrentSynchronizationContext();
            double height;
            // Text that does not parse becomes NaN, which fails both range checks and falls to the
            // error branch.
            if (!double.TryParse(this.TargetHeight.Text, out height)) height = double.NaN;
            if (height <= 9999.9 & height >= -10)
            {
                // The outer task only starts the inner one, so validation returns at once while
                // the filtering runs.
                Task.Factory.StartNew(() =>
                {
                    //希望標高以下のメッシュをすべて抽出する
                    Task.Factory.StartNew(() =>
                    {
                        var meshs = this._parentForm.EditManager.MeshMapData.MeshRecords;
                        // Keeps meshes whose average ground height is at or below the entered
                        // value and whose IxravioMeshAttribute is nonzero; with 0.1 entered, a
                        // mesh averaging 0.05 is kept and one at 0.2 is not.
                        _targetMeshs = meshs.Cast<MeshRecord>().
                        Where(rec => rec.AverageGroundHigher <= height && (int)rec.IxravioMeshAttribute != 0).ToArray();

                        this._parentForm.TileLayerMkr.CreateTileView(_targetMeshs, uiTask, true);
                    });
                });
            }
            else
            {
                this.dxErrorProvider1.SetError((TextEdit)sender, "標高は -10.0 ～ 9999.9m を入力してください。 ");
                // Cancelling keeps focus in the field and skips Validated, so the error icon stays
                // until the input is valid.
                e.Cancel = true;
            }
            
        }

        private void TargetHeight_Validated(object sender, EventArgs e)
        {
            this.dxErrorProvider1.SetError((TextEdit)sender, null);
        }

        private void UpdateFixWaterLevel_Click(object sender, EventArgs e)
        {
            // No prompt appears while no mesh matches or the filter has not yet stored its result.
            if (this._targetMeshs.Length != 0)
            {
                DialogResult dialog = MessageBox.Show("指定条件で流出境界を設定しますか？", "処理確認", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2);
                if (dialog == DialogResult.Yes)
                {
                    // The height is parsed again from the text rather than reused from validation.
                    var height=Convert.ToDouble(this.TargetHeight.Text);
                    _parentForm.TileLayerMkr.ClearTileView(false);
                    _ofbBuilder.Execurte(_parentForm.EditManager,height);
                }
            }
        }

        private void FoemClose_Click(object sender, EventArgs e)
        {
            _parentForm.TileLayerMkr.ClearTileView(false);
            this.Close();
        }

        #endregion

        private void EditOutFlowBorderCondition_Load(object sender, EventArgs e)
        {

        }

    }
}
