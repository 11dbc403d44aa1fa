using System.ComponentModel;

namespace ObdeLin.SubForm
{
    partial class frmRiverSecCharInitialize
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// アプリケーション フォームで使用されているリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtInitRiverSecChar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.txeWaterLvIncrement = new DevExpress.XtraEditors.TextEdit();
            this.txeWaterLvEnd = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle005 = new DevExpress.XtraEditors.LabelControl();
            this.txeWaterLvBegin = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle003 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle001 = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.riverSecCharWaterLvBindBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvBegin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riverSecCharWaterLvBindBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // sbtnClose
            // 
            this.sbtnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(296, 67);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 5;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // sbtInitRiverSecChar
            // 
            this.sbtInitRiverSecChar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.sbtInitRiverSecChar.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtInitRiverSecChar.Appearance.Options.UseFont = true;
            this.sbtInitRiverSecChar.Location = new System.Drawing.Point(194, 67);
            this.sbtInitRiverSecChar.Name = "sbtInitRiverSecChar";
            this.sbtInitRiverSecChar.Size = new System.Drawing.Size(82, 34);
            this.sbtInitRiverSecChar.TabIndex = 4;
            this.sbtInitRiverSecChar.Text = "初期化";
            this.sbtInitRiverSecChar.Click += new System.EventHandler(this.sbtInitRiverSecChar_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.txeWaterLvBegin);
            this.panelControl1.Controls.Add(this.txeWaterLvIncrement);
            this.panelControl1.Controls.Add(this.txeWaterLvEnd);
            this.panelControl1.Controls.Add(this.lblcTitle005);
            this.panelControl1.Controls.Add(this.lblcTitle001);
            this.panelControl1.Controls.Add(this.lblcTitle003);
            this.panelControl1.Location = new System.Drawing.Point(13, 13);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(366, 47);
            this.panelControl1.TabIndex = 0;
            // 
            // txeWaterLvIncrement
            // 
            this.txeWaterLvIncrement.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.riverSecCharWaterLvBindBindingSource, "WaterLvIncrement", true));
            this.txeWaterLvIncrement.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeWaterLvIncrement.Location = new System.Drawing.Point(291, 14);
            this.txeWaterLvIncrement.Name = "txeWaterLvIncrement";
            this.txeWaterLvIncrement.Properties.Appearance.Options.UseTextOptions = true;
            this.txeWaterLvIncrement.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeWaterLvIncrement.Size = new System.Drawing.Size(60, 21);
            this.txeWaterLvIncrement.TabIndex = 3;
            // 
            // txeWaterLvEnd
            // 
            this.txeWaterLvEnd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.riverSecCharWaterLvBindBindingSource, "WaterLvEnd", true));
            this.txeWaterLvEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeWaterLvEnd.Location = new System.Drawing.Point(161, 14);
            this.txeWaterLvEnd.Name = "txeWaterLvEnd";
            this.txeWaterLvEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.txeWaterLvEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeWaterLvEnd.Size = new System.Drawing.Size(60, 21);
            this.txeWaterLvEnd.TabIndex = 2;
            // 
            // lblcTitle005
            // 
            this.lblcTitle005.Location = new System.Drawing.Point(249, 17);
            this.lblcTitle005.Name = "lblcTitle005";
            this.lblcTitle005.Size = new System.Drawing.Size(36, 14);
            this.lblcTitle005.TabIndex = 3;
            this.lblcTitle005.Text = "増加値";
            // 
            // txeWaterLvBegin
            // 
            this.txeWaterLvBegin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.riverSecCharWaterLvBindBindingSource, "WaterLvBegin", true));
            this.txeWaterLvBegin.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeWaterLvBegin.Location = new System.Drawing.Point(61, 14);
            this.txeWaterLvBegin.Name = "txeWaterLvBegin";
            this.txeWaterLvBegin.Properties.Appearance.Options.UseTextOptions = true;
            this.txeWaterLvBegin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeWaterLvBegin.Size = new System.Drawing.Size(60, 21);
            this.txeWaterLvBegin.TabIndex = 1;
            // 
            // lblcTitle003
            // 
            this.lblcTitle003.Location = new System.Drawing.Point(143, 17);
            this.lblcTitle003.Name = "lblcTitle003";
            this.lblcTitle003.Size = new System.Drawing.Size(12, 14);
            this.lblcTitle003.TabIndex = 1;
            this.lblcTitle003.Text = "～";
            // 
            // lblcTitle001
            // 
            this.lblcTitle001.Location = new System.Drawing.Point(17, 17);
            this.lblcTitle001.Name = "lblcTitle001";
            this.lblcTitle001.Size = new System.Drawing.Size(24, 14);
            this.lblcTitle001.TabIndex = 0;
            this.lblcTitle001.Text = "水位";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.riverSecCharWaterLvBindBindingSource;
            // 
            // riverSecCharWaterLvBindBindingSource
            // 
            this.riverSecCharWaterLvBindBindingSource.DataSource = typeof(ObdeLin.Class.DataBind.RiverSecCharWaterLvBind);
            // 
            // frmRiverSecCharInitialize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 113);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.sbtInitRiverSecChar);
            this.Controls.Add(this.sbtnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRiverSecCharInitialize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "河道断面特性の初期化";
            this.Load += new System.EventHandler(this.frmRiverSecCharInitialize_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterLvBegin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riverSecCharWaterLvBindBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.SimpleButton sbtInitRiverSecChar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.TextEdit txeWaterLvEnd;
        private DevExpress.XtraEditors.LabelControl lblcTitle003;
        private DevExpress.XtraEditors.LabelControl lblcTitle001;
        private DevExpress.XtraEditors.TextEdit txeWaterLvIncrement;
        private DevExpress.XtraEditors.TextEdit txeWaterLvBegin;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.BindingSource riverSecCharWaterLvBindBindingSource;
        private DevExpress.XtraEditors.LabelControl lblcTitle005;
    }
}
