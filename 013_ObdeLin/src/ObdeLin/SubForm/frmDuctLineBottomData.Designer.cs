namespace ObdeLin.SubForm
{
    partial class frmDuctLineBottomData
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
            this.chkeUsedFlg = new DevExpress.XtraEditors.CheckEdit();
            this.grpcDuctLineInfo = new DevExpress.XtraEditors.GroupControl();
            this.txeBottomEndDuctNumber = new DevExpress.XtraEditors.TextEdit();
            this.txeDrainageWardNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle0002 = new DevExpress.XtraEditors.LabelControl();
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.grpcEditFrame = new DevExpress.XtraEditors.GroupControl();
            this.grpcRiverChannel = new DevExpress.XtraEditors.GroupControl();
            this.lblcGuideReverPoint = new DevExpress.XtraEditors.LabelControl();
            this.txeOutflowSectionNo = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle2001 = new DevExpress.XtraEditors.LabelControl();
            this.grpcChronological = new DevExpress.XtraEditors.GroupControl();
            this.lblcTitle9002 = new DevExpress.XtraEditors.LabelControl();
            this.grpcInitFrame = new DevExpress.XtraEditors.GroupControl();
            this.sbtnInitDataCount = new DevExpress.XtraEditors.SimpleButton();
            this.nudDataCount = new System.Windows.Forms.NumericUpDown();
            this.lblcTitle1001 = new DevExpress.XtraEditors.LabelControl();
            this.tmeDataTimeDistance = new DevExpress.XtraEditors.TimeEdit();
            this.lblcTitle1002 = new DevExpress.XtraEditors.LabelControl();
            this.lblcWarring0001 = new DevExpress.XtraEditors.LabelControl();
            this.grdMostBottomLevelEdit = new SourceGrid.Grid();
            this.lblcTitle1003 = new DevExpress.XtraEditors.LabelControl();
            this.rgrpEditClass = new DevExpress.XtraEditors.RadioGroup();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.ctmSideMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkeUsedFlg.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcDuctLineInfo)).BeginInit();
            this.grpcDuctLineInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeBottomEndDuctNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainageWardNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcEditFrame)).BeginInit();
            this.grpcEditFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcRiverChannel)).BeginInit();
            this.grpcRiverChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutflowSectionNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcChronological)).BeginInit();
            this.grpcChronological.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcInitFrame)).BeginInit();
            this.grpcInitFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeDataTimeDistance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpEditClass.Properties)).BeginInit();
            this.SuspendLayout();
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
            this.ctmSideMenu.Size = new System.Drawing.Size(119, 98);
            // 
            // tsmiEdit_AllSelect
            // 
            this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
            this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(118, 22);
            this.tsmiEdit_AllSelect.Text = "全選択";
            this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
            // 
            // tsmiEdit_UnAllSelect
            // 
            this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
            this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(118, 22);
            this.tsmiEdit_UnAllSelect.Text = "選択解除";
            this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
            // 
            // tsmiEdit_Splitor001
            // 
            this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
            this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(115, 6);
            // 
            // tsmiEdit_Copy
            // 
            this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
            this.tsmiEdit_Copy.Size = new System.Drawing.Size(118, 22);
            this.tsmiEdit_Copy.Text = "コピー";
            this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
            // 
            // tsmiEdit_Paste
            // 
            this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
            this.tsmiEdit_Paste.Size = new System.Drawing.Size(118, 22);
            this.tsmiEdit_Paste.Text = "貼り付け";
            this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
            // 
            // chkeUsedFlg
            // 
            this.chkeUsedFlg.Location = new System.Drawing.Point(12, 12);
            this.chkeUsedFlg.Name = "chkeUsedFlg";
            this.chkeUsedFlg.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.chkeUsedFlg.Properties.Appearance.ForeColor = System.Drawing.SystemColors.WindowText;
            this.chkeUsedFlg.Properties.Appearance.Options.UseFont = true;
            this.chkeUsedFlg.Properties.Appearance.Options.UseForeColor = true;
            this.chkeUsedFlg.Properties.Caption = "管路下端として登録する";
            this.chkeUsedFlg.Size = new System.Drawing.Size(204, 21);
            this.chkeUsedFlg.TabIndex = 0;
            // 
            // grpcDuctLineInfo
            // 
            this.grpcDuctLineInfo.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpcDuctLineInfo.Appearance.Options.UseFont = true;
            this.grpcDuctLineInfo.AppearanceCaption.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.grpcDuctLineInfo.AppearanceCaption.Options.UseFont = true;
            this.grpcDuctLineInfo.AppearanceCaption.Options.UseTextOptions = true;
            this.grpcDuctLineInfo.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpcDuctLineInfo.Controls.Add(this.txeBottomEndDuctNumber);
            this.grpcDuctLineInfo.Controls.Add(this.txeDrainageWardNumber);
            this.grpcDuctLineInfo.Controls.Add(this.lblcTitle0002);
            this.grpcDuctLineInfo.Controls.Add(this.lblcTitle0001);
            this.grpcDuctLineInfo.Location = new System.Drawing.Point(12, 39);
            this.grpcDuctLineInfo.Name = "grpcDuctLineInfo";
            this.grpcDuctLineInfo.Size = new System.Drawing.Size(202, 80);
            this.grpcDuctLineInfo.TabIndex = 1;
            this.grpcDuctLineInfo.Text = "管路情報";
            // 
            // txeBottomEndDuctNumber
            // 
            this.txeBottomEndDuctNumber.EditValue = "100";
            this.txeBottomEndDuctNumber.Location = new System.Drawing.Point(130, 50);
            this.txeBottomEndDuctNumber.Name = "txeBottomEndDuctNumber";
            this.txeBottomEndDuctNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(222)))), ((int)(((byte)(203)))));
            this.txeBottomEndDuctNumber.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txeBottomEndDuctNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txeBottomEndDuctNumber.Properties.Appearance.Options.UseFont = true;
            this.txeBottomEndDuctNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txeBottomEndDuctNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeBottomEndDuctNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txeBottomEndDuctNumber.Properties.ReadOnly = true;
            this.txeBottomEndDuctNumber.Size = new System.Drawing.Size(60, 19);
            this.txeBottomEndDuctNumber.TabIndex = 1;
            this.txeBottomEndDuctNumber.Enter += new System.EventHandler(this.txeBottomEndDuctNumber_Enter);
            // 
            // txeDrainageWardNumber
            // 
            this.txeDrainageWardNumber.EditValue = "100";
            this.txeDrainageWardNumber.Location = new System.Drawing.Point(39, 50);
            this.txeDrainageWardNumber.Name = "txeDrainageWardNumber";
            this.txeDrainageWardNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(222)))), ((int)(((byte)(203)))));
            this.txeDrainageWardNumber.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txeDrainageWardNumber.Properties.Appearance.Options.UseBackColor = true;
            this.txeDrainageWardNumber.Properties.Appearance.Options.UseFont = true;
            this.txeDrainageWardNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.txeDrainageWardNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeDrainageWardNumber.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txeDrainageWardNumber.Properties.ReadOnly = true;
            this.txeDrainageWardNumber.Size = new System.Drawing.Size(39, 19);
            this.txeDrainageWardNumber.TabIndex = 0;
            this.txeDrainageWardNumber.Enter += new System.EventHandler(this.txeDrainageWardNumber_Enter);
            // 
            // lblcTitle0002
            // 
            this.lblcTitle0002.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblcTitle0002.Appearance.Options.UseFont = true;
            this.lblcTitle0002.Location = new System.Drawing.Point(106, 32);
            this.lblcTitle0002.Name = "lblcTitle0002";
            this.lblcTitle0002.Size = new System.Drawing.Size(84, 12);
            this.lblcTitle0002.TabIndex = 0;
            this.lblcTitle0002.Text = "最下端管路番号";
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblcTitle0001.Appearance.Options.UseFont = true;
            this.lblcTitle0001.Location = new System.Drawing.Point(15, 32);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(60, 12);
            this.lblcTitle0001.TabIndex = 0;
            this.lblcTitle0001.Text = "排水区番号";
            // 
            // grpcEditFrame
            // 
            this.grpcEditFrame.Controls.Add(this.grpcRiverChannel);
            this.grpcEditFrame.Controls.Add(this.grpcChronological);
            this.grpcEditFrame.Controls.Add(this.rgrpEditClass);
            this.grpcEditFrame.Location = new System.Drawing.Point(12, 126);
            this.grpcEditFrame.Name = "grpcEditFrame";
            this.grpcEditFrame.ShowCaption = false;
            this.grpcEditFrame.Size = new System.Drawing.Size(450, 254);
            this.grpcEditFrame.TabIndex = 2;
            // 
            // grpcRiverChannel
            // 
            this.grpcRiverChannel.Controls.Add(this.lblcGuideReverPoint);
            this.grpcRiverChannel.Controls.Add(this.txeOutflowSectionNo);
            this.grpcRiverChannel.Controls.Add(this.lblcTitle2001);
            this.grpcRiverChannel.Location = new System.Drawing.Point(8, 47);
            this.grpcRiverChannel.Name = "grpcRiverChannel";
            this.grpcRiverChannel.ShowCaption = false;
            this.grpcRiverChannel.Size = new System.Drawing.Size(420, 63);
            this.grpcRiverChannel.TabIndex = 3;
            this.grpcRiverChannel.Visible = false;
            // 
            // lblcGuideReverPoint
            // 
            this.lblcGuideReverPoint.Appearance.BackColor = System.Drawing.Color.Gold;
            this.lblcGuideReverPoint.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcGuideReverPoint.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.lblcGuideReverPoint.Appearance.Options.UseBackColor = true;
            this.lblcGuideReverPoint.Appearance.Options.UseFont = true;
            this.lblcGuideReverPoint.Appearance.Options.UseForeColor = true;
            this.lblcGuideReverPoint.Appearance.Options.UseTextOptions = true;
            this.lblcGuideReverPoint.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblcGuideReverPoint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblcGuideReverPoint.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.lblcGuideReverPoint.Location = new System.Drawing.Point(73, 24);
            this.lblcGuideReverPoint.Name = "lblcGuideReverPoint";
            this.lblcGuideReverPoint.Size = new System.Drawing.Size(305, 25);
            this.lblcGuideReverPoint.TabIndex = 18;
            this.lblcGuideReverPoint.Text = "指定するには、地図上の河道ポイントをクリックして下さい。";
            this.lblcGuideReverPoint.Visible = false;
            // 
            // txeOutflowSectionNo
            // 
            this.txeOutflowSectionNo.Location = new System.Drawing.Point(13, 26);
            this.txeOutflowSectionNo.Name = "txeOutflowSectionNo";
            this.txeOutflowSectionNo.Properties.Appearance.Options.UseTextOptions = true;
            this.txeOutflowSectionNo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeOutflowSectionNo.Properties.ReadOnly = true;
            this.txeOutflowSectionNo.Size = new System.Drawing.Size(54, 21);
            this.txeOutflowSectionNo.TabIndex = 0;
            this.txeOutflowSectionNo.EditValueChanged += new System.EventHandler(this.txeRiverSplitNumber_EditValueChanged);
            this.txeOutflowSectionNo.Enter += new System.EventHandler(this.txeRiverSplitNumber_Enter);
            this.txeOutflowSectionNo.Leave += new System.EventHandler(this.txeRiverSplitNumber_Leave);
            // 
            // lblcTitle2001
            // 
            this.lblcTitle2001.Location = new System.Drawing.Point(6, 7);
            this.lblcTitle2001.Name = "lblcTitle2001";
            this.lblcTitle2001.Size = new System.Drawing.Size(72, 14);
            this.lblcTitle2001.TabIndex = 18;
            this.lblcTitle2001.Text = "河道断面番号";
            // 
            // grpcChronological
            // 
            this.grpcChronological.Controls.Add(this.lblcTitle9002);
            this.grpcChronological.Controls.Add(this.grpcInitFrame);
            this.grpcChronological.Controls.Add(this.grdMostBottomLevelEdit);
            this.grpcChronological.Controls.Add(this.lblcTitle1003);
            this.grpcChronological.Location = new System.Drawing.Point(15, 47);
            this.grpcChronological.Name = "grpcChronological";
            this.grpcChronological.ShowCaption = false;
            this.grpcChronological.Size = new System.Drawing.Size(426, 198);
            this.grpcChronological.TabIndex = 1;
            // 
            // lblcTitle9002
            // 
            this.lblcTitle9002.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcTitle9002.Appearance.Options.UseFont = true;
            this.lblcTitle9002.Location = new System.Drawing.Point(228, 87);
            this.lblcTitle9002.Name = "lblcTitle9002";
            this.lblcTitle9002.Size = new System.Drawing.Size(20, 19);
            this.lblcTitle9002.TabIndex = 19;
            this.lblcTitle9002.Text = "→";
            // 
            // grpcInitFrame
            // 
            this.grpcInitFrame.Controls.Add(this.sbtnInitDataCount);
            this.grpcInitFrame.Controls.Add(this.nudDataCount);
            this.grpcInitFrame.Controls.Add(this.lblcTitle1001);
            this.grpcInitFrame.Controls.Add(this.tmeDataTimeDistance);
            this.grpcInitFrame.Controls.Add(this.lblcTitle1002);
            this.grpcInitFrame.Controls.Add(this.lblcWarring0001);
            this.grpcInitFrame.Location = new System.Drawing.Point(9, 26);
            this.grpcInitFrame.Name = "grpcInitFrame";
            this.grpcInitFrame.ShowCaption = false;
            this.grpcInitFrame.Size = new System.Drawing.Size(213, 155);
            this.grpcInitFrame.TabIndex = 18;
            this.grpcInitFrame.Text = "初期化";
            // 
            // sbtnInitDataCount
            // 
            this.sbtnInitDataCount.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnInitDataCount.Appearance.Options.UseFont = true;
            this.sbtnInitDataCount.Location = new System.Drawing.Point(125, 61);
            this.sbtnInitDataCount.Name = "sbtnInitDataCount";
            this.sbtnInitDataCount.Size = new System.Drawing.Size(75, 23);
            this.sbtnInitDataCount.TabIndex = 2;
            this.sbtnInitDataCount.Text = "初期化";
            this.sbtnInitDataCount.Click += new System.EventHandler(this.sbtnInitDataCount_Click);
            // 
            // nudDataCount
            // 
            this.nudDataCount.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nudDataCount.Location = new System.Drawing.Point(125, 31);
            this.nudDataCount.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.nudDataCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDataCount.Name = "nudDataCount";
            this.nudDataCount.Size = new System.Drawing.Size(53, 20);
            this.nudDataCount.TabIndex = 1;
            this.nudDataCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDataCount.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            // 
            // lblcTitle1001
            // 
            this.lblcTitle1001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblcTitle1001.Appearance.Options.UseFont = true;
            this.lblcTitle1001.Location = new System.Drawing.Point(116, 13);
            this.lblcTitle1001.Name = "lblcTitle1001";
            this.lblcTitle1001.Size = new System.Drawing.Size(40, 12);
            this.lblcTitle1001.TabIndex = 17;
            this.lblcTitle1001.Text = "データ数";
            // 
            // tmeDataTimeDistance
            // 
            this.tmeDataTimeDistance.EditValue = new System.DateTime(((long)(0)));
            this.tmeDataTimeDistance.Location = new System.Drawing.Point(15, 32);
            this.tmeDataTimeDistance.Name = "tmeDataTimeDistance";
            this.tmeDataTimeDistance.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tmeDataTimeDistance.Properties.Appearance.Options.UseFont = true;
            this.tmeDataTimeDistance.Properties.Appearance.Options.UseTextOptions = true;
            this.tmeDataTimeDistance.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.tmeDataTimeDistance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tmeDataTimeDistance.Size = new System.Drawing.Size(89, 20);
            this.tmeDataTimeDistance.TabIndex = 0;
            // 
            // lblcTitle1002
            // 
            this.lblcTitle1002.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1002.Appearance.Options.UseFont = true;
            this.lblcTitle1002.Location = new System.Drawing.Point(15, 14);
            this.lblcTitle1002.Name = "lblcTitle1002";
            this.lblcTitle1002.Size = new System.Drawing.Size(76, 12);
            this.lblcTitle1002.TabIndex = 17;
            this.lblcTitle1002.Text = "データ時間間隔";
            // 
            // lblcWarring0001
            // 
            this.lblcWarring0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblcWarring0001.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblcWarring0001.Appearance.Options.UseFont = true;
            this.lblcWarring0001.Appearance.Options.UseForeColor = true;
            this.lblcWarring0001.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblcWarring0001.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.lblcWarring0001.Location = new System.Drawing.Point(15, 108);
            this.lblcWarring0001.Name = "lblcWarring0001";
            this.lblcWarring0001.Size = new System.Drawing.Size(185, 42);
            this.lblcWarring0001.TabIndex = 17;
            this.lblcWarring0001.Text = "データ時間間隔,データ数は\r\n全管路下端で共通となります。";
            // 
            // grdMostBottomLevelEdit
            // 
            this.grdMostBottomLevelEdit.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.grdMostBottomLevelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdMostBottomLevelEdit.ClipboardMode = SourceGrid.ClipboardMode.All;
            this.grdMostBottomLevelEdit.ContextMenuStrip = this.ctmSideMenu;
            this.grdMostBottomLevelEdit.EnableSort = true;
            this.grdMostBottomLevelEdit.Location = new System.Drawing.Point(254, 26);
            this.grdMostBottomLevelEdit.Name = "grdMostBottomLevelEdit";
            this.grdMostBottomLevelEdit.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdMostBottomLevelEdit.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.grdMostBottomLevelEdit.Size = new System.Drawing.Size(163, 167);
            this.grdMostBottomLevelEdit.TabIndex = 3;
            this.grdMostBottomLevelEdit.TabStop = true;
            this.grdMostBottomLevelEdit.ToolTipText = "";
            // 
            // lblcTitle1003
            // 
            this.lblcTitle1003.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle1003.Appearance.Options.UseFont = true;
            this.lblcTitle1003.Location = new System.Drawing.Point(254, 8);
            this.lblcTitle1003.Name = "lblcTitle1003";
            this.lblcTitle1003.Size = new System.Drawing.Size(72, 12);
            this.lblcTitle1003.TabIndex = 17;
            this.lblcTitle1003.Text = "最下流端水位";
            // 
            // rgrpEditClass
            // 
            this.rgrpEditClass.Location = new System.Drawing.Point(5, 10);
            this.rgrpEditClass.Name = "rgrpEditClass";
            this.rgrpEditClass.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.rgrpEditClass.Properties.Appearance.Options.UseFont = true;
            this.rgrpEditClass.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "時系列水位"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "河道水位")});
            this.rgrpEditClass.Size = new System.Drawing.Size(214, 31);
            this.rgrpEditClass.TabIndex = 0;
            this.rgrpEditClass.SelectedIndexChanged += new System.EventHandler(this.rgrpEditClass_SelectedIndexChanged);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Location = new System.Drawing.Point(380, 386);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 5;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Location = new System.Drawing.Point(292, 386);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 4;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmDuctLineBottomData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 434);
            this.Controls.Add(this.chkeUsedFlg);
            this.Controls.Add(this.grpcDuctLineInfo);
            this.Controls.Add(this.grpcEditFrame);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FDuctLineBottomDataPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FDuctLineBottomDataPos;
            this.MaximumSize = new System.Drawing.Size(478, 462);
            this.MinimumSize = new System.Drawing.Size(478, 462);
            this.Name = "frmDuctLineBottomData";
            this.Text = "管路下端データ";
            this.Load += new System.EventHandler(this.frmDuctLineBottomData_Load);
            this.VisibleChanged += new System.EventHandler(this.frmDuctLineBottomData_VisibleChanged);
            this.ctmSideMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkeUsedFlg.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcDuctLineInfo)).EndInit();
            this.grpcDuctLineInfo.ResumeLayout(false);
            this.grpcDuctLineInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeBottomEndDuctNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDrainageWardNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcEditFrame)).EndInit();
            this.grpcEditFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpcRiverChannel)).EndInit();
            this.grpcRiverChannel.ResumeLayout(false);
            this.grpcRiverChannel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeOutflowSectionNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpcChronological)).EndInit();
            this.grpcChronological.ResumeLayout(false);
            this.grpcChronological.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpcInitFrame)).EndInit();
            this.grpcInitFrame.ResumeLayout(false);
            this.grpcInitFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tmeDataTimeDistance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpEditClass.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.RadioGroup rgrpEditClass;
        private DevExpress.XtraEditors.GroupControl grpcDuctLineInfo;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.LabelControl lblcTitle0002;
        private DevExpress.XtraEditors.TextEdit txeBottomEndDuctNumber;
        private DevExpress.XtraEditors.TextEdit txeDrainageWardNumber;
        private DevExpress.XtraEditors.LabelControl lblcTitle1001;
        private DevExpress.XtraEditors.GroupControl grpcEditFrame;
        private DevExpress.XtraEditors.GroupControl grpcChronological;
        private DevExpress.XtraEditors.LabelControl lblcTitle1002;
        private DevExpress.XtraEditors.TimeEdit tmeDataTimeDistance;
        private DevExpress.XtraEditors.GroupControl grpcRiverChannel;
        private DevExpress.XtraEditors.TextEdit txeOutflowSectionNo;
        private DevExpress.XtraEditors.LabelControl lblcTitle2001;
        private DevExpress.XtraEditors.CheckEdit chkeUsedFlg;
        private DevExpress.XtraEditors.SimpleButton sbtnInitDataCount;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
        private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;
        private SourceGrid.Grid grdMostBottomLevelEdit;
        private DevExpress.XtraEditors.LabelControl lblcTitle1003;
        private System.Windows.Forms.NumericUpDown nudDataCount;
        private DevExpress.XtraEditors.GroupControl grpcInitFrame;
        private DevExpress.XtraEditors.LabelControl lblcWarring0001;
        private DevExpress.XtraEditors.LabelControl lblcTitle9002;
        private DevExpress.XtraEditors.LabelControl lblcGuideReverPoint;
    }
}
