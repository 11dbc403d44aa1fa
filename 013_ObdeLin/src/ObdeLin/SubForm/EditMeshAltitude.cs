/*
 * Modal dialog that asks for one ground altitude in metres and hands it back through AltitudeValue
 * and DialogResult. The caller should read AltitudeValue only after OK. Cancel, or OK with text
 * that does not parse, closes the form with the value left as it was.
 */
using System;

namespace ObdeLin.SubForm
{
    public partial class EditMeshAltitude : System.Windows.Forms.Form
    {
        /// <summary>
        /// 入力された値
        /// </summary>
        public double AltitudeValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EditMeshAltitude()
        {
            InitializeComponent();

            // Cancel stands unless an OK press with parsable text replaces it.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            AltitudeValue = 1.0;
        }

        /// <summary>
        /// ＯＫボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        private void UpdateFields_Click(object sender, EventArgs e)
        {
            double value;

            // TryParse uses the current culture, so "12.50" gives 12.5; empty text fails and skips
            // both assignments.
            if (double.TryParse(this.MeshAltiValue.Text, out value))
            {
                AltitudeValue = value;
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }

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

        private void EditMeshAltitude_Load(object sender, EventArgs e)
        {
            MeshAltiValue.Focus();
        }

    }
}
