namespace ObdeLin.SubForm
{
    partial class frmDuctPumpEdit
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lstPumpBase = new DevExpress.XtraEditors.ListBoxControl();
            this.sbtnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.DetailFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpBaseName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeGateManHole = new DevExpress.XtraEditors.TextEdit();
            this.sbtnGateManHole = new DevExpress.XtraEditors.SimpleButton();
            this.chkeIsGateUsed = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpManHole = new DevExpress.XtraEditors.TextEdit();
            this.sbtnPumpManHole = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpWellArea = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpWellInitialWaterLevel = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.rgrpDrainWater = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txeRainDischarge = new DevExpress.XtraEditors.TextEdit();
            this.sbtnRainDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txeFilthyDischarge = new DevExpress.XtraEditors.TextEdit();
            this.sbtnFilthyDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txeFreeDischarge = new DevExpress.XtraEditors.TextEdit();
            this.sbtnFreeDischarge = new DevExpress.XtraEditors.SimpleButton();
            this.grdPumpLevel = new System.Windows.Forms.DataGridView();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstPumpBase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailFrame)).BeginInit();
            this.DetailFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpBaseName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeGateManHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeIsGateUsed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpManHole.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpWellArea.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpWellInitialWaterLevel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpDrainWater.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRainDischarge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFilthyDischarge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFreeDischarge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPumpLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // lstPumpBase
            // 
            this.lstPumpBase.Location = new System.Drawing.Point(12, 12);
            this.lstPumpBase.Name = "lstPumpBase";
            this.lstPumpBase.Size = new System.Drawing.Size(130, 330);
            this.lstPumpBase.TabIndex = 0;
            this.lstPumpBase.SelectedIndexChanged += new System.EventHandler(this.lstPumpBase_SelectedIndexChanged);
            // 
            // sbtnAdd
            // 
            this.sbtnAdd.Location = new System.Drawing.Point(12, 348);
            this.sbtnAdd.Name = "sbtnAdd";
            this.sbtnAdd.Size = new System.Drawing.Size(62, 30);
            this.sbtnAdd.TabIndex = 1;
            this.sbtnAdd.Text = "追加";
            this.sbtnAdd.Click += new System.EventHandler(this.sbtnAdd_Click);
            // 
            // sbtnRemove
            // 
            this.sbtnRemove.Location = new System.Drawing.Point(80, 348);
            this.sbtnRemove.Name = "sbtnRemove";
            this.sbtnRemove.Size = new System.Drawing.Size(62, 30);
            this.sbtnRemove.TabIndex = 2;
            this.sbtnRemove.Text = "削除";
            this.sbtnRemove.Click += new System.EventHandler(this.sbtnRemove_Click);
            // 
            // DetailFrame
            // 
            this.DetailFrame.Controls.Add(this.labelControl1);
            this.DetailFrame.Controls.Add(this.txePumpBaseName);
            this.DetailFrame.Controls.Add(this.labelControl2);
            this.DetailFrame.Controls.Add(this.txeGateManHole);
            this.DetailFrame.Controls.Add(this.sbtnGateManHole);
            this.DetailFrame.Controls.Add(this.chkeIsGateUsed);
            this.DetailFrame.Controls.Add(this.labelControl3);
            this.DetailFrame.Controls.Add(this.txePumpManHole);
            this.DetailFrame.Controls.Add(this.sbtnPumpManHole);
            this.DetailFrame.Controls.Add(this.labelControl4);
            this.DetailFrame.Controls.Add(this.txePumpWellArea);
            this.DetailFrame.Controls.Add(this.labelControl5);
            this.DetailFrame.Controls.Add(this.txePumpWellInitialWaterLevel);
            this.DetailFrame.Controls.Add(this.labelControl6);
            this.DetailFrame.Controls.Add(this.rgrpDrainWater);
            this.DetailFrame.Controls.Add(this.labelControl7);
            this.DetailFrame.Controls.Add(this.txeRainDischarge);
            this.DetailFrame.Controls.Add(this.sbtnRainDischarge);
            this.DetailFrame.Controls.Add(this.labelControl8);
            this.DetailFrame.Controls.Add(this.txeFilthyDischarge);
            this.DetailFrame.Controls.Add(this.sbtnFilthyDischarge);
            this.DetailFrame.Controls.Add(this.labelControl9);
            this.DetailFrame.Controls.Add(this.txeFreeDischarge);
            this.DetailFrame.Controls.Add(this.sbtnFreeDischarge);
            this.DetailFrame.Controls.Add(this.grdPumpLevel);
            this.DetailFrame.Location = new System.Drawing.Point(150, 12);
            this.DetailFrame.Name = "DetailFrame";
            this.DetailFrame.Size = new System.Drawing.Size(420, 366);
            this.DetailFrame.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "名称";
            // 
            // txePumpBaseName
            // 
            this.txePumpBaseName.Location = new System.Drawing.Point(130, 10);
            this.txePumpBaseName.Name = "txePumpBaseName";
            this.txePumpBaseName.Size = new System.Drawing.Size(200, 20);
            this.txePumpBaseName.TabIndex = 5;
            this.txePumpBaseName.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(8, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "ゲート人孔番号";
            // 
            // txeGateManHole
            // 
            this.txeGateManHole.Location = new System.Drawing.Point(130, 38);
            this.txeGateManHole.Name = "txeGateManHole";
            this.txeGateManHole.Size = new System.Drawing.Size(92, 20);
            this.txeGateManHole.TabIndex = 7;
            this.txeGateManHole.Properties.ReadOnly = true;
            this.txeGateManHole.TabStop = false;
            // 
            // sbtnGateManHole
            // 
            this.sbtnGateManHole.Location = new System.Drawing.Point(228, 36);
            this.sbtnGateManHole.Name = "sbtnGateManHole";
            this.sbtnGateManHole.Size = new System.Drawing.Size(80, 24);
            this.sbtnGateManHole.TabIndex = 8;
            this.sbtnGateManHole.Text = "地図で選択";
            this.sbtnGateManHole.Click += new System.EventHandler(this.sbtnGateManHole_Click);
            // 
            // chkeIsGateUsed
            // 
            this.chkeIsGateUsed.Location = new System.Drawing.Point(314, 38);
            this.chkeIsGateUsed.Name = "chkeIsGateUsed";
            this.chkeIsGateUsed.Size = new System.Drawing.Size(104, 19);
            this.chkeIsGateUsed.TabIndex = 9;
            this.chkeIsGateUsed.Properties.Caption = "ゲートを使用する";
            this.chkeIsGateUsed.CheckedChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 69);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "ポンプ人孔番号";
            // 
            // txePumpManHole
            // 
            this.txePumpManHole.Location = new System.Drawing.Point(130, 66);
            this.txePumpManHole.Name = "txePumpManHole";
            this.txePumpManHole.Size = new System.Drawing.Size(92, 20);
            this.txePumpManHole.TabIndex = 11;
            this.txePumpManHole.Properties.ReadOnly = true;
            this.txePumpManHole.TabStop = false;
            // 
            // sbtnPumpManHole
            // 
            this.sbtnPumpManHole.Location = new System.Drawing.Point(228, 64);
            this.sbtnPumpManHole.Name = "sbtnPumpManHole";
            this.sbtnPumpManHole.Size = new System.Drawing.Size(80, 24);
            this.sbtnPumpManHole.TabIndex = 12;
            this.sbtnPumpManHole.Text = "地図で選択";
            this.sbtnPumpManHole.Click += new System.EventHandler(this.sbtnPumpManHole_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(8, 97);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 13;
            this.labelControl4.Text = "ポンプ井面積(m2)";
            // 
            // txePumpWellArea
            // 
            this.txePumpWellArea.Location = new System.Drawing.Point(130, 94);
            this.txePumpWellArea.Name = "txePumpWellArea";
            this.txePumpWellArea.Size = new System.Drawing.Size(92, 20);
            this.txePumpWellArea.TabIndex = 14;
            this.txePumpWellArea.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePumpWellArea.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 125);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 15;
            this.labelControl5.Text = "ポンプ井初期水位(m)";
            // 
            // txePumpWellInitialWaterLevel
            // 
            this.txePumpWellInitialWaterLevel.Location = new System.Drawing.Point(130, 122);
            this.txePumpWellInitialWaterLevel.Name = "txePumpWellInitialWaterLevel";
            this.txePumpWellInitialWaterLevel.Size = new System.Drawing.Size(92, 20);
            this.txePumpWellInitialWaterLevel.TabIndex = 16;
            this.txePumpWellInitialWaterLevel.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePumpWellInitialWaterLevel.EditValueChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(8, 155);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "排水区分";
            // 
            // rgrpDrainWater
            // 
            this.rgrpDrainWater.Location = new System.Drawing.Point(130, 150);
            this.rgrpDrainWater.Name = "rgrpDrainWater";
            this.rgrpDrainWater.Size = new System.Drawing.Size(178, 26);
            this.rgrpDrainWater.TabIndex = 18;
            this.rgrpDrainWater.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "雨水"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "汚水")});
            this.rgrpDrainWater.SelectedIndexChanged += new System.EventHandler(this.Field_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 185);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 19;
            this.labelControl7.Text = "雨水吐口管路番号";
            // 
            // txeRainDischarge
            // 
            this.txeRainDischarge.Location = new System.Drawing.Point(130, 182);
            this.txeRainDischarge.Name = "txeRainDischarge";
            this.txeRainDischarge.Size = new System.Drawing.Size(92, 20);
            this.txeRainDischarge.TabIndex = 20;
            this.txeRainDischarge.Properties.ReadOnly = true;
            this.txeRainDischarge.TabStop = false;
            // 
            // sbtnRainDischarge
            // 
            this.sbtnRainDischarge.Location = new System.Drawing.Point(228, 180);
            this.sbtnRainDischarge.Name = "sbtnRainDischarge";
            this.sbtnRainDischarge.Size = new System.Drawing.Size(80, 24);
            this.sbtnRainDischarge.TabIndex = 21;
            this.sbtnRainDischarge.Text = "地図で選択";
            this.sbtnRainDischarge.Click += new System.EventHandler(this.sbtnRainDischarge_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(8, 213);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 22;
            this.labelControl8.Text = "汚水吐口管路番号";
            // 
            // txeFilthyDischarge
            // 
            this.txeFilthyDischarge.Location = new System.Drawing.Point(130, 210);
            this.txeFilthyDischarge.Name = "txeFilthyDischarge";
            this.txeFilthyDischarge.Size = new System.Drawing.Size(92, 20);
            this.txeFilthyDischarge.TabIndex = 23;
            this.txeFilthyDischarge.Properties.ReadOnly = true;
            this.txeFilthyDischarge.TabStop = false;
            // 
            // sbtnFilthyDischarge
            // 
            this.sbtnFilthyDischarge.Location = new System.Drawing.Point(228, 208);
            this.sbtnFilthyDischarge.Name = "sbtnFilthyDischarge";
            this.sbtnFilthyDischarge.Size = new System.Drawing.Size(80, 24);
            this.sbtnFilthyDischarge.TabIndex = 24;
            this.sbtnFilthyDischarge.Text = "地図で選択";
            this.sbtnFilthyDischarge.Click += new System.EventHandler(this.sbtnFilthyDischarge_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 241);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = "自由放流管路番号";
            // 
            // txeFreeDischarge
            // 
            this.txeFreeDischarge.Location = new System.Drawing.Point(130, 238);
            this.txeFreeDischarge.Name = "txeFreeDischarge";
            this.txeFreeDischarge.Size = new System.Drawing.Size(92, 20);
            this.txeFreeDischarge.TabIndex = 26;
            this.txeFreeDischarge.Properties.ReadOnly = true;
            this.txeFreeDischarge.TabStop = false;
            // 
            // sbtnFreeDischarge
            // 
            this.sbtnFreeDischarge.Location = new System.Drawing.Point(228, 236);
            this.sbtnFreeDischarge.Name = "sbtnFreeDischarge";
            this.sbtnFreeDischarge.Size = new System.Drawing.Size(80, 24);
            this.sbtnFreeDischarge.TabIndex = 27;
            this.sbtnFreeDischarge.Text = "地図で選択";
            this.sbtnFreeDischarge.Click += new System.EventHandler(this.sbtnFreeDischarge_Click);
            // 
            // grdPumpLevel
            // 
            this.grdPumpLevel.Location = new System.Drawing.Point(8, 268);
            this.grdPumpLevel.Name = "grdPumpLevel";
            this.grdPumpLevel.Size = new System.Drawing.Size(404, 90);
            this.grdPumpLevel.TabIndex = 28;
            this.grdPumpLevel.AllowUserToAddRows = false;
            this.grdPumpLevel.AllowUserToDeleteRows = false;
            this.grdPumpLevel.AllowUserToResizeRows = false;
            this.grdPumpLevel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPumpLevel.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.RecordGrid_DataError);
            // 
            // sbtnClose
            // 
            this.sbtnClose.Location = new System.Drawing.Point(488, 386);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 29;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // frmDuctPumpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 432);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.DetailFrame);
            this.Controls.Add(this.sbtnRemove);
            this.Controls.Add(this.sbtnAdd);
            this.Controls.Add(this.lstPumpBase);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "frmDuctPumpEdit";
            this.Text = "処理場・ポンプ場";
            ((System.ComponentModel.ISupportInitialize)(this.lstPumpBase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DetailFrame)).EndInit();
            this.DetailFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txePumpBaseName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeGateManHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkeIsGateUsed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpManHole.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpWellArea.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpWellInitialWaterLevel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpDrainWater.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRainDischarge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFilthyDischarge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFreeDischarge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPumpLevel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ListBoxControl lstPumpBase;
        private DevExpress.XtraEditors.SimpleButton sbtnAdd;
        private DevExpress.XtraEditors.SimpleButton sbtnRemove;
        private DevExpress.XtraEditors.PanelControl DetailFrame;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txePumpBaseName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeGateManHole;
        private DevExpress.XtraEditors.SimpleButton sbtnGateManHole;
        private DevExpress.XtraEditors.CheckEdit chkeIsGateUsed;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txePumpManHole;
        private DevExpress.XtraEditors.SimpleButton sbtnPumpManHole;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txePumpWellArea;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txePumpWellInitialWaterLevel;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.RadioGroup rgrpDrainWater;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txeRainDischarge;
        private DevExpress.XtraEditors.SimpleButton sbtnRainDischarge;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txeFilthyDischarge;
        private DevExpress.XtraEditors.SimpleButton sbtnFilthyDischarge;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txeFreeDischarge;
        private DevExpress.XtraEditors.SimpleButton sbtnFreeDischarge;
        private System.Windows.Forms.DataGridView grdPumpLevel;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
    }
}
