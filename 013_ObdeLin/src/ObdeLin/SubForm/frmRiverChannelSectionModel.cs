/*
 * Shows a fixed dialog with a background image that can be dragged by any part of its client area,
 * and closes when its close button is clicked.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Security.Permissions;

namespace ObdeLin.SubForm
{
    public partial class frmRiverChannelSectionModel : Form
    {
        //ウインドウのタイトルを殺すコード
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x84)// WM_NCHITTEST 
            {
                // Hit tests that land in the client area are reported as the caption, so pressing
                // anywhere on the form and dragging moves the window.
                if ((int)m.Result == 0x01)//HTCLIENT 
                {
                    m.Result = (IntPtr)0x02;// HTCAPTION 
                }
            }
        }

       
        public frmRiverChannelSectionModel()
        {
            InitializeComponent();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
