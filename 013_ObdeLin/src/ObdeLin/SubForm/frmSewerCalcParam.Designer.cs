namespace ObdeLin.SubForm
{
    partial class frmSewerCalcParam
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.grpcDrainageWard = new DevExpress.XtraEditors.GroupControl();
            this.grdDrainageDistinctionEdit = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.grpcCommonFields = new DevExpress.XtraEditors.GroupControl();
            this.lblcTitle1001 = new DevExpress.XtraEditors.LabelControl();
            this.cmbeMultiFilter = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblcTitle1002 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle1007 = new DevExpress.XtraEditors.LabelControl();
            this.txeDwDx = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle1004 = new DevExpress.XtraEditors.LabelControl();
            this.txeWaveSpeed = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle1005 = new DevExpress.XtraEditors.LabelControl();
            this.txeConvergenceTolerance = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle1006 = new DevExpress.XtraEditors.LabelControl();
            this.txePenetrationAbility = new DevExpress.XtraEditors.TextEdit();
            this.txeManholeLossCoefficient = new DevExpress.XtraEditors.TextEdit();
            this.grpcUnitAreaData = new DevExpress.XtraEditors.GroupControl();
            this.lblcTitle0002 = new DevExpress.XtraEditors.LabelControl();
            this.txeUnitAreaBaseFlow = new DevExpress.XtraEditors.TextEdit();
            this.txeNoCatchAreaBaseFlow = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.grpcFrameBase = new DevExpress.XtraEditors.GroupControl();
            this.radgRuleFlowQuantity = new DevExpress.XtraEditors.RadioGroup();
            this.txeDrainageWardCount = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle2001 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcDrainageWard)).BeginInit();
            this.grpcDrainageWard.SuspendLayout();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcCommonFields)).BeginInit();
            this.grpcCommonFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeMultiFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDwDx.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaveSpeed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeConvergenceTolerance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePenetrationAbility.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeManholeLossCoefficient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcUnitAreaData)).BeginInit();
            this.grpcUnitAreaData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeUnitAreaBaseFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNoCatchAreaBaseFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrameBase)).BeginInit();
            this.grpcFrameBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgRuleFlowQuantity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainageWardCount.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // sbtnClose
            // 
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(614, 359);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 1;
            this.sbtnClose.Text = "キャンセル";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(521, 359);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 0;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.groupControl1.Appearance.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.grpcDrainageWard);
            this.groupControl1.Controls.Add(this.grpcCommonFields);
            this.groupControl1.Controls.Add(this.grpcUnitAreaData);
            this.groupControl1.Controls.Add(this.grpcFrameBase);
            this.groupControl1.Location = new System.Drawing.Point(12, 12);
            this.groupControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.ShowCaption = false;
            this.groupControl1.Size = new System.Drawing.Size(684, 341);
            this.groupControl1.TabIndex = 20;
            // 
            // grpcDrainageWard
            // 
            this.grpcDrainageWard.Controls.Add(this.grdDrainageDistinctionEdit);
            this.grpcDrainageWard.Location = new System.Drawing.Point(8, 114);
            this.grpcDrainageWard.Name = "grpcDrainageWard";
            this.grpcDrainageWard.ShowCaption = false;
            this.grpcDrainageWard.Size = new System.Drawing.Size(313, 215);
            this.grpcDrainageWard.TabIndex = 2;
            // 
            // grdDrainageDistinctionEdit
            // 
            this.grdDrainageDistinctionEdit.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdDrainageDistinctionEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdDrainageDistinctionEdit.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdDrainageDistinctionEdit.ContextMenuStrip = this.ctmSideMenu;
            this.grdDrainageDistinctionEdit.EnableSort = true;
            this.grdDrainageDistinctionEdit.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.grdDrainageDistinctionEdit.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.grdDrainageDistinctionEdit.Location = new System.Drawing.Point(5, 5);
            this.grdDrainageDistinctionEdit.Name = "grdDrainageDistinctionEdit";
            this.grdDrainageDistinctionEdit.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdDrainageDistinctionEdit.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdDrainageDistinctionEdit.Size = new System.Drawing.Size(303, 205);
            this.grdDrainageDistinctionEdit.TabIndex = 0;
            this.grdDrainageDistinctionEdit.TabStop = true;
            this.grdDrainageDistinctionEdit.ToolTipText = "";
            // 
            // ctmSideMenu
            // 
            this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelect,
            this.tsmiEdit_UnAllSelect,
            this.tsmiEdit_Splitor001,
            this.tsmiEdit_Copy,
            this.tsmiEdit_Paste});
            this.ctmSideMenu.Name = "ctmSideMenu";
            this.ctmSideMenu.Size = new System.Drawing.Size(123, 98);
            // 
            // tsmiEdit_AllSelect
            // 
            this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
            this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_AllSelect.Text = "全選択";
            this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
            // 
            // tsmiEdit_UnAllSelect
            // 
            this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
            this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_UnAllSelect.Text = "選択解除";
            this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
            // 
            // tsmiEdit_Splitor001
            // 
            this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
            this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(119, 6);
            // 
            // tsmiEdit_Copy
            // 
            this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
            this.tsmiEdit_Copy.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_Copy.Text = "コピー";
            this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
            // 
            // tsmiEdit_Paste
            // 
            this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
            this.tsmiEdit_Paste.Size = new System.Drawing.Size(122, 22);
            this.tsmiEdit_Paste.Text = "貼り付け";
            this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
            // 
            // grpcCommonFields
            // 
            this.grpcCommonFields.AppearanceCaption.Options.UseTextOptions = true;
            this.grpcCommonFields.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpcCommonFields.Controls.Add(this.lblcTitle1001);
            this.grpcCommonFields.Controls.Add(this.cmbeMultiFilter);
            this.grpcCommonFields.Controls.Add(this.lblcTitle1002);
            this.grpcCommonFields.Controls.Add(this.lblcTitle1007);
            this.grpcCommonFields.Controls.Add(this.txeDwDx);
            this.grpcCommonFields.Controls.Add(this.lblcTitle1004);
            this.grpcCommonFields.Controls.Add(this.txeWaveSpeed);
            this.grpcCommonFields.Controls.Add(this.lblcTitle1005);
            this.grpcCommonFields.Controls.Add(this.txeConvergenceTolerance);
            this.grpcCommonFields.Controls.Add(this.lblcTitle1006);
            this.grpcCommonFields.Controls.Add(this.txePenetrationAbility);
            this.grpcCommonFields.Controls.Add(this.txeManholeLossCoefficient);
            this.grpcCommonFields.Location = new System.Drawing.Point(327, 114);
            this.grpcCommonFields.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpcCommonFields.Name = "grpcCommonFields";
            this.grpcCommonFields.Size = new System.Drawing.Size(344, 215);
            this.grpcCommonFields.TabIndex = 3;
            this.grpcCommonFields.Text = "共通入力項目";
            // 
            // lblcTitle1001
            // 
            this.lblcTitle1001.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1001.Location = new System.Drawing.Point(22, 33);
            this.lblcTitle1001.Name = "lblcTitle1001";
            this.lblcTitle1001.Size = new System.Drawing.Size(91, 13);
            this.lblcTitle1001.TabIndex = 61;
            this.lblcTitle1001.Text = "浸透能(mm/hr)";
            // 
            // cmbeMultiFilter
            // 
            this.cmbeMultiFilter.Location = new System.Drawing.Point(193, 144);
            this.cmbeMultiFilter.Name = "cmbeMultiFilter";
            this.cmbeMultiFilter.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.cmbeMultiFilter.Properties.Appearance.Options.UseFont = true;
            this.cmbeMultiFilter.Properties.AppearanceDisabled.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.cmbeMultiFilter.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cmbeMultiFilter.Properties.AppearanceDropDown.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbeMultiFilter.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cmbeMultiFilter.Properties.AppearanceFocused.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F);
            this.cmbeMultiFilter.Properties.AppearanceFocused.Options.UseFont = true;
            this.cmbeMultiFilter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbeMultiFilter.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.cmbeMultiFilter.Properties.Items.AddRange(new object[] {
            "   0:なし",
            "   1:矩形放流",
            "  10:レベルカット",
            " 100:ベースカット",
            "1000:貯留関数"});
            this.cmbeMultiFilter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cmbeMultiFilter.Size = new System.Drawing.Size(146, 20);
            this.cmbeMultiFilter.TabIndex = 6;
            // 
            // lblcTitle1002
            // 
            this.lblcTitle1002.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1002.Location = new System.Drawing.Point(22, 80);
            this.lblcTitle1002.Name = "lblcTitle1002";
            this.lblcTitle1002.Size = new System.Drawing.Size(84, 13);
            this.lblcTitle1002.TabIndex = 61;
            this.lblcTitle1002.Text = "人孔損失係数";
            // 
            // lblcTitle1007
            // 
            this.lblcTitle1007.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1007.Location = new System.Drawing.Point(178, 125);
            this.lblcTitle1007.Name = "lblcTitle1007";
            this.lblcTitle1007.Size = new System.Drawing.Size(98, 13);
            this.lblcTitle1007.TabIndex = 61;
            this.lblcTitle1007.Text = "マルチフィルタ";
            // 
            // txeDwDx
            // 
            this.txeDwDx.EditValue = "";
            this.txeDwDx.Location = new System.Drawing.Point(193, 98);
            this.txeDwDx.Name = "txeDwDx";
            this.txeDwDx.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeDwDx.Properties.Appearance.Options.UseFont = true;
            this.txeDwDx.Properties.Appearance.Options.UseTextOptions = true;
            this.txeDwDx.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDwDx.Properties.Mask.EditMask = "###0.0####";
            this.txeDwDx.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDwDx.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeDwDx.Size = new System.Drawing.Size(122, 20);
            this.txeDwDx.TabIndex = 5;
            // 
            // lblcTitle1004
            // 
            this.lblcTitle1004.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1004.Location = new System.Drawing.Point(22, 125);
            this.lblcTitle1004.Name = "lblcTitle1004";
            this.lblcTitle1004.Size = new System.Drawing.Size(84, 13);
            this.lblcTitle1004.TabIndex = 61;
            this.lblcTitle1004.Text = "収束収容誤差";
            // 
            // txeWaveSpeed
            // 
            this.txeWaveSpeed.EditValue = "";
            this.txeWaveSpeed.Location = new System.Drawing.Point(193, 52);
            this.txeWaveSpeed.Name = "txeWaveSpeed";
            this.txeWaveSpeed.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeWaveSpeed.Properties.Appearance.Options.UseFont = true;
            this.txeWaveSpeed.Properties.Appearance.Options.UseTextOptions = true;
            this.txeWaveSpeed.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeWaveSpeed.Properties.Mask.EditMask = "###0.0####";
            this.txeWaveSpeed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeWaveSpeed.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeWaveSpeed.Size = new System.Drawing.Size(122, 20);
            this.txeWaveSpeed.TabIndex = 4;
            // 
            // lblcTitle1005
            // 
            this.lblcTitle1005.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1005.Location = new System.Drawing.Point(178, 33);
            this.lblcTitle1005.Name = "lblcTitle1005";
            this.lblcTitle1005.Size = new System.Drawing.Size(63, 13);
            this.lblcTitle1005.TabIndex = 61;
            this.lblcTitle1005.Text = "波速(m/s)";
            // 
            // txeConvergenceTolerance
            // 
            this.txeConvergenceTolerance.EditValue = "";
            this.txeConvergenceTolerance.Location = new System.Drawing.Point(35, 144);
            this.txeConvergenceTolerance.Name = "txeConvergenceTolerance";
            this.txeConvergenceTolerance.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeConvergenceTolerance.Properties.Appearance.Options.UseFont = true;
            this.txeConvergenceTolerance.Properties.Appearance.Options.UseTextOptions = true;
            this.txeConvergenceTolerance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeConvergenceTolerance.Properties.Mask.EditMask = "###0.0####";
            this.txeConvergenceTolerance.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeConvergenceTolerance.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeConvergenceTolerance.Size = new System.Drawing.Size(122, 20);
            this.txeConvergenceTolerance.TabIndex = 3;
            // 
            // lblcTitle1006
            // 
            this.lblcTitle1006.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1006.Location = new System.Drawing.Point(177, 80);
            this.lblcTitle1006.Name = "lblcTitle1006";
            this.lblcTitle1006.Size = new System.Drawing.Size(84, 13);
            this.lblcTitle1006.TabIndex = 61;
            this.lblcTitle1006.Text = "D.WでのDX(m)";
            // 
            // txePenetrationAbility
            // 
            this.txePenetrationAbility.EditValue = "";
            this.txePenetrationAbility.Location = new System.Drawing.Point(34, 50);
            this.txePenetrationAbility.Name = "txePenetrationAbility";
            this.txePenetrationAbility.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txePenetrationAbility.Properties.Appearance.Options.UseFont = true;
            this.txePenetrationAbility.Properties.Appearance.Options.UseTextOptions = true;
            this.txePenetrationAbility.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txePenetrationAbility.Properties.Mask.EditMask = "###0.0####";
            this.txePenetrationAbility.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txePenetrationAbility.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txePenetrationAbility.Size = new System.Drawing.Size(122, 20);
            this.txePenetrationAbility.TabIndex = 0;
            // 
            // txeManholeLossCoefficient
            // 
            this.txeManholeLossCoefficient.EditValue = "";
            this.txeManholeLossCoefficient.Location = new System.Drawing.Point(35, 98);
            this.txeManholeLossCoefficient.Name = "txeManholeLossCoefficient";
            this.txeManholeLossCoefficient.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeManholeLossCoefficient.Properties.Appearance.Options.UseFont = true;
            this.txeManholeLossCoefficient.Properties.Appearance.Options.UseTextOptions = true;
            this.txeManholeLossCoefficient.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeManholeLossCoefficient.Properties.Mask.EditMask = "###0.0####";
            this.txeManholeLossCoefficient.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeManholeLossCoefficient.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeManholeLossCoefficient.Size = new System.Drawing.Size(122, 20);
            this.txeManholeLossCoefficient.TabIndex = 1;
            // 
            // grpcUnitAreaData
            // 
            this.grpcUnitAreaData.AppearanceCaption.Options.UseTextOptions = true;
            this.grpcUnitAreaData.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpcUnitAreaData.Controls.Add(this.lblcTitle0002);
            this.grpcUnitAreaData.Controls.Add(this.txeUnitAreaBaseFlow);
            this.grpcUnitAreaData.Controls.Add(this.txeNoCatchAreaBaseFlow);
            this.grpcUnitAreaData.Controls.Add(this.lblcTitle0001);
            this.grpcUnitAreaData.Location = new System.Drawing.Point(327, 25);
            this.grpcUnitAreaData.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpcUnitAreaData.Name = "grpcUnitAreaData";
            this.grpcUnitAreaData.ShowCaption = false;
            this.grpcUnitAreaData.Size = new System.Drawing.Size(344, 83);
            this.grpcUnitAreaData.TabIndex = 1;
            this.grpcUnitAreaData.Text = "集水面積に応じた基底流量の流入時入力";
            this.grpcUnitAreaData.Visible = false;
            // 
            // lblcTitle0002
            // 
            this.lblcTitle0002.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0002.Location = new System.Drawing.Point(178, 13);
            this.lblcTitle0002.Name = "lblcTitle0002";
            this.lblcTitle0002.Size = new System.Drawing.Size(144, 26);
            this.lblcTitle0002.TabIndex = 61;
            this.lblcTitle0002.Text = "集水面積を持たない場合の\r\n基底流量(m3/s)";
            // 
            // txeUnitAreaBaseFlow
            // 
            this.txeUnitAreaBaseFlow.EditValue = "";
            this.txeUnitAreaBaseFlow.Location = new System.Drawing.Point(35, 45);
            this.txeUnitAreaBaseFlow.Name = "txeUnitAreaBaseFlow";
            this.txeUnitAreaBaseFlow.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeUnitAreaBaseFlow.Properties.Appearance.Options.UseFont = true;
            this.txeUnitAreaBaseFlow.Properties.Appearance.Options.UseTextOptions = true;
            this.txeUnitAreaBaseFlow.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeUnitAreaBaseFlow.Properties.Mask.EditMask = "###0.0####";
            this.txeUnitAreaBaseFlow.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeUnitAreaBaseFlow.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeUnitAreaBaseFlow.Size = new System.Drawing.Size(122, 20);
            this.txeUnitAreaBaseFlow.TabIndex = 0;
            // 
            // txeNoCatchAreaBaseFlow
            // 
            this.txeNoCatchAreaBaseFlow.EditValue = "";
            this.txeNoCatchAreaBaseFlow.Location = new System.Drawing.Point(200, 45);
            this.txeNoCatchAreaBaseFlow.Name = "txeNoCatchAreaBaseFlow";
            this.txeNoCatchAreaBaseFlow.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeNoCatchAreaBaseFlow.Properties.Appearance.Options.UseFont = true;
            this.txeNoCatchAreaBaseFlow.Properties.Appearance.Options.UseTextOptions = true;
            this.txeNoCatchAreaBaseFlow.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeNoCatchAreaBaseFlow.Properties.Mask.EditMask = "###0.0####";
            this.txeNoCatchAreaBaseFlow.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeNoCatchAreaBaseFlow.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeNoCatchAreaBaseFlow.Size = new System.Drawing.Size(122, 20);
            this.txeNoCatchAreaBaseFlow.TabIndex = 1;
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0001.Location = new System.Drawing.Point(15, 13);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(144, 26);
            this.lblcTitle0001.TabIndex = 61;
            this.lblcTitle0001.Text = "単位面積あたりの基底流量\r\n(m3/日/m2)";
            // 
            // grpcFrameBase
            // 
            this.grpcFrameBase.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.grpcFrameBase.Appearance.Options.UseFont = true;
            this.grpcFrameBase.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpcFrameBase.AppearanceCaption.Options.UseFont = true;
            this.grpcFrameBase.AppearanceCaption.Options.UseTextOptions = true;
            this.grpcFrameBase.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpcFrameBase.Controls.Add(this.radgRuleFlowQuantity);
            this.grpcFrameBase.Location = new System.Drawing.Point(8, 5);
            this.grpcFrameBase.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grpcFrameBase.Name = "grpcFrameBase";
            this.grpcFrameBase.Size = new System.Drawing.Size(313, 103);
            this.grpcFrameBase.TabIndex = 0;
            this.grpcFrameBase.Text = "基底流量の設定";
            // 
            // radgRuleFlowQuantity
            // 
            this.radgRuleFlowQuantity.AutoSizeInLayoutControl = true;
            this.radgRuleFlowQuantity.Location = new System.Drawing.Point(6, 24);
            this.radgRuleFlowQuantity.Name = "radgRuleFlowQuantity";
            this.radgRuleFlowQuantity.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.radgRuleFlowQuantity.Properties.Appearance.Options.UseFont = true;
            this.radgRuleFlowQuantity.Properties.Appearance.Options.UseTextOptions = true;
            this.radgRuleFlowQuantity.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.radgRuleFlowQuantity.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.radgRuleFlowQuantity.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "管路上流端から一定量が流入(排水区個別設定)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "集水面積に応じた基底流量の流入(全排水区一定)")});
            this.radgRuleFlowQuantity.Size = new System.Drawing.Size(302, 69);
            this.radgRuleFlowQuantity.TabIndex = 0;
            this.radgRuleFlowQuantity.SelectedIndexChanged += new System.EventHandler(this.radgRuleFlowQuantity_SelectedIndexChanged);
            // 
            // txeDrainageWardCount
            // 
            this.txeDrainageWardCount.Enabled = false;
            this.txeDrainageWardCount.Location = new System.Drawing.Point(20, 374);
            this.txeDrainageWardCount.Name = "txeDrainageWardCount";
            this.txeDrainageWardCount.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txeDrainageWardCount.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeDrainageWardCount.Properties.Appearance.Options.UseBackColor = true;
            this.txeDrainageWardCount.Properties.Appearance.Options.UseFont = true;
            this.txeDrainageWardCount.Properties.Appearance.Options.UseTextOptions = true;
            this.txeDrainageWardCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDrainageWardCount.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txeDrainageWardCount.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.txeDrainageWardCount.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txeDrainageWardCount.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDrainageWardCount.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.txeDrainageWardCount.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDrainageWardCount.Properties.ReadOnly = true;
            this.txeDrainageWardCount.Size = new System.Drawing.Size(48, 20);
            this.txeDrainageWardCount.TabIndex = 21;
            // 
            // lblcTitle2001
            // 
            this.lblcTitle2001.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle2001.Location = new System.Drawing.Point(12, 359);
            this.lblcTitle2001.Name = "lblcTitle2001";
            this.lblcTitle2001.Size = new System.Drawing.Size(56, 13);
            this.lblcTitle2001.TabIndex = 61;
            this.lblcTitle2001.Text = "排水区数";
            // 
            // frmSewerCalcParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 404);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.txeDrainageWardCount);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.lblcTitle2001);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FSewerCalcParam", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FSewerCalcParam;
            this.Name = "frmSewerCalcParam";
            this.Text = "排水区詳細";
            this.Load += new System.EventHandler(this.frmSewerCalcParam_Load);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpcDrainageWard)).EndInit();
            this.grpcDrainageWard.ResumeLayout(false);
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpcCommonFields)).EndInit();
            this.grpcCommonFields.ResumeLayout(false);
            this.grpcCommonFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbeMultiFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDwDx.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaveSpeed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeConvergenceTolerance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txePenetrationAbility.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeManholeLossCoefficient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcUnitAreaData)).EndInit();
            this.grpcUnitAreaData.ResumeLayout(false);
            this.grpcUnitAreaData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeUnitAreaBaseFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeNoCatchAreaBaseFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcFrameBase)).EndInit();
            this.grpcFrameBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radgRuleFlowQuantity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainageWardCount.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl grpcCommonFields;
        private DevExpress.XtraEditors.LabelControl lblcTitle1001;
        private DevExpress.XtraEditors.ComboBoxEdit cmbeMultiFilter;
        private DevExpress.XtraEditors.LabelControl lblcTitle1002;
        private DevExpress.XtraEditors.LabelControl lblcTitle1007;
        private DevExpress.XtraEditors.TextEdit txeDwDx;
        private DevExpress.XtraEditors.LabelControl lblcTitle1004;
        private DevExpress.XtraEditors.TextEdit txeWaveSpeed;
        private DevExpress.XtraEditors.LabelControl lblcTitle1005;
        private DevExpress.XtraEditors.TextEdit txeConvergenceTolerance;
        private DevExpress.XtraEditors.LabelControl lblcTitle1006;
        private DevExpress.XtraEditors.TextEdit txePenetrationAbility;
        private DevExpress.XtraEditors.TextEdit txeManholeLossCoefficient;
        private DevExpress.XtraEditors.GroupControl grpcUnitAreaData;
        private DevExpress.XtraEditors.LabelControl lblcTitle0002;
        private DevExpress.XtraEditors.TextEdit txeUnitAreaBaseFlow;
        private DevExpress.XtraEditors.TextEdit txeNoCatchAreaBaseFlow;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.GroupControl grpcFrameBase;
        private DevExpress.XtraEditors.RadioGroup radgRuleFlowQuantity;
        private DevExpress.XtraEditors.GroupControl grpcDrainageWard;
        private SourceGrid.Grid grdDrainageDistinctionEdit;
        private DevExpress.XtraEditors.TextEdit txeDrainageWardCount;
        private DevExpress.XtraEditors.LabelControl lblcTitle2001;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;
    }
}
