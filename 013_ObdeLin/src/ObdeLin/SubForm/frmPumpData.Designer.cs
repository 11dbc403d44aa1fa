namespace ObdeLin.SubForm
{
    partial class frmPumpData
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPumpData));
            this.CloseForm = new DevExpress.XtraEditors.SimpleButton();
            this.lstcPumpList = new DevExpress.XtraEditors.ListBoxControl();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle9001 = new DevExpress.XtraEditors.LabelControl();
            this.ObnodorPumpFrame = new DevExpress.XtraEditors.GroupControl();
            this.lblcGuideReverPointForPump = new DevExpress.XtraEditors.LabelControl();
            this.grpcRiverDrainage = new DevExpress.XtraEditors.GroupControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txeOutflowSectionNo = new DevExpress.XtraEditors.TextEdit();
            this.grpcPumpFrame = new DevExpress.XtraEditors.GroupControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txeDrainRiverSplitNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpAbility = new DevExpress.XtraEditors.TextEdit();
            this.grpcSluiceFrame = new DevExpress.XtraEditors.GroupControl();
            this.txeCrossSection = new DevExpress.XtraEditors.TextEdit();
            this.txeFloorHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txePumpName = new DevExpress.XtraEditors.TextEdit();
            this.radgPumpType = new DevExpress.XtraEditors.RadioGroup();
            this.lblcTitle1002 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle1001 = new DevExpress.XtraEditors.LabelControl();
            this.dvaValidation = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.IxravioPumpFrame = new DevExpress.XtraEditors.GroupControl();
            this.PumpBaseSewageImage = new DevExpress.XtraEditors.PictureEdit();
            this.IxravioOpeStateOf60M = new SourceGrid.Grid();
            this.GridContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.GridItemDuringOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.GridItemDuringStop = new System.Windows.Forms.ToolStripMenuItem();
            this.PumpBaseWaterWayImage = new DevExpress.XtraEditors.PictureEdit();
            this.PumpDuringStop = new DevExpress.XtraEditors.SimpleButton();
            this.PumpDuringOperation = new DevExpress.XtraEditors.SimpleButton();
            this.IxravioOpeStateOf10M = new SourceGrid.Grid();
            this.GuideMeshPointForPump = new DevExpress.XtraEditors.LabelControl();
            this.IxravioPumpDetails = new SourceGrid.Grid();
            this.DrainMeshFrame = new DevExpress.XtraEditors.GroupControl();
            this.DrainMeshNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.DrainagePumpOpeStateTitle = new DevExpress.XtraEditors.LabelControl();
            this.DrainagePumpCapacityTitle = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lstcPumpList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorPumpFrame)).BeginInit();
            this.ObnodorPumpFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcRiverDrainage)).BeginInit();
            this.grpcRiverDrainage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutflowSectionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcPumpFrame)).BeginInit();
            this.grpcPumpFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainRiverSplitNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpAbility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcSluiceFrame)).BeginInit();
            this.grpcSluiceFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeCrossSection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFloorHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radgPumpType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvaValidation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioPumpFrame)).BeginInit();
            this.IxravioPumpFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PumpBaseSewageImage.Properties)).BeginInit();
            this.GridContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PumpBaseWaterWayImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrainMeshFrame)).BeginInit();
            this.DrainMeshFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrainMeshNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseForm
            // 
            this.CloseForm.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseForm.Appearance.Options.UseFont = true;
            this.CloseForm.Location = new System.Drawing.Point(564, 551);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(82, 34);
            this.CloseForm.TabIndex = 2;
            this.CloseForm.Text = "閉じる";
            this.CloseForm.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // lstcPumpList
            // 
            this.lstcPumpList.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstcPumpList.Appearance.Options.UseFont = true;
            this.lstcPumpList.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstcPumpList.Location = new System.Drawing.Point(8, 33);
            this.lstcPumpList.Name = "lstcPumpList";
            this.lstcPumpList.Size = new System.Drawing.Size(145, 202);
            this.lstcPumpList.StyleController = this.styleController1;
            this.lstcPumpList.TabIndex = 0;
            this.lstcPumpList.Click += new System.EventHandler(this.lstcPumpList_Click);
            // 
            // styleController1
            // 
            this.styleController1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.styleController1.Appearance.Options.UseFont = true;
            this.styleController1.AppearanceDisabled.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.styleController1.AppearanceDisabled.Options.UseFont = true;
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0001.Location = new System.Drawing.Point(12, 14);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(78, 13);
            this.lblcTitle0001.StyleController = this.styleController1;
            this.lblcTitle0001.TabIndex = 30;
            this.lblcTitle0001.Text = "排水機場一覧";
            // 
            // lblcTitle9001
            // 
            this.lblcTitle9001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcTitle9001.Location = new System.Drawing.Point(157, 105);
            this.lblcTitle9001.Name = "lblcTitle9001";
            this.lblcTitle9001.Size = new System.Drawing.Size(32, 33);
            this.lblcTitle9001.TabIndex = 31;
            this.lblcTitle9001.Text = "→";
            // 
            // ObnodorPumpFrame
            // 
            this.ObnodorPumpFrame.Controls.Add(this.lblcGuideReverPointForPump);
            this.ObnodorPumpFrame.Controls.Add(this.grpcRiverDrainage);
            this.ObnodorPumpFrame.Controls.Add(this.grpcPumpFrame);
            this.ObnodorPumpFrame.Controls.Add(this.grpcSluiceFrame);
            this.ObnodorPumpFrame.Controls.Add(this.txePumpName);
            this.ObnodorPumpFrame.Controls.Add(this.radgPumpType);
            this.ObnodorPumpFrame.Controls.Add(this.lblcTitle1002);
            this.ObnodorPumpFrame.Controls.Add(this.lblcTitle1001);
            this.ObnodorPumpFrame.Location = new System.Drawing.Point(682, 33);
            this.ObnodorPumpFrame.Name = "ObnodorPumpFrame";
            this.ObnodorPumpFrame.ShowCaption = false;
            this.ObnodorPumpFrame.Size = new System.Drawing.Size(409, 279);
            this.ObnodorPumpFrame.TabIndex = 1;
            this.ObnodorPumpFrame.Text = "ポンプデータ";
            this.ObnodorPumpFrame.Visible = false;
            // 
            // lblcGuideReverPointForPump
            // 
            this.lblcGuideReverPointForPump.Appearance.BackColor = System.Drawing.Color.Gold;
            this.lblcGuideReverPointForPump.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblcGuideReverPointForPump.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcGuideReverPointForPump.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblcGuideReverPointForPump.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lblcGuideReverPointForPump.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblcGuideReverPointForPump.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblcGuideReverPointForPump.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.lblcGuideReverPointForPump.Location = new System.Drawing.Point(197, 235);
            this.lblcGuideReverPointForPump.Name = "lblcGuideReverPointForPump";
            this.lblcGuideReverPointForPump.Size = new System.Drawing.Size(196, 35);
            this.lblcGuideReverPointForPump.TabIndex = 35;
            this.lblcGuideReverPointForPump.Text = "指定するには、地図上の河道ポイントをクリックして下さい。";
            this.lblcGuideReverPointForPump.Visible = false;
            // 
            // grpcRiverDrainage
            // 
            this.grpcRiverDrainage.Controls.Add(this.labelControl6);
            this.grpcRiverDrainage.Controls.Add(this.textEdit1);
            this.grpcRiverDrainage.Controls.Add(this.labelControl7);
            this.grpcRiverDrainage.Controls.Add(this.txeOutflowSectionNo);
            this.grpcRiverDrainage.Location = new System.Drawing.Point(12, 220);
            this.grpcRiverDrainage.Name = "grpcRiverDrainage";
            this.grpcRiverDrainage.Size = new System.Drawing.Size(182, 50);
            this.grpcRiverDrainage.TabIndex = 31;
            this.grpcRiverDrainage.Text = "河川排水";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(9, 29);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(117, 13);
            this.labelControl6.StyleController = this.styleController1;
            this.labelControl6.TabIndex = 30;
            this.labelControl6.Text = "排水先河道断面番号";
            // 
            // textEdit1
            // 
            this.textEdit1.EditValue = "01";
            this.textEdit1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.textEdit1.Location = new System.Drawing.Point(32, 86);
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(222)))), ((int)(((byte)(203)))));
            this.textEdit1.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit1.Properties.Appearance.Options.UseFont = true;
            this.textEdit1.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit1.Properties.Mask.EditMask = "f0";
            this.textEdit1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.textEdit1.Properties.ReadOnly = true;
            this.textEdit1.Size = new System.Drawing.Size(92, 20);
            this.textEdit1.TabIndex = 1;
            this.textEdit1.Visible = false;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(19, 87);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(108, 14);
            this.labelControl7.TabIndex = 30;
            this.labelControl7.Text = "排水先河道断面番号";
            // 
            // txeOutflowSectionNo
            // 
            this.txeOutflowSectionNo.EditValue = "0";
            this.txeOutflowSectionNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeOutflowSectionNo.Location = new System.Drawing.Point(130, 26);
            this.txeOutflowSectionNo.Name = "txeOutflowSectionNo";
            this.txeOutflowSectionNo.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeOutflowSectionNo.Properties.Appearance.Options.UseFont = true;
            this.txeOutflowSectionNo.Properties.Appearance.Options.UseTextOptions = true;
            this.txeOutflowSectionNo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeOutflowSectionNo.Properties.Mask.EditMask = "n0";
            this.txeOutflowSectionNo.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeOutflowSectionNo.Size = new System.Drawing.Size(47, 20);
            this.txeOutflowSectionNo.TabIndex = 0;
            this.txeOutflowSectionNo.Enter += new System.EventHandler(this.txeOutflowSectionNo_Enter);
            this.txeOutflowSectionNo.Leave += new System.EventHandler(this.txeOutflowSectionNo_Leave);
            // 
            // grpcPumpFrame
            // 
            this.grpcPumpFrame.Controls.Add(this.labelControl4);
            this.grpcPumpFrame.Controls.Add(this.txeDrainRiverSplitNumber);
            this.grpcPumpFrame.Controls.Add(this.labelControl1);
            this.grpcPumpFrame.Controls.Add(this.txePumpAbility);
            this.grpcPumpFrame.Location = new System.Drawing.Point(12, 141);
            this.grpcPumpFrame.Name = "grpcPumpFrame";
            this.grpcPumpFrame.Size = new System.Drawing.Size(124, 65);
            this.grpcPumpFrame.TabIndex = 2;
            this.grpcPumpFrame.Text = "ポンプ（排水機場）";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(10, 26);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(103, 13);
            this.labelControl4.StyleController = this.styleController1;
            this.labelControl4.TabIndex = 30;
            this.labelControl4.Text = "ポンプ能力（ｍ3/s）";
            // 
            // txeDrainRiverSplitNumber
            // 
            this.txeDrainRiverSplitNumber.EditValue = "01";
            this.txeDrainRiverSplitNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeDrainRiverSplitNumber.Location = new System.Drawing.Point(32, 86);
            this.txeDrainRiverSplitNumber.Name = "txeDrainRiverSplitNumber";
            this.txeDrainRiverSplitNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(222)))), ((int)(((byte)(203)))));
            this.txeDrainRiverSplitNumber.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeDrainRiverSplitNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txeDrainRiverSplitNumber.Properties.Appearance.Options.UseFont = true;
            this.txeDrainRiverSplitNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txeDrainRiverSplitNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDrainRiverSplitNumber.Properties.Mask.EditMask = "f0";
            this.txeDrainRiverSplitNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDrainRiverSplitNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeDrainRiverSplitNumber.Properties.ReadOnly = true;
            this.txeDrainRiverSplitNumber.Size = new System.Drawing.Size(92, 20);
            this.txeDrainRiverSplitNumber.TabIndex = 1;
            this.txeDrainRiverSplitNumber.Visible = false;
            this.txeDrainRiverSplitNumber.EditValueChanged += new System.EventHandler(this.txeDrainRiverSplitNumber_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(19, 87);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(108, 14);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "排水先河道断面番号";
            // 
            // txePumpAbility
            // 
            this.txePumpAbility.EditValue = "0";
            this.txePumpAbility.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txePumpAbility.Location = new System.Drawing.Point(27, 41);
            this.txePumpAbility.Name = "txePumpAbility";
            this.txePumpAbility.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txePumpAbility.Properties.Appearance.Options.UseFont = true;
            this.txePumpAbility.Properties.Appearance.Options.UseTextOptions = true;
            this.txePumpAbility.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txePumpAbility.Properties.Mask.EditMask = "f3";
            this.txePumpAbility.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePumpAbility.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePumpAbility.Size = new System.Drawing.Size(92, 20);
            this.txePumpAbility.TabIndex = 0;
            this.txePumpAbility.EditValueChanged += new System.EventHandler(this.txePumpAbility_EditValueChanged);
            // 
            // grpcSluiceFrame
            // 
            this.grpcSluiceFrame.Controls.Add(this.txeCrossSection);
            this.grpcSluiceFrame.Controls.Add(this.txeFloorHeight);
            this.grpcSluiceFrame.Controls.Add(this.labelControl2);
            this.grpcSluiceFrame.Controls.Add(this.labelControl3);
            this.grpcSluiceFrame.Location = new System.Drawing.Point(145, 141);
            this.grpcSluiceFrame.Name = "grpcSluiceFrame";
            this.grpcSluiceFrame.Size = new System.Drawing.Size(240, 66);
            this.grpcSluiceFrame.TabIndex = 3;
            this.grpcSluiceFrame.Text = "樋門（排水樋管）";
            // 
            // txeCrossSection
            // 
            this.txeCrossSection.EditValue = "";
            this.txeCrossSection.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeCrossSection.Location = new System.Drawing.Point(17, 41);
            this.txeCrossSection.Name = "txeCrossSection";
            this.txeCrossSection.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeCrossSection.Properties.Appearance.Options.UseFont = true;
            this.txeCrossSection.Properties.Appearance.Options.UseTextOptions = true;
            this.txeCrossSection.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeCrossSection.Properties.Mask.EditMask = "f3";
            this.txeCrossSection.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeCrossSection.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeCrossSection.Size = new System.Drawing.Size(92, 20);
            this.txeCrossSection.TabIndex = 0;
            this.txeCrossSection.EditValueChanged += new System.EventHandler(this.txeCrossSection_EditValueChanged);
            // 
            // txeFloorHeight
            // 
            this.txeFloorHeight.EditValue = "";
            this.txeFloorHeight.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txeFloorHeight.Location = new System.Drawing.Point(136, 41);
            this.txeFloorHeight.Name = "txeFloorHeight";
            this.txeFloorHeight.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeFloorHeight.Properties.Appearance.Options.UseFont = true;
            this.txeFloorHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.txeFloorHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeFloorHeight.Properties.Mask.EditMask = "f3";
            this.txeFloorHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeFloorHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeFloorHeight.Size = new System.Drawing.Size(92, 20);
            this.txeFloorHeight.TabIndex = 1;
            this.txeFloorHeight.EditValueChanged += new System.EventHandler(this.txeFloorHeight_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(5, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(72, 13);
            this.labelControl2.StyleController = this.styleController1;
            this.labelControl2.TabIndex = 30;
            this.labelControl2.Text = "断面積（ｍ2）";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(126, 26);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(70, 13);
            this.labelControl3.StyleController = this.styleController1;
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "敷高(標高m)";
            // 
            // txePumpName
            // 
            this.txePumpName.Location = new System.Drawing.Point(22, 106);
            this.txePumpName.Name = "txePumpName";
            this.txePumpName.Size = new System.Drawing.Size(206, 20);
            this.txePumpName.TabIndex = 1;
            this.txePumpName.EditValueChanged += new System.EventHandler(this.txePumpName_EditValueChanged);
            // 
            // radgPumpType
            // 
            this.radgPumpType.Location = new System.Drawing.Point(22, 23);
            this.radgPumpType.Name = "radgPumpType";
            this.radgPumpType.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "ポンプ排水のみ（樋門なし）"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "樋門から自然排水のみ(ポンプ排水なし)", false),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "メッシュ水位が高い場合は自然排水、低い場合はポンプ排水", false)});
            this.radgPumpType.Size = new System.Drawing.Size(378, 56);
            this.radgPumpType.StyleController = this.styleController1;
            this.radgPumpType.TabIndex = 0;
            this.radgPumpType.SelectedIndexChanged += new System.EventHandler(this.radgPumpType_SelectedIndexChanged);
            // 
            // lblcTitle1002
            // 
            this.lblcTitle1002.Location = new System.Drawing.Point(12, 89);
            this.lblcTitle1002.Name = "lblcTitle1002";
            this.lblcTitle1002.Size = new System.Drawing.Size(90, 13);
            this.lblcTitle1002.StyleController = this.styleController1;
            this.lblcTitle1002.TabIndex = 30;
            this.lblcTitle1002.Text = "ポンプ・樋門名称";
            // 
            // lblcTitle1001
            // 
            this.lblcTitle1001.Location = new System.Drawing.Point(12, 5);
            this.lblcTitle1001.Name = "lblcTitle1001";
            this.lblcTitle1001.Size = new System.Drawing.Size(59, 13);
            this.lblcTitle1001.StyleController = this.styleController1;
            this.lblcTitle1001.TabIndex = 30;
            this.lblcTitle1001.Text = "ポンプタイプ";
            // 
            // dvaValidation
            // 
            this.dvaValidation.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // IxravioPumpFrame
            // 
            this.IxravioPumpFrame.Controls.Add(this.PumpBaseSewageImage);
            this.IxravioPumpFrame.Controls.Add(this.IxravioOpeStateOf60M);
            this.IxravioPumpFrame.Controls.Add(this.PumpBaseWaterWayImage);
            this.IxravioPumpFrame.Controls.Add(this.PumpDuringStop);
            this.IxravioPumpFrame.Controls.Add(this.PumpDuringOperation);
            this.IxravioPumpFrame.Controls.Add(this.IxravioOpeStateOf10M);
            this.IxravioPumpFrame.Controls.Add(this.GuideMeshPointForPump);
            this.IxravioPumpFrame.Controls.Add(this.IxravioPumpDetails);
            this.IxravioPumpFrame.Controls.Add(this.DrainMeshFrame);
            this.IxravioPumpFrame.Controls.Add(this.DrainagePumpOpeStateTitle);
            this.IxravioPumpFrame.Controls.Add(this.DrainagePumpCapacityTitle);
            this.IxravioPumpFrame.Location = new System.Drawing.Point(195, 33);
            this.IxravioPumpFrame.Name = "IxravioPumpFrame";
            this.IxravioPumpFrame.Size = new System.Drawing.Size(451, 501);
            this.IxravioPumpFrame.TabIndex = 32;
            this.IxravioPumpFrame.Text = "詳細設定";
            // 
            // PumpBaseSewageImage
            // 
            this.PumpBaseSewageImage.EditValue = resources.GetObject("PumpBaseSewageImage.EditValue");
            this.PumpBaseSewageImage.Location = new System.Drawing.Point(369, 50);
            this.PumpBaseSewageImage.Name = "PumpBaseSewageImage";
            this.PumpBaseSewageImage.Size = new System.Drawing.Size(68, 62);
            this.PumpBaseSewageImage.TabIndex = 35;
            this.PumpBaseSewageImage.Visible = false;
            // 
            // IxravioOpeStateOf60M
            // 
            this.IxravioOpeStateOf60M.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IxravioOpeStateOf60M.ContextMenuStrip = this.GridContextMenu;
            this.IxravioOpeStateOf60M.EnableSort = false;
            this.IxravioOpeStateOf60M.Location = new System.Drawing.Point(15, 155);
            this.IxravioOpeStateOf60M.Name = "IxravioOpeStateOf60M";
            this.IxravioOpeStateOf60M.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.IxravioOpeStateOf60M.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.IxravioOpeStateOf60M.Size = new System.Drawing.Size(422, 279);
            this.IxravioOpeStateOf60M.TabIndex = 34;
            this.IxravioOpeStateOf60M.TabStop = true;
            this.IxravioOpeStateOf60M.ToolTipText = "";
            // 
            // GridContextMenu
            // 
            this.GridContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GridItemDuringOperation,
            this.GridItemDuringStop});
            this.GridContextMenu.Name = "GridContextMenu";
            this.GridContextMenu.Size = new System.Drawing.Size(113, 48);
            // 
            // GridItemDuringOperation
            // 
            this.GridItemDuringOperation.Name = "GridItemDuringOperation";
            this.GridItemDuringOperation.Size = new System.Drawing.Size(112, 22);
            this.GridItemDuringOperation.Text = "稼働中";
            this.GridItemDuringOperation.Click += new System.EventHandler(this.GridItemDuringOperation_Click);
            // 
            // GridItemDuringStop
            // 
            this.GridItemDuringStop.Name = "GridItemDuringStop";
            this.GridItemDuringStop.Size = new System.Drawing.Size(112, 22);
            this.GridItemDuringStop.Text = "停止中";
            this.GridItemDuringStop.Click += new System.EventHandler(this.GridItemDuringStop_Click);
            // 
            // PumpBaseWaterWayImage
            // 
            this.PumpBaseWaterWayImage.EditValue = resources.GetObject("PumpBaseWaterWayImage.EditValue");
            this.PumpBaseWaterWayImage.Location = new System.Drawing.Point(369, 50);
            this.PumpBaseWaterWayImage.Name = "PumpBaseWaterWayImage";
            this.PumpBaseWaterWayImage.Size = new System.Drawing.Size(68, 62);
            this.PumpBaseWaterWayImage.TabIndex = 34;
            // 
            // PumpDuringStop
            // 
            this.PumpDuringStop.Location = new System.Drawing.Point(382, 130);
            this.PumpDuringStop.Name = "PumpDuringStop";
            this.PumpDuringStop.Size = new System.Drawing.Size(54, 22);
            this.PumpDuringStop.TabIndex = 35;
            this.PumpDuringStop.Text = "停止中";
            this.PumpDuringStop.Click += new System.EventHandler(this.PumpDuringStop_Click);
            // 
            // PumpDuringOperation
            // 
            this.PumpDuringOperation.Location = new System.Drawing.Point(317, 130);
            this.PumpDuringOperation.Name = "PumpDuringOperation";
            this.PumpDuringOperation.Size = new System.Drawing.Size(54, 22);
            this.PumpDuringOperation.TabIndex = 35;
            this.PumpDuringOperation.Text = "稼働中";
            this.PumpDuringOperation.Click += new System.EventHandler(this.PumpDuringOperation_Click);
            // 
            // IxravioOpeStateOf10M
            // 
            this.IxravioOpeStateOf10M.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IxravioOpeStateOf10M.ContextMenuStrip = this.GridContextMenu;
            this.IxravioOpeStateOf10M.EnableSort = false;
            this.IxravioOpeStateOf10M.Location = new System.Drawing.Point(14, 153);
            this.IxravioOpeStateOf10M.Name = "IxravioOpeStateOf10M";
            this.IxravioOpeStateOf10M.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.IxravioOpeStateOf10M.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.IxravioOpeStateOf10M.Size = new System.Drawing.Size(422, 279);
            this.IxravioOpeStateOf10M.TabIndex = 33;
            this.IxravioOpeStateOf10M.TabStop = true;
            this.IxravioOpeStateOf10M.ToolTipText = "";
            // 
            // GuideMeshPointForPump
            // 
            this.GuideMeshPointForPump.Appearance.BackColor = System.Drawing.Color.Gold;
            this.GuideMeshPointForPump.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.GuideMeshPointForPump.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.GuideMeshPointForPump.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.GuideMeshPointForPump.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.GuideMeshPointForPump.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.GuideMeshPointForPump.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.GuideMeshPointForPump.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.GuideMeshPointForPump.Location = new System.Drawing.Point(197, 456);
            this.GuideMeshPointForPump.Name = "GuideMeshPointForPump";
            this.GuideMeshPointForPump.Size = new System.Drawing.Size(181, 35);
            this.GuideMeshPointForPump.TabIndex = 35;
            this.GuideMeshPointForPump.Text = "指定するには、地図上のメッシュをクリックして下さい。";
            this.GuideMeshPointForPump.Visible = false;
            // 
            // IxravioPumpDetails
            // 
            this.IxravioPumpDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.IxravioPumpDetails.EnableSort = true;
            this.IxravioPumpDetails.Location = new System.Drawing.Point(15, 50);
            this.IxravioPumpDetails.Name = "IxravioPumpDetails";
            this.IxravioPumpDetails.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.IxravioPumpDetails.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.IxravioPumpDetails.Size = new System.Drawing.Size(277, 62);
            this.IxravioPumpDetails.TabIndex = 35;
            this.IxravioPumpDetails.TabStop = true;
            this.IxravioPumpDetails.ToolTipText = "";
            // 
            // DrainMeshFrame
            // 
            this.DrainMeshFrame.Controls.Add(this.DrainMeshNumber);
            this.DrainMeshFrame.Controls.Add(this.labelControl5);
            this.DrainMeshFrame.Location = new System.Drawing.Point(14, 440);
            this.DrainMeshFrame.Name = "DrainMeshFrame";
            this.DrainMeshFrame.Size = new System.Drawing.Size(177, 51);
            this.DrainMeshFrame.TabIndex = 35;
            this.DrainMeshFrame.Text = "排水先";
            // 
            // DrainMeshNumber
            // 
            this.DrainMeshNumber.EditValue = "";
            this.DrainMeshNumber.Location = new System.Drawing.Point(109, 25);
            this.DrainMeshNumber.Name = "DrainMeshNumber";
            this.DrainMeshNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.DrainMeshNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.DrainMeshNumber.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.DrainMeshNumber.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.DrainMeshNumber.Size = new System.Drawing.Size(62, 20);
            this.DrainMeshNumber.TabIndex = 31;
            this.DrainMeshNumber.Enter += new System.EventHandler(this.DrainMeshNumber_Enter);
            this.DrainMeshNumber.Leave += new System.EventHandler(this.DrainMeshNumber_Leave);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 27);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(93, 14);
            this.labelControl5.TabIndex = 30;
            this.labelControl5.Text = "排水先メッシュ番号";
            // 
            // DrainagePumpOpeStateTitle
            // 
            this.DrainagePumpOpeStateTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrainagePumpOpeStateTitle.Location = new System.Drawing.Point(5, 130);
            this.DrainagePumpOpeStateTitle.Name = "DrainagePumpOpeStateTitle";
            this.DrainagePumpOpeStateTitle.Size = new System.Drawing.Size(144, 19);
            this.DrainagePumpOpeStateTitle.TabIndex = 4;
            this.DrainagePumpOpeStateTitle.Text = "排水機場 - 稼働状態";
            // 
            // DrainagePumpCapacityTitle
            // 
            this.DrainagePumpCapacityTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DrainagePumpCapacityTitle.Location = new System.Drawing.Point(5, 25);
            this.DrainagePumpCapacityTitle.Name = "DrainagePumpCapacityTitle";
            this.DrainagePumpCapacityTitle.Size = new System.Drawing.Size(144, 19);
            this.DrainagePumpCapacityTitle.TabIndex = 3;
            this.DrainagePumpCapacityTitle.Text = "排水機場 - 処理能力";
            // 
            // frmPumpData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 589);
            this.Controls.Add(this.lblcTitle0001);
            this.Controls.Add(this.ObnodorPumpFrame);
            this.Controls.Add(this.lblcTitle9001);
            this.Controls.Add(this.IxravioPumpFrame);
            this.Controls.Add(this.lstcPumpList);
            this.Controls.Add(this.CloseForm);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FPump", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FPump;
            this.Name = "frmPumpData";
            this.Text = "排水機場";
            this.Load += new System.EventHandler(this.frmPumpData_Load);
            this.VisibleChanged += new System.EventHandler(this.frmPumpData_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstcPumpList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorPumpFrame)).EndInit();
            this.ObnodorPumpFrame.ResumeLayout(false);
            this.ObnodorPumpFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcRiverDrainage)).EndInit();
            this.grpcRiverDrainage.ResumeLayout(false);
            this.grpcRiverDrainage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutflowSectionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcPumpFrame)).EndInit();
            this.grpcPumpFrame.ResumeLayout(false);
            this.grpcPumpFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainRiverSplitNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpAbility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcSluiceFrame)).EndInit();
            this.grpcSluiceFrame.ResumeLayout(false);
            this.grpcSluiceFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeCrossSection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeFloorHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePumpName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radgPumpType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvaValidation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioPumpFrame)).EndInit();
            this.IxravioPumpFrame.ResumeLayout(false);
            this.IxravioPumpFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PumpBaseSewageImage.Properties)).EndInit();
            this.GridContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PumpBaseWaterWayImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DrainMeshFrame)).EndInit();
            this.DrainMeshFrame.ResumeLayout(false);
            this.DrainMeshFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DrainMeshNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton CloseForm;
        private DevExpress.XtraEditors.ListBoxControl lstcPumpList;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.LabelControl lblcTitle9001;
        private DevExpress.XtraEditors.GroupControl ObnodorPumpFrame;
        private DevExpress.XtraEditors.RadioGroup radgPumpType;
        private DevExpress.XtraEditors.LabelControl lblcTitle1001;
        private DevExpress.XtraEditors.TextEdit txePumpName;
        private DevExpress.XtraEditors.LabelControl lblcTitle1002;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.GroupControl grpcSluiceFrame;
        private DevExpress.XtraEditors.TextEdit txeFloorHeight;
        private DevExpress.XtraEditors.TextEdit txePumpAbility;
        private DevExpress.XtraEditors.TextEdit txeCrossSection;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dvaValidation;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.TextEdit txeDrainRiverSplitNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl grpcPumpFrame;
        private DevExpress.XtraEditors.GroupControl grpcRiverDrainage;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txeOutflowSectionNo;
        private DevExpress.XtraEditors.LabelControl lblcGuideReverPointForPump;
        private DevExpress.XtraEditors.GroupControl IxravioPumpFrame;
        private DevExpress.XtraEditors.LabelControl DrainagePumpOpeStateTitle;
        private DevExpress.XtraEditors.LabelControl DrainagePumpCapacityTitle;
        private SourceGrid.Grid IxravioPumpDetails;
        private SourceGrid.Grid IxravioOpeStateOf60M;
        private SourceGrid.Grid IxravioOpeStateOf10M;
        private DevExpress.XtraEditors.PictureEdit PumpBaseWaterWayImage;
        private System.Windows.Forms.ContextMenuStrip GridContextMenu;
        private System.Windows.Forms.ToolStripMenuItem GridItemDuringOperation;
        private System.Windows.Forms.ToolStripMenuItem GridItemDuringStop;
        private DevExpress.XtraEditors.GroupControl DrainMeshFrame;
        private DevExpress.XtraEditors.TextEdit DrainMeshNumber;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl GuideMeshPointForPump;
        private DevExpress.XtraEditors.SimpleButton PumpDuringStop;
        private DevExpress.XtraEditors.SimpleButton PumpDuringOperation;
        private DevExpress.XtraEditors.PictureEdit PumpBaseSewageImage;
    }
}
