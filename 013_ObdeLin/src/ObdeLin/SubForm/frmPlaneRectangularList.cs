/*
 * Shows one of seven bundled coordinate-system map images, chosen with a radio group. Init fills
 * planeRectImage in the same order as the radio items, so a selected index maps straight to an
 * image. The constructor runs Init after InitializeComponent and then selects the first item. The
 * back button only hides the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
	public class frmPlaneRectangularList : frmBaseSuccession
	{

		/// <summary>
		/// Position i holds the image for radio item i of radgPlaneRect.
		/// </summary>
		private List<Bitmap> planeRectImage;

        private System.ComponentModel.IContainer components;


		#region InitializeComponent
		private DevExpress.XtraEditors.SimpleButton sbtnClose;
		private void InitializeComponent()
		{
		    this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
		    this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
		    this.picePlaneRect = new DevExpress.XtraEditors.PictureEdit();
		    this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
		    this.radgPlaneRect = new DevExpress.XtraEditors.RadioGroup();
		    ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
		    this.panelControl1.SuspendLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.picePlaneRect.Properties)).BeginInit();
		    ((System.ComponentModel.ISupportInitialize)(this.radgPlaneRect.Properties)).BeginInit();
		    this.SuspendLayout();
		    //
		    //sbtnClose
		    //
		    this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.0F);
		    this.sbtnClose.Appearance.Options.UseFont = true;
		    this.sbtnClose.Location = new System.Drawing.Point(460, 613);
		    this.sbtnClose.Name = "sbtnClose";
		    this.sbtnClose.Size = new System.Drawing.Size(82, 34);
		    this.sbtnClose.TabIndex = 5;
		    this.sbtnClose.Text = "戻る";
		    this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
		    //
		    //panelControl1
		    //
		    this.panelControl1.Controls.Add(this.picePlaneRect);
		    this.panelControl1.Controls.Add(this.labelControl1);
		    this.panelControl1.Controls.Add(this.radgPlaneRect);
		    this.panelControl1.Location = new System.Drawing.Point(12, 12);
		    this.panelControl1.Name = "panelControl1";
		    this.panelControl1.Size = new System.Drawing.Size(530, 595);
		    this.panelControl1.TabIndex = 6;
		    //
		    //picePlaneRect
		    //
		    this.picePlaneRect.Location = new System.Drawing.Point(16, 82);
		    this.picePlaneRect.Name = "picePlaneRect";
		    this.picePlaneRect.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.picePlaneRect.Properties.Appearance.Options.UseFont = true;
		    this.picePlaneRect.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
		    this.picePlaneRect.Size = new System.Drawing.Size(500, 500);
		    this.picePlaneRect.TabIndex = 2;
		    //
		    //labelControl1
		    //
		    this.labelControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.labelControl1.Appearance.Options.UseFont = true;
		    this.labelControl1.Location = new System.Drawing.Point(16, 9);
		    this.labelControl1.Name = "labelControl1";
		    this.labelControl1.Size = new System.Drawing.Size(65, 13);
		    this.labelControl1.TabIndex = 1;
		    this.labelControl1.Text = "座標系番号";
		    //
		    //radgPlaneRect
		    //
		    this.radgPlaneRect.Location = new System.Drawing.Point(16, 28);
		    this.radgPlaneRect.Name = "radgPlaneRect";
		    this.radgPlaneRect.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		    this.radgPlaneRect.Properties.Appearance.Options.UseFont = true;
		    this.radgPlaneRect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "1,2系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "12,13系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "3,4,5,6,7系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "14,18,19系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "8,9系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "15,16,17系"), new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "10,11系") });
		    this.radgPlaneRect.Size = new System.Drawing.Size(417, 48);
		    this.radgPlaneRect.TabIndex = 0;
		    this.radgPlaneRect.SelectedIndexChanged += new System.EventHandler(this.radgPlaneRect_SelectedIndexChanged);
		    //
		    //frmPlaneRectangularList
		    //
		    this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.ClientSize = new System.Drawing.Size(547, 653);
		    this.Controls.Add(this.panelControl1);
		    this.Controls.Add(this.sbtnClose);
		    this.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		    this.Name = "frmPlaneRectangularList";
		    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		    this.Text = "平面直角座標図";
		    this.TopMost = true;
		    this.Load += new System.EventHandler(this.frmPlaneRectangularList_Load);
		    ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
		    this.panelControl1.ResumeLayout(false);
		    this.panelControl1.PerformLayout();
		    ((System.ComponentModel.ISupportInitialize)(this.picePlaneRect.Properties)).EndInit();
		    ((System.ComponentModel.ISupportInitialize)(this.radgPlaneRect.Properties)).EndInit();
		    this.ResumeLayout(false);

		}
		#endregion
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		private DevExpress.XtraEditors.PictureEdit picePlaneRect;
		private DevExpress.XtraEditors.RadioGroup radgPlaneRect;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.LabelControl labelControl1;

		public frmPlaneRectangularList()
		{
			this.InitializeComponent();
			this.Init();

			// Must follow Init, because the selection handler indexes planeRectImage.
			this.radgPlaneRect.SelectedIndex = 0;
		}

		protected override void Init()
		{
			if (this.planeRectImage == null)
			{
				this.planeRectImage = new List<Bitmap>();
			}
			else
			{
				// Init can run again; clearing first keeps the list at seven entries, aligned with
				// the radio items.
				this.planeRectImage.Clear();
			}

			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標1_2);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標12_13);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標3_7);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標14_18_19);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標8_9);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標15_17);
			this.planeRectImage.Add(global::ObdeLin.Properties.Resources.座標10_11);
		}

		#region EventHandler
		///<summary>
		///フォームロード直後
		///</summary>
		private void frmPlaneRectangularList_Load(System.Object sender, System.EventArgs e)
		{
		}

		private void sbtnClose_Click(System.Object sender, System.EventArgs e)
		{
			// Hiding rather than closing keeps this instance and its loaded images for the next
			// showing.
			this.Hide();
		}

		private void radgPlaneRect_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			int index = this.radgPlaneRect.SelectedIndex;
			// Only 0 to 6 have an image; -1 (no selection) falls to default and leaves the picture
			// as it was.
			switch (index)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
					this.picePlaneRect.Image = this.planeRectImage[index];
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
