using ObdeLin.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeLin.SubForm {
    public partial class frmWaterWay : frmBaseSuccession {

        /// <summary>
        /// Switches the window to the alternate layout: only the alternate main panel stays shown
        /// and enabled, and the copy, paste and list controls are hidden.
        /// </summary>
        private void InitIxravioLayout() {
            Size = new System.Drawing.Size(539 , 556);

            sbtnCopy.Visible = false;
            sbtnCopy.Location = new System.Drawing.Point(17 , 471);
            sbtnPaste.Visible = false;
            sbtnPaste.Location = new System.Drawing.Point(126 , 471);
            sbtnUpdate.Location = new System.Drawing.Point(427 , 471);

            IxravioMainFrame.Visible = true;
            IxravioMainFrame.Enabled = true;
            IxravioMainFrame.Location = new System.Drawing.Point(5 , 7);

            ObnodorMainFrame.Visible = false;
            ObnodorMainFrame.Enabled = false;

            lblTitle0001.Visible = false;
            // The hidden labels, list and copied-item label sit at y 560 and below, which lies
            // past the 556-pixel window height, so they stay out of view even if made visible.
            lblTitle0001.Location = new Point(17 , 560);
            lblTitle0002.Visible = false;
            lblTitle0002.Location = new Point(17 , 560);
            lstWaterWay.Visible = false;
            lstWaterWay.Location = new System.Drawing.Point(17 , 574);
            lblCopiedWaterWay.Visible = false;
            lblCopiedWaterWay.Location = new System.Drawing.Point(19 , 606);
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // The container is disposed only when managed resources are being released, and only
            // if it was created.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
