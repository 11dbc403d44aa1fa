/*
 * Shows fixed help text on the inflow rate, set in the designer; the close button closes the
 * dialog normally.
 */
using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 排水路の流入率についての解説(一括入力画面のヘルプ)
    /// </summary>
    public partial class frmBulkInflowRateTips : Form
    {
        public frmBulkInflowRateTips()
        {
            InitializeComponent();
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
