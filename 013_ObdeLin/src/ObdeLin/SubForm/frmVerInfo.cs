/*
 * Shows the version dialog. The constructor writes the executing assembly's version number into
 * the label, and OK closes the form.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// バージョン情報画面
    /// </summary>
    public partial class frmVerInfo : Form
    {
        public frmVerInfo()
        {
            InitializeComponent();
            lblVersion.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void sbtnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
