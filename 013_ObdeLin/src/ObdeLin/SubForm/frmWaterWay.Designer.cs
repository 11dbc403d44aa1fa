namespace ObdeLin.SubForm
{
    partial class frmWaterWay
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.lstWaterWay = new DevExpress.XtraEditors.ListBoxControl();
            this.lblTitle0002 = new DevExpress.XtraEditors.LabelControl();
            this.ObnodorMainFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txeObnodorMeshNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txeObnodorPosition = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txeWaterWayWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txeWaterWayLength = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.txeIEdgeHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txeJEdgeHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.txeDikeUpOrLeftHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.txeDikeRightOrDownHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.txeRoughDegree = new DevExpress.XtraEditors.TextEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.txeInitialDepth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.rgrpDownStreamEdge = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.rgrpIEdgeDivision = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.rgrpJEdgeDivision = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.lstDownConnect = new DevExpress.XtraEditors.ListBoxControl();
            this.sbtnPumpBase = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnSluiceBase = new DevExpress.XtraEditors.SimpleButton();
            this.IxravioMainFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.OnMeshNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.OnMeshHeight = new DevExpress.XtraEditors.TextEdit();
            this.IxravioWtrWayTabs = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageY = new DevExpress.XtraTab.XtraTabPage();
            this.TabPageX = new DevExpress.XtraTab.XtraTabPage();
            this.IxravioFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioWtrWayWidth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioWtrWayHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioBottomEndConnect = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioLowerFlow = new DevExpress.XtraEditors.RadioGroup();
            this.CommonFrame = new DevExpress.XtraEditors.GroupControl();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioInitWaterDepth = new DevExpress.XtraEditors.TextEdit();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.cmbIxravioGrating = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioGratingValue = new DevExpress.XtraEditors.TextEdit();
            this.IxravioIsFlow = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioFlowCatchArea = new DevExpress.XtraEditors.TextEdit();
            this.sbtnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.lblCopiedWaterWay = new DevExpress.XtraEditors.LabelControl();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.lstWaterWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorMainFrame)).BeginInit();
            this.ObnodorMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeObnodorMeshNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeObnodorPosition.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterWayWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterWayLength.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeIEdgeHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeJEdgeHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDikeUpOrLeftHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDikeRightOrDownHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRoughDegree.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeInitialDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpDownStreamEdge.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpIEdgeDivision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpJEdgeDivision.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDownConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioMainFrame)).BeginInit();
            this.IxravioMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayTabs)).BeginInit();
            this.IxravioWtrWayTabs.SuspendLayout();
            this.TabPageY.SuspendLayout();
            this.TabPageX.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).BeginInit();
            this.IxravioFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioBottomEndConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommonFrame)).BeginInit();
            this.CommonFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioInitWaterDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIxravioGrating.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioGratingValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioIsFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFlowCatchArea.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle0001
            // 
            this.lblTitle0001.Location = new System.Drawing.Point(12, 12);
            this.lblTitle0001.Name = "lblTitle0001";
            this.lblTitle0001.TabIndex = 0;
            this.lblTitle0001.Text = "水路一覧";
            // 
            // lstWaterWay
            // 
            this.lstWaterWay.Location = new System.Drawing.Point(12, 30);
            this.lstWaterWay.Name = "lstWaterWay";
            this.lstWaterWay.Size = new System.Drawing.Size(150, 300);
            this.lstWaterWay.TabIndex = 1;
            this.lstWaterWay.SelectedIndexChanged += new System.EventHandler(this.lstWaterWay_SelectedIndexChanged);
            // 
            // lblTitle0002
            // 
            this.lblTitle0002.Location = new System.Drawing.Point(170, 12);
            this.lblTitle0002.Name = "lblTitle0002";
            this.lblTitle0002.TabIndex = 2;
            this.lblTitle0002.Text = "水路諸元";
            // 
            // ObnodorMainFrame
            // 
            this.ObnodorMainFrame.Controls.Add(this.labelControl1);
            this.ObnodorMainFrame.Controls.Add(this.txeObnodorMeshNumber);
            this.ObnodorMainFrame.Controls.Add(this.labelControl2);
            this.ObnodorMainFrame.Controls.Add(this.txeObnodorPosition);
            this.ObnodorMainFrame.Controls.Add(this.labelControl3);
            this.ObnodorMainFrame.Controls.Add(this.txeWaterWayWidth);
            this.ObnodorMainFrame.Controls.Add(this.labelControl4);
            this.ObnodorMainFrame.Controls.Add(this.txeWaterWayLength);
            this.ObnodorMainFrame.Controls.Add(this.labelControl5);
            this.ObnodorMainFrame.Controls.Add(this.txeIEdgeHeight);
            this.ObnodorMainFrame.Controls.Add(this.labelControl6);
            this.ObnodorMainFrame.Controls.Add(this.txeJEdgeHeight);
            this.ObnodorMainFrame.Controls.Add(this.labelControl7);
            this.ObnodorMainFrame.Controls.Add(this.txeDikeUpOrLeftHeight);
            this.ObnodorMainFrame.Controls.Add(this.labelControl8);
            this.ObnodorMainFrame.Controls.Add(this.txeDikeRightOrDownHeight);
            this.ObnodorMainFrame.Controls.Add(this.labelControl9);
            this.ObnodorMainFrame.Controls.Add(this.txeRoughDegree);
            this.ObnodorMainFrame.Controls.Add(this.labelControl10);
            this.ObnodorMainFrame.Controls.Add(this.txeInitialDepth);
            this.ObnodorMainFrame.Controls.Add(this.labelControl11);
            this.ObnodorMainFrame.Controls.Add(this.rgrpDownStreamEdge);
            this.ObnodorMainFrame.Controls.Add(this.labelControl13);
            this.ObnodorMainFrame.Controls.Add(this.rgrpIEdgeDivision);
            this.ObnodorMainFrame.Controls.Add(this.labelControl14);
            this.ObnodorMainFrame.Controls.Add(this.rgrpJEdgeDivision);
            this.ObnodorMainFrame.Controls.Add(this.labelControl15);
            this.ObnodorMainFrame.Controls.Add(this.lstDownConnect);
            this.ObnodorMainFrame.Controls.Add(this.sbtnPumpBase);
            this.ObnodorMainFrame.Controls.Add(this.sbtnSluiceBase);
            this.ObnodorMainFrame.Location = new System.Drawing.Point(170, 30);
            this.ObnodorMainFrame.Name = "ObnodorMainFrame";
            this.ObnodorMainFrame.Size = new System.Drawing.Size(350, 300);
            this.ObnodorMainFrame.TabIndex = 3;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(8, 11);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "メッシュ番号";
            // 
            // txeObnodorMeshNumber
            // 
            this.txeObnodorMeshNumber.Location = new System.Drawing.Point(110, 8);
            this.txeObnodorMeshNumber.Name = "txeObnodorMeshNumber";
            this.txeObnodorMeshNumber.Size = new System.Drawing.Size(62, 20);
            this.txeObnodorMeshNumber.TabIndex = 5;
            this.txeObnodorMeshNumber.Properties.ReadOnly = true;
            this.txeObnodorMeshNumber.TabStop = false;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(180, 11);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "位置";
            // 
            // txeObnodorPosition
            // 
            this.txeObnodorPosition.Location = new System.Drawing.Point(282, 8);
            this.txeObnodorPosition.Name = "txeObnodorPosition";
            this.txeObnodorPosition.Size = new System.Drawing.Size(62, 20);
            this.txeObnodorPosition.TabIndex = 7;
            this.txeObnodorPosition.Properties.ReadOnly = true;
            this.txeObnodorPosition.TabStop = false;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(8, 37);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.TabIndex = 8;
            this.labelControl3.Text = "水路幅(m)";
            // 
            // txeWaterWayWidth
            // 
            this.txeWaterWayWidth.Location = new System.Drawing.Point(110, 34);
            this.txeWaterWayWidth.Name = "txeWaterWayWidth";
            this.txeWaterWayWidth.Size = new System.Drawing.Size(62, 20);
            this.txeWaterWayWidth.TabIndex = 9;
            this.txeWaterWayWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeWaterWayWidth.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(180, 37);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.TabIndex = 10;
            this.labelControl4.Text = "水路延長(m)";
            // 
            // txeWaterWayLength
            // 
            this.txeWaterWayLength.Location = new System.Drawing.Point(282, 34);
            this.txeWaterWayLength.Name = "txeWaterWayLength";
            this.txeWaterWayLength.Size = new System.Drawing.Size(62, 20);
            this.txeWaterWayLength.TabIndex = 11;
            this.txeWaterWayLength.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeWaterWayLength.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(8, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.TabIndex = 12;
            this.labelControl5.Text = "I端底高(標高m)";
            // 
            // txeIEdgeHeight
            // 
            this.txeIEdgeHeight.Location = new System.Drawing.Point(110, 60);
            this.txeIEdgeHeight.Name = "txeIEdgeHeight";
            this.txeIEdgeHeight.Size = new System.Drawing.Size(62, 20);
            this.txeIEdgeHeight.TabIndex = 13;
            this.txeIEdgeHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeIEdgeHeight.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(180, 63);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.TabIndex = 14;
            this.labelControl6.Text = "J端底高(標高m)";
            // 
            // txeJEdgeHeight
            // 
            this.txeJEdgeHeight.Location = new System.Drawing.Point(282, 60);
            this.txeJEdgeHeight.Name = "txeJEdgeHeight";
            this.txeJEdgeHeight.Size = new System.Drawing.Size(62, 20);
            this.txeJEdgeHeight.TabIndex = 15;
            this.txeJEdgeHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeJEdgeHeight.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(8, 89);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.TabIndex = 16;
            this.labelControl7.Text = "左(上)堤防高(m)";
            // 
            // txeDikeUpOrLeftHeight
            // 
            this.txeDikeUpOrLeftHeight.Location = new System.Drawing.Point(110, 86);
            this.txeDikeUpOrLeftHeight.Name = "txeDikeUpOrLeftHeight";
            this.txeDikeUpOrLeftHeight.Size = new System.Drawing.Size(62, 20);
            this.txeDikeUpOrLeftHeight.TabIndex = 17;
            this.txeDikeUpOrLeftHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDikeUpOrLeftHeight.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(180, 89);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.TabIndex = 18;
            this.labelControl8.Text = "右(下)堤防高(m)";
            // 
            // txeDikeRightOrDownHeight
            // 
            this.txeDikeRightOrDownHeight.Location = new System.Drawing.Point(282, 86);
            this.txeDikeRightOrDownHeight.Name = "txeDikeRightOrDownHeight";
            this.txeDikeRightOrDownHeight.Size = new System.Drawing.Size(62, 20);
            this.txeDikeRightOrDownHeight.TabIndex = 19;
            this.txeDikeRightOrDownHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeDikeRightOrDownHeight.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(8, 115);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "粗度係数";
            // 
            // txeRoughDegree
            // 
            this.txeRoughDegree.Location = new System.Drawing.Point(110, 112);
            this.txeRoughDegree.Name = "txeRoughDegree";
            this.txeRoughDegree.Size = new System.Drawing.Size(62, 20);
            this.txeRoughDegree.TabIndex = 21;
            this.txeRoughDegree.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeRoughDegree.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(180, 115);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.TabIndex = 22;
            this.labelControl10.Text = "初期水深(m)";
            // 
            // txeInitialDepth
            // 
            this.txeInitialDepth.Location = new System.Drawing.Point(282, 112);
            this.txeInitialDepth.Name = "txeInitialDepth";
            this.txeInitialDepth.Size = new System.Drawing.Size(62, 20);
            this.txeInitialDepth.TabIndex = 23;
            this.txeInitialDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeInitialDepth.EditValueChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(8, 145);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.TabIndex = 24;
            this.labelControl11.Text = "下流端";
            // 
            // rgrpDownStreamEdge
            // 
            this.rgrpDownStreamEdge.Location = new System.Drawing.Point(110, 140);
            this.rgrpDownStreamEdge.Name = "rgrpDownStreamEdge";
            this.rgrpDownStreamEdge.Size = new System.Drawing.Size(120, 24);
            this.rgrpDownStreamEdge.TabIndex = 25;
            this.rgrpDownStreamEdge.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "I端"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "J端")});
            this.rgrpDownStreamEdge.SelectedIndexChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(8, 175);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.TabIndex = 26;
            this.labelControl13.Text = "I端区分";
            // 
            // rgrpIEdgeDivision
            // 
            this.rgrpIEdgeDivision.Location = new System.Drawing.Point(110, 170);
            this.rgrpIEdgeDivision.Name = "rgrpIEdgeDivision";
            this.rgrpIEdgeDivision.Size = new System.Drawing.Size(150, 24);
            this.rgrpIEdgeDivision.TabIndex = 27;
            this.rgrpIEdgeDivision.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "接続端"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "境界端")});
            this.rgrpIEdgeDivision.SelectedIndexChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 205);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.TabIndex = 28;
            this.labelControl14.Text = "J端区分";
            // 
            // rgrpJEdgeDivision
            // 
            this.rgrpJEdgeDivision.Location = new System.Drawing.Point(110, 200);
            this.rgrpJEdgeDivision.Name = "rgrpJEdgeDivision";
            this.rgrpJEdgeDivision.Size = new System.Drawing.Size(150, 24);
            this.rgrpJEdgeDivision.TabIndex = 29;
            this.rgrpJEdgeDivision.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "接続端"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "境界端")});
            this.rgrpJEdgeDivision.SelectedIndexChanged += new System.EventHandler(this.ObnodorField_EditValueChanged);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(8, 233);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.TabIndex = 30;
            this.labelControl15.Text = "下流接続";
            // 
            // lstDownConnect
            // 
            this.lstDownConnect.Location = new System.Drawing.Point(110, 232);
            this.lstDownConnect.Name = "lstDownConnect";
            this.lstDownConnect.Size = new System.Drawing.Size(120, 60);
            this.lstDownConnect.TabIndex = 31;
            // 
            // sbtnPumpBase
            // 
            this.sbtnPumpBase.Location = new System.Drawing.Point(240, 232);
            this.sbtnPumpBase.Name = "sbtnPumpBase";
            this.sbtnPumpBase.Size = new System.Drawing.Size(104, 28);
            this.sbtnPumpBase.TabIndex = 32;
            this.sbtnPumpBase.Text = "ポンプ施設...";
            this.sbtnPumpBase.Click += new System.EventHandler(this.sbtnPumpBase_Click);
            // 
            // sbtnSluiceBase
            // 
            this.sbtnSluiceBase.Location = new System.Drawing.Point(240, 264);
            this.sbtnSluiceBase.Name = "sbtnSluiceBase";
            this.sbtnSluiceBase.Size = new System.Drawing.Size(104, 28);
            this.sbtnSluiceBase.TabIndex = 33;
            this.sbtnSluiceBase.Text = "樋門施設...";
            this.sbtnSluiceBase.Click += new System.EventHandler(this.sbtnSluiceBase_Click);
            // 
            // IxravioMainFrame
            // 
            this.IxravioMainFrame.Controls.Add(this.labelControl12);
            this.IxravioMainFrame.Controls.Add(this.OnMeshNumber);
            this.IxravioMainFrame.Controls.Add(this.labelControl19);
            this.IxravioMainFrame.Controls.Add(this.OnMeshHeight);
            this.IxravioMainFrame.Controls.Add(this.IxravioWtrWayTabs);
            this.IxravioMainFrame.Controls.Add(this.CommonFrame);
            this.IxravioMainFrame.Location = new System.Drawing.Point(5, 560);
            this.IxravioMainFrame.Name = "IxravioMainFrame";
            this.IxravioMainFrame.Size = new System.Drawing.Size(520, 455);
            this.IxravioMainFrame.TabIndex = 34;
            this.IxravioMainFrame.Enabled = false;
            this.IxravioMainFrame.Visible = false;
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(9, 7);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.TabIndex = 35;
            this.labelControl12.Text = "メッシュ番号";
            // 
            // OnMeshNumber
            // 
            this.OnMeshNumber.Location = new System.Drawing.Point(84, 5);
            this.OnMeshNumber.Name = "OnMeshNumber";
            this.OnMeshNumber.Size = new System.Drawing.Size(60, 20);
            this.OnMeshNumber.TabIndex = 36;
            this.OnMeshNumber.Properties.ReadOnly = true;
            this.OnMeshNumber.TabStop = false;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(155, 7);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.TabIndex = 37;
            this.labelControl19.Text = "メッシュ地盤高";
            // 
            // OnMeshHeight
            // 
            this.OnMeshHeight.Location = new System.Drawing.Point(242, 5);
            this.OnMeshHeight.Name = "OnMeshHeight";
            this.OnMeshHeight.Size = new System.Drawing.Size(80, 20);
            this.OnMeshHeight.TabIndex = 38;
            this.OnMeshHeight.Properties.ReadOnly = true;
            this.OnMeshHeight.TabStop = false;
            // 
            // IxravioWtrWayTabs
            // 
            this.IxravioWtrWayTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.TabPageY,
                this.TabPageX});
            this.IxravioWtrWayTabs.Location = new System.Drawing.Point(5, 34);
            this.IxravioWtrWayTabs.Name = "IxravioWtrWayTabs";
            this.IxravioWtrWayTabs.Size = new System.Drawing.Size(330, 410);
            this.IxravioWtrWayTabs.TabIndex = 39;
            this.IxravioWtrWayTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.IxravioWtrWayTabs_SelectedPageChanged);
            // 
            // TabPageY
            // 
            this.TabPageY.Controls.Add(this.IxravioFrame);
            this.TabPageY.Name = "TabPageY";
            this.TabPageY.Size = new System.Drawing.Size(324, 384);
            this.TabPageY.Text = "縦";
            // 
            // TabPageX
            // 
            this.TabPageX.Name = "TabPageX";
            this.TabPageX.Size = new System.Drawing.Size(324, 384);
            this.TabPageX.Text = "横";
            // 
            // IxravioFrame
            // 
            this.IxravioFrame.Controls.Add(this.labelControl21);
            this.IxravioFrame.Controls.Add(this.IxravioWtrWayWidth);
            this.IxravioFrame.Controls.Add(this.labelControl22);
            this.IxravioFrame.Controls.Add(this.IxravioWtrWayHeight);
            this.IxravioFrame.Controls.Add(this.labelControl16);
            this.IxravioFrame.Controls.Add(this.IxravioBottomEndConnect);
            this.IxravioFrame.Controls.Add(this.labelControl23);
            this.IxravioFrame.Controls.Add(this.IxravioLowerFlow);
            this.IxravioFrame.Name = "IxravioFrame";
            this.IxravioFrame.TabIndex = 42;
            this.IxravioFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(8, 13);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.TabIndex = 43;
            this.labelControl21.Text = "排水路幅(m)";
            // 
            // IxravioWtrWayWidth
            // 
            this.IxravioWtrWayWidth.Location = new System.Drawing.Point(130, 10);
            this.IxravioWtrWayWidth.Name = "IxravioWtrWayWidth";
            this.IxravioWtrWayWidth.Size = new System.Drawing.Size(92, 20);
            this.IxravioWtrWayWidth.TabIndex = 44;
            this.IxravioWtrWayWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioWtrWayWidth.EditValueChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(8, 41);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.TabIndex = 45;
            this.labelControl22.Text = "底高(標高m)";
            // 
            // IxravioWtrWayHeight
            // 
            this.IxravioWtrWayHeight.Location = new System.Drawing.Point(130, 38);
            this.IxravioWtrWayHeight.Name = "IxravioWtrWayHeight";
            this.IxravioWtrWayHeight.Size = new System.Drawing.Size(92, 20);
            this.IxravioWtrWayHeight.TabIndex = 46;
            this.IxravioWtrWayHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioWtrWayHeight.EditValueChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(8, 72);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.TabIndex = 47;
            this.labelControl16.Text = "下流接続端";
            // 
            // IxravioBottomEndConnect
            // 
            this.IxravioBottomEndConnect.Location = new System.Drawing.Point(130, 66);
            this.IxravioBottomEndConnect.Name = "IxravioBottomEndConnect";
            this.IxravioBottomEndConnect.Size = new System.Drawing.Size(120, 26);
            this.IxravioBottomEndConnect.TabIndex = 48;
            this.IxravioBottomEndConnect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "↓"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "↑")});
            this.IxravioBottomEndConnect.SelectedIndexChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(8, 104);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.TabIndex = 49;
            this.labelControl23.Text = "流末処理";
            // 
            // IxravioLowerFlow
            // 
            this.IxravioLowerFlow.Location = new System.Drawing.Point(130, 100);
            this.IxravioLowerFlow.Name = "IxravioLowerFlow";
            this.IxravioLowerFlow.Size = new System.Drawing.Size(170, 100);
            this.IxravioLowerFlow.TabIndex = 50;
            this.IxravioLowerFlow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "地表面に流下"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "排・下水路に流下"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "水位を固定"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "次排水路へ流下")});
            this.IxravioLowerFlow.SelectedIndexChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // CommonFrame
            // 
            this.CommonFrame.Controls.Add(this.labelControl24);
            this.CommonFrame.Controls.Add(this.IxravioInitWaterDepth);
            this.CommonFrame.Controls.Add(this.labelControl17);
            this.CommonFrame.Controls.Add(this.cmbIxravioGrating);
            this.CommonFrame.Controls.Add(this.labelControl18);
            this.CommonFrame.Controls.Add(this.IxravioGratingValue);
            this.CommonFrame.Controls.Add(this.IxravioIsFlow);
            this.CommonFrame.Controls.Add(this.labelControl20);
            this.CommonFrame.Controls.Add(this.IxravioFlowCatchArea);
            this.CommonFrame.Location = new System.Drawing.Point(340, 34);
            this.CommonFrame.Name = "CommonFrame";
            this.CommonFrame.Size = new System.Drawing.Size(175, 410);
            this.CommonFrame.TabIndex = 51;
            this.CommonFrame.Text = "縦/横 共通項目";
            // 
            // labelControl24
            // 
            this.labelControl24.Location = new System.Drawing.Point(8, 30);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.TabIndex = 52;
            this.labelControl24.Text = "初期水深(m)";
            // 
            // IxravioInitWaterDepth
            // 
            this.IxravioInitWaterDepth.Location = new System.Drawing.Point(8, 48);
            this.IxravioInitWaterDepth.Name = "IxravioInitWaterDepth";
            this.IxravioInitWaterDepth.Size = new System.Drawing.Size(92, 20);
            this.IxravioInitWaterDepth.TabIndex = 53;
            this.IxravioInitWaterDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioInitWaterDepth.EditValueChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(8, 80);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.TabIndex = 54;
            this.labelControl17.Text = "流入施設";
            // 
            // cmbIxravioGrating
            // 
            this.cmbIxravioGrating.Location = new System.Drawing.Point(8, 98);
            this.cmbIxravioGrating.Name = "cmbIxravioGrating";
            this.cmbIxravioGrating.Size = new System.Drawing.Size(150, 20);
            this.cmbIxravioGrating.TabIndex = 55;
            this.cmbIxravioGrating.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbIxravioGrating.SelectedIndexChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(8, 130);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.TabIndex = 56;
            this.labelControl18.Text = "流入率(%)";
            // 
            // IxravioGratingValue
            // 
            this.IxravioGratingValue.Location = new System.Drawing.Point(8, 148);
            this.IxravioGratingValue.Name = "IxravioGratingValue";
            this.IxravioGratingValue.Size = new System.Drawing.Size(92, 20);
            this.IxravioGratingValue.TabIndex = 57;
            this.IxravioGratingValue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioGratingValue.EditValueChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // IxravioIsFlow
            // 
            this.IxravioIsFlow.Location = new System.Drawing.Point(8, 182);
            this.IxravioIsFlow.Name = "IxravioIsFlow";
            this.IxravioIsFlow.Size = new System.Drawing.Size(150, 19);
            this.IxravioIsFlow.TabIndex = 58;
            this.IxravioIsFlow.Properties.Caption = "上流からの流入";
            this.IxravioIsFlow.CheckedChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(8, 210);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.TabIndex = 59;
            this.labelControl20.Text = "集水面積";
            // 
            // IxravioFlowCatchArea
            // 
            this.IxravioFlowCatchArea.Location = new System.Drawing.Point(8, 228);
            this.IxravioFlowCatchArea.Name = "IxravioFlowCatchArea";
            this.IxravioFlowCatchArea.Size = new System.Drawing.Size(92, 20);
            this.IxravioFlowCatchArea.TabIndex = 60;
            this.IxravioFlowCatchArea.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioFlowCatchArea.EditValueChanged += new System.EventHandler(this.IxravioField_EditValueChanged);
            // 
            // sbtnCopy
            // 
            this.sbtnCopy.Location = new System.Drawing.Point(12, 340);
            this.sbtnCopy.Name = "sbtnCopy";
            this.sbtnCopy.Size = new System.Drawing.Size(70, 30);
            this.sbtnCopy.TabIndex = 61;
            this.sbtnCopy.Text = "コピー";
            this.sbtnCopy.Click += new System.EventHandler(this.sbtnCopy_Click);
            // 
            // sbtnPaste
            // 
            this.sbtnPaste.Location = new System.Drawing.Point(88, 340);
            this.sbtnPaste.Name = "sbtnPaste";
            this.sbtnPaste.Size = new System.Drawing.Size(70, 30);
            this.sbtnPaste.TabIndex = 62;
            this.sbtnPaste.Enabled = false;
            this.sbtnPaste.Text = "貼り付け";
            this.sbtnPaste.Click += new System.EventHandler(this.sbtnPaste_Click);
            // 
            // lblCopiedWaterWay
            // 
            this.lblCopiedWaterWay.Location = new System.Drawing.Point(12, 378);
            this.lblCopiedWaterWay.Name = "lblCopiedWaterWay";
            this.lblCopiedWaterWay.TabIndex = 63;
            this.lblCopiedWaterWay.Text = "";
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Location = new System.Drawing.Point(438, 340);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 64;
            this.sbtnUpdate.Text = "閉じる";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // frmWaterWay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(532, 400);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.lblCopiedWaterWay);
            this.Controls.Add(this.sbtnPaste);
            this.Controls.Add(this.sbtnCopy);
            this.Controls.Add(this.IxravioMainFrame);
            this.Controls.Add(this.ObnodorMainFrame);
            this.Controls.Add(this.lblTitle0002);
            this.Controls.Add(this.lstWaterWay);
            this.Controls.Add(this.lblTitle0001);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.Name = "frmWaterWay";
            this.Text = "水路";
            this.VisibleChanged += new System.EventHandler(this.frmWaterWay_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstWaterWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorMainFrame)).EndInit();
            this.ObnodorMainFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txeObnodorMeshNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeObnodorPosition.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterWayWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeWaterWayLength.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeIEdgeHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeJEdgeHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDikeUpOrLeftHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeDikeRightOrDownHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeRoughDegree.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txeInitialDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpDownStreamEdge.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpIEdgeDivision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgrpJEdgeDivision.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lstDownConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioMainFrame)).EndInit();
            this.IxravioMainFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayTabs)).EndInit();
            this.IxravioWtrWayTabs.ResumeLayout(false);
            this.TabPageY.ResumeLayout(false);
            this.TabPageX.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).EndInit();
            this.IxravioFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioBottomEndConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommonFrame)).EndInit();
            this.CommonFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioInitWaterDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbIxravioGrating.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioGratingValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioIsFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFlowCatchArea.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblTitle0001;
        private DevExpress.XtraEditors.ListBoxControl lstWaterWay;
        private DevExpress.XtraEditors.LabelControl lblTitle0002;
        private DevExpress.XtraEditors.PanelControl ObnodorMainFrame;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txeObnodorMeshNumber;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txeObnodorPosition;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txeWaterWayWidth;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txeWaterWayLength;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit txeIEdgeHeight;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit txeJEdgeHeight;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TextEdit txeDikeUpOrLeftHeight;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TextEdit txeDikeRightOrDownHeight;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.TextEdit txeRoughDegree;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.TextEdit txeInitialDepth;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.RadioGroup rgrpDownStreamEdge;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.RadioGroup rgrpIEdgeDivision;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.RadioGroup rgrpJEdgeDivision;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ListBoxControl lstDownConnect;
        private DevExpress.XtraEditors.SimpleButton sbtnPumpBase;
        private DevExpress.XtraEditors.SimpleButton sbtnSluiceBase;
        private DevExpress.XtraEditors.PanelControl IxravioMainFrame;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit OnMeshNumber;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit OnMeshHeight;
        private DevExpress.XtraTab.XtraTabControl IxravioWtrWayTabs;
        private DevExpress.XtraTab.XtraTabPage TabPageY;
        private DevExpress.XtraTab.XtraTabPage TabPageX;
        private DevExpress.XtraEditors.PanelControl IxravioFrame;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit IxravioWtrWayWidth;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit IxravioWtrWayHeight;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.RadioGroup IxravioBottomEndConnect;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.RadioGroup IxravioLowerFlow;
        private DevExpress.XtraEditors.GroupControl CommonFrame;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit IxravioInitWaterDepth;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit cmbIxravioGrating;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.TextEdit IxravioGratingValue;
        private DevExpress.XtraEditors.CheckEdit IxravioIsFlow;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit IxravioFlowCatchArea;
        private DevExpress.XtraEditors.SimpleButton sbtnCopy;
        private DevExpress.XtraEditors.SimpleButton sbtnPaste;
        private DevExpress.XtraEditors.LabelControl lblCopiedWaterWay;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
    }
}
