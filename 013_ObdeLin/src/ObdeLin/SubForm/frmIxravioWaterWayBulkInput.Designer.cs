namespace ObdeLin.SubForm
{
    partial class frmIxravioWaterWayBulkInput
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.FrameOfWaterWayHight = new DevExpress.XtraEditors.GroupControl();
            this.UseWaterWayHeight = new DevExpress.XtraEditors.CheckEdit();
            this.PanelOfWaterWayHight = new DevExpress.XtraEditors.PanelControl();
            this.HeightEndTitle = new DevExpress.XtraEditors.LabelControl();
            this.GroundAltiStart = new DevExpress.XtraEditors.TextEdit();
            this.HeightAltiEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.WaterWayHeihtInputMethods = new DevExpress.XtraEditors.RadioGroup();
            this.toolTipDispEnv = new DevExpress.Utils.ToolTipController(this.components);
            this.HeightAltiStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.GroundAltiEnd = new DevExpress.XtraEditors.TextEdit();
            this.HeightDepthEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightDepthStart = new DevExpress.XtraEditors.TextEdit();
            this.HeightDepthStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightDepthEnd = new DevExpress.XtraEditors.TextEdit();
            this.GroundAltiEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiStart = new DevExpress.XtraEditors.TextEdit();
            this.GroundAltiStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiEnd = new DevExpress.XtraEditors.TextEdit();
            this.HeightStartTitle = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiTitle = new DevExpress.XtraEditors.LabelControl();
            this.FrameOfWaterWayWidth = new DevExpress.XtraEditors.GroupControl();
            this.UseWaterWayWidth = new DevExpress.XtraEditors.CheckEdit();
            this.PanelOfWaterWayWidth = new DevExpress.XtraEditors.PanelControl();
            this.FrameOfWaterWayBulk = new DevExpress.XtraEditors.PanelControl();
            this.WidthBulk = new DevExpress.XtraEditors.TextEdit();
            this.WidthBulkStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.WidthEndTitle = new DevExpress.XtraEditors.LabelControl();
            this.WaterWayWidthInputMethods = new DevExpress.XtraEditors.RadioGroup();
            this.WidthStartTitle = new DevExpress.XtraEditors.LabelControl();
            this.ShowWaterWayWidthTips = new DevExpress.XtraEditors.SimpleButton();
            this.FrameOfWaterWayWidthSupplement = new DevExpress.XtraEditors.PanelControl();
            this.WidthSupplementStart = new DevExpress.XtraEditors.TextEdit();
            this.WidthSupplementStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.WidthSupplementEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.WidthSupplementEnd = new DevExpress.XtraEditors.TextEdit();
            this.FrameOfOtherBulk = new DevExpress.XtraEditors.GroupControl();
            this.InflowRateUnit = new DevExpress.XtraEditors.LabelControl();
            this.InitialDepthUnit = new DevExpress.XtraEditors.LabelControl();
            this.InflowRate = new DevExpress.XtraEditors.TextEdit();
            this.InitialDepth = new DevExpress.XtraEditors.TextEdit();
            this.UseInflowRate = new DevExpress.XtraEditors.CheckEdit();
            this.ShowWaterWayTips = new DevExpress.XtraEditors.SimpleButton();
            this.UseInitialWaterDepth = new DevExpress.XtraEditors.CheckEdit();
            this.FormClose = new DevExpress.XtraEditors.SimpleButton();
            this.FormCloseAfterUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.dxValidationProv = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProv = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayHight)).BeginInit();
            this.FrameOfWaterWayHight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseWaterWayHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayHight)).BeginInit();
            this.PanelOfWaterWayHight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterWayHeihtInputMethods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightDepthStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightDepthEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidth)).BeginInit();
            this.FrameOfWaterWayWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseWaterWayWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayWidth)).BeginInit();
            this.PanelOfWaterWayWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayBulk)).BeginInit();
            this.FrameOfWaterWayBulk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WidthBulk.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterWayWidthInputMethods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidthSupplement)).BeginInit();
            this.FrameOfWaterWayWidthSupplement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WidthSupplementStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthSupplementEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfOtherBulk)).BeginInit();
            this.FrameOfOtherBulk.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InflowRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseInflowRate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseInitialWaterDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // FrameOfWaterWayHight
            // 
            this.FrameOfWaterWayHight.Controls.Add(this.UseWaterWayHeight);
            this.FrameOfWaterWayHight.Controls.Add(this.PanelOfWaterWayHight);
            this.FrameOfWaterWayHight.Location = new System.Drawing.Point(12, 56);
            this.FrameOfWaterWayHight.Name = "FrameOfWaterWayHight";
            this.FrameOfWaterWayHight.Size = new System.Drawing.Size(362, 146);
            this.FrameOfWaterWayHight.TabIndex = 0;
            this.FrameOfWaterWayHight.Text = "補間計算";
            // 
            // UseWaterWayHeight
            // 
            this.UseWaterWayHeight.EditValue = true;
            this.UseWaterWayHeight.Location = new System.Drawing.Point(7, 27);
            this.UseWaterWayHeight.Name = "UseWaterWayHeight";
            this.UseWaterWayHeight.Properties.Caption = "水路底高";
            this.UseWaterWayHeight.Size = new System.Drawing.Size(105, 19);
            this.UseWaterWayHeight.TabIndex = 0;
            this.UseWaterWayHeight.CheckedChanged += new System.EventHandler(this.UseWaterWayHeight_CheckedChanged);
            // 
            // PanelOfWaterWayHight
            // 
            this.PanelOfWaterWayHight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelOfWaterWayHight.Controls.Add(this.HeightEndTitle);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiStart);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.WaterWayHeihtInputMethods);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthStart);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiStart);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightStartTitle);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiTitle);
            this.PanelOfWaterWayHight.Location = new System.Drawing.Point(5, 25);
            this.PanelOfWaterWayHight.Name = "PanelOfWaterWayHight";
            this.PanelOfWaterWayHight.Size = new System.Drawing.Size(355, 113);
            this.PanelOfWaterWayHight.TabIndex = 0;
            // 
            // HeightEndTitle
            // 
            this.HeightEndTitle.Location = new System.Drawing.Point(276, 6);
            this.HeightEndTitle.Name = "HeightEndTitle";
            this.HeightEndTitle.Size = new System.Drawing.Size(24, 14);
            this.HeightEndTitle.TabIndex = 2;
            this.HeightEndTitle.Text = "終点";
            // 
            // GroundAltiStart
            // 
            this.GroundAltiStart.Enabled = false;
            this.GroundAltiStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GroundAltiStart.Location = new System.Drawing.Point(133, 27);
            this.GroundAltiStart.Name = "GroundAltiStart";
            this.GroundAltiStart.Properties.Appearance.Options.UseTextOptions = true;
            this.GroundAltiStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GroundAltiStart.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GroundAltiStart.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GroundAltiStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GroundAltiStart.Properties.DisplayFormat.FormatString = "f2";
            this.GroundAltiStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GroundAltiStart.Size = new System.Drawing.Size(76, 20);
            this.GroundAltiStart.TabIndex = 0;
            this.GroundAltiStart.TabStop = false;
            // 
            // HeightAltiEndUnit
            // 
            this.HeightAltiEndUnit.Location = new System.Drawing.Point(327, 82);
            this.HeightAltiEndUnit.Name = "HeightAltiEndUnit";
            this.HeightAltiEndUnit.Size = new System.Drawing.Size(11, 14);
            this.HeightAltiEndUnit.TabIndex = 7;
            this.HeightAltiEndUnit.Text = "ｍ";
            // 
            // WaterWayHeihtInputMethods
            // 
            this.WaterWayHeihtInputMethods.Location = new System.Drawing.Point(8, 50);
            this.WaterWayHeihtInputMethods.Name = "WaterWayHeihtInputMethods";
            this.WaterWayHeihtInputMethods.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.WaterWayHeihtInputMethods.Properties.Appearance.Options.UseBackColor = true;
            this.WaterWayHeihtInputMethods.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.WaterWayHeihtInputMethods.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "水路深さ"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "水路底高標高")});
            this.WaterWayHeihtInputMethods.Size = new System.Drawing.Size(110, 53);
            this.WaterWayHeihtInputMethods.TabIndex = 0;
            this.WaterWayHeihtInputMethods.ToolTip = "・水路深さ\r\nメッシュ地盤高から、起点→終点の按分値を引き\r\n底高に設定します。\r\n\r\n・水" +
    "路底高標高\r\n起点から終点を按分した値を、底高に設定します。";
            this.WaterWayHeihtInputMethods.ToolTipController = this.toolTipDispEnv;
            this.WaterWayHeihtInputMethods.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.WaterWayHeihtInputMethods.ToolTipTitle = "入力方法について";
            this.WaterWayHeihtInputMethods.SelectedIndexChanged += new System.EventHandler(this.WaterWayHeihtInputMethods_SelectedIndexChanged);
            // 
            // toolTipDispEnv
            // 
            this.toolTipDispEnv.AutoPopDelay = 15000;
            // 
            // HeightAltiStartUnit
            // 
            this.HeightAltiStartUnit.Location = new System.Drawing.Point(215, 82);
            this.HeightAltiStartUnit.Name = "HeightAltiStartUnit";
            this.HeightAltiStartUnit.Size = new System.Drawing.Size(11, 14);
            this.HeightAltiStartUnit.TabIndex = 7;
            this.HeightAltiStartUnit.Text = "ｍ";
            // 
            // GroundAltiEnd
            // 
            this.GroundAltiEnd.EditValue = "";
            this.GroundAltiEnd.Enabled = false;
            this.GroundAltiEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.GroundAltiEnd.Location = new System.Drawing.Point(245, 27);
            this.GroundAltiEnd.Name = "GroundAltiEnd";
            this.GroundAltiEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.GroundAltiEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GroundAltiEnd.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GroundAltiEnd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GroundAltiEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.GroundAltiEnd.Properties.DisplayFormat.FormatString = "f2";
            this.GroundAltiEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.GroundAltiEnd.Size = new System.Drawing.Size(76, 20);
            this.GroundAltiEnd.TabIndex = 1;
            this.GroundAltiEnd.TabStop = false;
            // 
            // HeightDepthEndUnit
            // 
            this.HeightDepthEndUnit.Location = new System.Drawing.Point(327, 55);
            this.HeightDepthEndUnit.Name = "HeightDepthEndUnit";
            this.HeightDepthEndUnit.Size = new System.Drawing.Size(11, 14);
            this.HeightDepthEndUnit.TabIndex = 7;
            this.HeightDepthEndUnit.Text = "ｍ";
            // 
            // HeightDepthStart
            // 
            this.HeightDepthStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightDepthStart.Location = new System.Drawing.Point(133, 53);
            this.HeightDepthStart.Name = "HeightDepthStart";
            this.HeightDepthStart.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightDepthStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightDepthStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightDepthStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightDepthStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightDepthStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightDepthStart.Properties.DisplayFormat.FormatString = "f3";
            this.HeightDepthStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightDepthStart.Properties.EditFormat.FormatString = "f3";
            this.HeightDepthStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightDepthStart.Properties.Mask.EditMask = "f3";
            this.HeightDepthStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightDepthStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightDepthStart.Size = new System.Drawing.Size(76, 20);
            this.HeightDepthStart.TabIndex = 1;
            this.HeightDepthStart.ToolTip = "入力範囲 制限無し";
            this.HeightDepthStart.ToolTipController = this.toolTipDispEnv;
            this.HeightDepthStart.EditValueChanged += new System.EventHandler(this.HeightDepthStart_EditValueChanged);
            this.HeightDepthStart.Enter += new System.EventHandler(this.TextEditOnEnter);
            // 
            // HeightDepthStartUnit
            // 
            this.HeightDepthStartUnit.Location = new System.Drawing.Point(215, 55);
            this.HeightDepthStartUnit.Name = "HeightDepthStartUnit";
            this.HeightDepthStartUnit.Size = new System.Drawing.Size(11, 14);
            this.HeightDepthStartUnit.TabIndex = 7;
            this.HeightDepthStartUnit.Text = "ｍ";
            // 
            // HeightDepthEnd
            // 
            this.HeightDepthEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightDepthEnd.Location = new System.Drawing.Point(245, 53);
            this.HeightDepthEnd.Name = "HeightDepthEnd";
            this.HeightDepthEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightDepthEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightDepthEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightDepthEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightDepthEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightDepthEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightDepthEnd.Properties.DisplayFormat.FormatString = "f3";
            this.HeightDepthEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightDepthEnd.Properties.EditFormat.FormatString = "f3";
            this.HeightDepthEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightDepthEnd.Properties.Mask.EditMask = "f3";
            this.HeightDepthEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightDepthEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightDepthEnd.Size = new System.Drawing.Size(76, 20);
            this.HeightDepthEnd.TabIndex = 2;
            this.HeightDepthEnd.ToolTip = "入力範囲 制限無し";
            this.HeightDepthEnd.ToolTipController = this.toolTipDispEnv;
            this.HeightDepthEnd.EditValueChanged += new System.EventHandler(this.HeightDepthEnd_EditValueChanged);
            this.HeightDepthEnd.Enter += new System.EventHandler(this.TextEditOnEnter);
            // 
            // GroundAltiEndUnit
            // 
            this.GroundAltiEndUnit.Location = new System.Drawing.Point(327, 30);
            this.GroundAltiEndUnit.Name = "GroundAltiEndUnit";
            this.GroundAltiEndUnit.Size = new System.Drawing.Size(11, 14);
            this.GroundAltiEndUnit.TabIndex = 7;
            this.GroundAltiEndUnit.Text = "ｍ";
            // 
            // HeightAltiStart
            // 
            this.HeightAltiStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightAltiStart.Location = new System.Drawing.Point(133, 79);
            this.HeightAltiStart.Name = "HeightAltiStart";
            this.HeightAltiStart.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightAltiStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightAltiStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightAltiStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightAltiStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightAltiStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightAltiStart.Properties.DisplayFormat.FormatString = "f3";
            this.HeightAltiStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightAltiStart.Properties.EditFormat.FormatString = "f3";
            this.HeightAltiStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightAltiStart.Properties.Mask.EditMask = "f3";
            this.HeightAltiStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightAltiStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightAltiStart.Size = new System.Drawing.Size(76, 20);
            this.HeightAltiStart.TabIndex = 3;
            this.HeightAltiStart.ToolTip = "入力範囲 制限無し";
            this.HeightAltiStart.ToolTipController = this.toolTipDispEnv;
            this.HeightAltiStart.EditValueChanged += new System.EventHandler(this.HeightAltiStart_EditValueChanged);
            this.HeightAltiStart.Enter += new System.EventHandler(this.TextEditOnEnter);
            // 
            // GroundAltiStartUnit
            // 
            this.GroundAltiStartUnit.Location = new System.Drawing.Point(215, 30);
            this.GroundAltiStartUnit.Name = "GroundAltiStartUnit";
            this.GroundAltiStartUnit.Size = new System.Drawing.Size(11, 14);
            this.GroundAltiStartUnit.TabIndex = 7;
            this.GroundAltiStartUnit.Text = "ｍ";
            // 
            // HeightAltiEnd
            // 
            this.HeightAltiEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightAltiEnd.Location = new System.Drawing.Point(245, 79);
            this.HeightAltiEnd.Name = "HeightAltiEnd";
            this.HeightAltiEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightAltiEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightAltiEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.HeightAltiEnd.Properties.DisplayFormat.FormatString = "f3";
            this.HeightAltiEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightAltiEnd.Properties.EditFormat.FormatString = "f3";
            this.HeightAltiEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightAltiEnd.Properties.Mask.EditMask = "f3";
            this.HeightAltiEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightAltiEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightAltiEnd.Size = new System.Drawing.Size(76, 20);
            this.HeightAltiEnd.TabIndex = 4;
            this.HeightAltiEnd.ToolTip = "入力範囲 制限無し";
            this.HeightAltiEnd.ToolTipController = this.toolTipDispEnv;
            this.HeightAltiEnd.EditValueChanged += new System.EventHandler(this.HeightAltiEnd_EditValueChanged);
            this.HeightAltiEnd.Enter += new System.EventHandler(this.TextEditOnEnter);
            // 
            // HeightStartTitle
            // 
            this.HeightStartTitle.Location = new System.Drawing.Point(159, 6);
            this.HeightStartTitle.Name = "HeightStartTitle";
            this.HeightStartTitle.Size = new System.Drawing.Size(24, 14);
            this.HeightStartTitle.TabIndex = 2;
            this.HeightStartTitle.Text = "起点";
            // 
            // HeightAltiTitle
            // 
            this.HeightAltiTitle.Location = new System.Drawing.Point(60, 30);
            this.HeightAltiTitle.Name = "HeightAltiTitle";
            this.HeightAltiTitle.Size = new System.Drawing.Size(36, 14);
            this.HeightAltiTitle.TabIndex = 2;
            this.HeightAltiTitle.Text = "地盤高";
            // 
            // FrameOfWaterWayWidth
            // 
            this.FrameOfWaterWayWidth.Controls.Add(this.UseWaterWayWidth);
            this.FrameOfWaterWayWidth.Controls.Add(this.PanelOfWaterWayWidth);
            this.FrameOfWaterWayWidth.Location = new System.Drawing.Point(12, 208);
            this.FrameOfWaterWayWidth.Name = "FrameOfWaterWayWidth";
            this.FrameOfWaterWayWidth.Size = new System.Drawing.Size(360, 182);
            this.FrameOfWaterWayWidth.TabIndex = 1;
            this.FrameOfWaterWayWidth.Text = "補間 or 一括";
            // 
            // UseWaterWayWidth
            // 
            this.UseWaterWayWidth.EditValue = true;
            this.UseWaterWayWidth.Location = new System.Drawing.Point(10, 27);
            this.UseWaterWayWidth.Name = "UseWaterWayWidth";
            this.UseWaterWayWidth.Properties.Caption = "水路幅";
            this.UseWaterWayWidth.Size = new System.Drawing.Size(102, 19);
            this.UseWaterWayWidth.TabIndex = 0;
            this.UseWaterWayWidth.CheckedChanged += new System.EventHandler(this.UseWaterWayWidth_CheckedChanged);
            // 
            // PanelOfWaterWayWidth
            // 
            this.PanelOfWaterWayWidth.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelOfWaterWayWidth.Controls.Add(this.FrameOfWaterWayBulk);
            this.PanelOfWaterWayWidth.Controls.Add(this.WidthEndTitle);
            this.PanelOfWaterWayWidth.Controls.Add(this.WaterWayWidthInputMethods);
            this.PanelOfWaterWayWidth.Controls.Add(this.WidthStartTitle);
            this.PanelOfWaterWayWidth.Controls.Add(this.ShowWaterWayWidthTips);
            this.PanelOfWaterWayWidth.Controls.Add(this.FrameOfWaterWayWidthSupplement);
            this.PanelOfWaterWayWidth.Location = new System.Drawing.Point(7, 25);
            this.PanelOfWaterWayWidth.Name = "PanelOfWaterWayWidth";
            this.PanelOfWaterWayWidth.Size = new System.Drawing.Size(348, 149);
            this.PanelOfWaterWayWidth.TabIndex = 0;
            // 
            // FrameOfWaterWayBulk
            // 
            this.FrameOfWaterWayBulk.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FrameOfWaterWayBulk.Controls.Add(this.WidthBulk);
            this.FrameOfWaterWayBulk.Controls.Add(this.WidthBulkStartUnit);
            this.FrameOfWaterWayBulk.Location = new System.Drawing.Point(121, 59);
            this.FrameOfWaterWayBulk.Name = "FrameOfWaterWayBulk";
            this.FrameOfWaterWayBulk.Size = new System.Drawing.Size(113, 29);
            this.FrameOfWaterWayBulk.TabIndex = 2;
            // 
            // WidthBulk
            // 
            this.WidthBulk.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.WidthBulk.Location = new System.Drawing.Point(5, 5);
            this.WidthBulk.Name = "WidthBulk";
            this.WidthBulk.Properties.Appearance.Options.UseTextOptions = true;
            this.WidthBulk.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthBulk.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WidthBulk.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.WidthBulk.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.WidthBulk.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthBulk.Properties.DisplayFormat.FormatString = "f3";
            this.WidthBulk.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthBulk.Properties.EditFormat.FormatString = "f3";
            this.WidthBulk.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthBulk.Properties.Mask.EditMask = "f3";
            this.WidthBulk.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.WidthBulk.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.WidthBulk.Size = new System.Drawing.Size(76, 20);
            this.WidthBulk.TabIndex = 0;
            this.WidthBulk.ToolTip = "入力範囲 0.001 - 99.999";
            this.WidthBulk.ToolTipController = this.toolTipDispEnv;
            this.WidthBulk.EditValueChanged += new System.EventHandler(this.WidthSupplementStart_EditValueChanged);
            this.WidthBulk.Enter += new System.EventHandler(this.TextEditOnEnter);
            this.WidthBulk.Leave += new System.EventHandler(this.LeaveDouble2F3ValidateWithOutZero);
            // 
            // WidthBulkStartUnit
            // 
            this.WidthBulkStartUnit.Location = new System.Drawing.Point(83, 6);
            this.WidthBulkStartUnit.Name = "WidthBulkStartUnit";
            this.WidthBulkStartUnit.Size = new System.Drawing.Size(11, 14);
            this.WidthBulkStartUnit.TabIndex = 7;
            this.WidthBulkStartUnit.Text = "ｍ";
            // 
            // WidthEndTitle
            // 
            this.WidthEndTitle.Location = new System.Drawing.Point(261, 12);
            this.WidthEndTitle.Name = "WidthEndTitle";
            this.WidthEndTitle.Size = new System.Drawing.Size(24, 14);
            this.WidthEndTitle.TabIndex = 2;
            this.WidthEndTitle.Text = "終点";
            // 
            // WaterWayWidthInputMethods
            // 
            this.WaterWayWidthInputMethods.Location = new System.Drawing.Point(5, 28);
            this.WaterWayWidthInputMethods.Name = "WaterWayWidthInputMethods";
            this.WaterWayWidthInputMethods.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.WaterWayWidthInputMethods.Properties.Appearance.Options.UseBackColor = true;
            this.WaterWayWidthInputMethods.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.WaterWayWidthInputMethods.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "補完計算"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "一括入力")});
            this.WaterWayWidthInputMethods.Size = new System.Drawing.Size(110, 60);
            this.WaterWayWidthInputMethods.TabIndex = 0;
            this.WaterWayWidthInputMethods.SelectedIndexChanged += new System.EventHandler(this.WaterWayWidthInputMethods_SelectedIndexChanged);
            // 
            // WidthStartTitle
            // 
            this.WidthStartTitle.Location = new System.Drawing.Point(146, 12);
            this.WidthStartTitle.Name = "WidthStartTitle";
            this.WidthStartTitle.Size = new System.Drawing.Size(24, 14);
            this.WidthStartTitle.TabIndex = 2;
            this.WidthStartTitle.Text = "起点";
            // 
            // ShowWaterWayWidthTips
            // 
            this.ShowWaterWayWidthTips.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowWaterWayWidthTips.Appearance.Options.UseFont = true;
            this.ShowWaterWayWidthTips.Location = new System.Drawing.Point(5, 103);
            this.ShowWaterWayWidthTips.Name = "ShowWaterWayWidthTips";
            this.ShowWaterWayWidthTips.Size = new System.Drawing.Size(82, 34);
            this.ShowWaterWayWidthTips.TabIndex = 2;
            this.ShowWaterWayWidthTips.Text = "注意";
            this.ShowWaterWayWidthTips.Click += new System.EventHandler(this.ShowWaterWayWidthTips_Click);
            // 
            // FrameOfWaterWayWidthSupplement
            // 
            this.FrameOfWaterWayWidthSupplement.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.FrameOfWaterWayWidthSupplement.Controls.Add(this.WidthSupplementStart);
            this.FrameOfWaterWayWidthSupplement.Controls.Add(this.WidthSupplementStartUnit);
            this.FrameOfWaterWayWidthSupplement.Controls.Add(this.WidthSupplementEndUnit);
            this.FrameOfWaterWayWidthSupplement.Controls.Add(this.WidthSupplementEnd);
            this.FrameOfWaterWayWidthSupplement.Location = new System.Drawing.Point(121, 23);
            this.FrameOfWaterWayWidthSupplement.Name = "FrameOfWaterWayWidthSupplement";
            this.FrameOfWaterWayWidthSupplement.Size = new System.Drawing.Size(209, 31);
            this.FrameOfWaterWayWidthSupplement.TabIndex = 1;
            // 
            // WidthSupplementStart
            // 
            this.WidthSupplementStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.WidthSupplementStart.Location = new System.Drawing.Point(4, 5);
            this.WidthSupplementStart.Name = "WidthSupplementStart";
            this.WidthSupplementStart.Properties.Appearance.Options.UseTextOptions = true;
            this.WidthSupplementStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthSupplementStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WidthSupplementStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.WidthSupplementStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.WidthSupplementStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthSupplementStart.Properties.DisplayFormat.FormatString = "f3";
            this.WidthSupplementStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthSupplementStart.Properties.EditFormat.FormatString = "f3";
            this.WidthSupplementStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthSupplementStart.Properties.Mask.EditMask = "f3";
            this.WidthSupplementStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.WidthSupplementStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.WidthSupplementStart.Size = new System.Drawing.Size(76, 20);
            this.WidthSupplementStart.TabIndex = 0;
            this.WidthSupplementStart.ToolTip = "入力範囲 0.001 - 99.999";
            this.WidthSupplementStart.ToolTipController = this.toolTipDispEnv;
            this.WidthSupplementStart.EditValueChanged += new System.EventHandler(this.WidthSupplementStart_EditValueChanged);
            this.WidthSupplementStart.Enter += new System.EventHandler(this.TextEditOnEnter);
            this.WidthSupplementStart.Leave += new System.EventHandler(this.LeaveDouble2F3ValidateWithOutZero);
            // 
            // WidthSupplementStartUnit
            // 
            this.WidthSupplementStartUnit.Location = new System.Drawing.Point(82, 4);
            this.WidthSupplementStartUnit.Name = "WidthSupplementStartUnit";
            this.WidthSupplementStartUnit.Size = new System.Drawing.Size(11, 14);
            this.WidthSupplementStartUnit.TabIndex = 7;
            this.WidthSupplementStartUnit.Text = "ｍ";
            // 
            // WidthSupplementEndUnit
            // 
            this.WidthSupplementEndUnit.Location = new System.Drawing.Point(194, 4);
            this.WidthSupplementEndUnit.Name = "WidthSupplementEndUnit";
            this.WidthSupplementEndUnit.Size = new System.Drawing.Size(11, 14);
            this.WidthSupplementEndUnit.TabIndex = 7;
            this.WidthSupplementEndUnit.Text = "ｍ";
            // 
            // WidthSupplementEnd
            // 
            this.WidthSupplementEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.WidthSupplementEnd.Location = new System.Drawing.Point(114, 5);
            this.WidthSupplementEnd.Name = "WidthSupplementEnd";
            this.WidthSupplementEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.WidthSupplementEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthSupplementEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.WidthSupplementEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.WidthSupplementEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.WidthSupplementEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.WidthSupplementEnd.Properties.DisplayFormat.FormatString = "f3";
            this.WidthSupplementEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthSupplementEnd.Properties.EditFormat.FormatString = "f3";
            this.WidthSupplementEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.WidthSupplementEnd.Properties.Mask.EditMask = "f3";
            this.WidthSupplementEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.WidthSupplementEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.WidthSupplementEnd.Size = new System.Drawing.Size(76, 20);
            this.WidthSupplementEnd.TabIndex = 1;
            this.WidthSupplementEnd.ToolTip = "入力範囲 0.001 - 99.999";
            this.WidthSupplementEnd.ToolTipController = this.toolTipDispEnv;
            this.WidthSupplementEnd.EditValueChanged += new System.EventHandler(this.WidthSupplementEnd_EditValueChanged);
            this.WidthSupplementEnd.Enter += new System.EventHandler(this.TextEditOnEnter);
            this.WidthSupplementEnd.Leave += new System.EventHandler(this.LeaveDouble2F3ValidateWithOutZero);
            // 
            // FrameOfOtherBulk
            // 
            this.FrameOfOtherBulk.Controls.Add(this.InflowRateUnit);
            this.FrameOfOtherBulk.Controls.Add(this.InitialDepthUnit);
            this.FrameOfOtherBulk.Controls.Add(this.InflowRate);
            this.FrameOfOtherBulk.Controls.Add(this.InitialDepth);
            this.FrameOfOtherBulk.Controls.Add(this.UseInflowRate);
            this.FrameOfOtherBulk.Controls.Add(this.ShowWaterWayTips);
            this.FrameOfOtherBulk.Controls.Add(this.UseInitialWaterDepth);
            this.FrameOfOtherBulk.Location = new System.Drawing.Point(380, 56);
            this.FrameOfOtherBulk.Name = "FrameOfOtherBulk";
            this.FrameOfOtherBulk.Size = new System.Drawing.Size(311, 146);
            this.FrameOfOtherBulk.TabIndex = 2;
            this.FrameOfOtherBulk.Text = "一括入力";
            // 
            // InflowRateUnit
            // 
            this.InflowRateUnit.Location = new System.Drawing.Point(280, 72);
            this.InflowRateUnit.Name = "InflowRateUnit";
            this.InflowRateUnit.Size = new System.Drawing.Size(12, 14);
            this.InflowRateUnit.TabIndex = 7;
            this.InflowRateUnit.Text = "％";
            // 
            // InitialDepthUnit
            // 
            this.InitialDepthUnit.Location = new System.Drawing.Point(280, 37);
            this.InitialDepthUnit.Name = "InitialDepthUnit";
            this.InitialDepthUnit.Size = new System.Drawing.Size(11, 14);
            this.InitialDepthUnit.TabIndex = 7;
            this.InitialDepthUnit.Text = "ｍ";
            // 
            // InflowRate
            // 
            this.InflowRate.EditValue = "";
            this.InflowRate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.InflowRate.Location = new System.Drawing.Point(174, 68);
            this.InflowRate.Name = "InflowRate";
            this.InflowRate.Properties.Appearance.Options.UseTextOptions = true;
            this.InflowRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.InflowRate.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.InflowRate.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.InflowRate.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.InflowRate.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.InflowRate.Properties.DisplayFormat.FormatString = "n0";
            this.InflowRate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InflowRate.Properties.EditFormat.FormatString = "n0";
            this.InflowRate.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InflowRate.Properties.Mask.EditMask = "n0";
            this.InflowRate.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.InflowRate.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.InflowRate.Properties.MaxLength = 3;
            this.InflowRate.Size = new System.Drawing.Size(100, 20);
            this.InflowRate.TabIndex = 3;
            this.InflowRate.ToolTip = "入力範囲 0 - 100";
            this.InflowRate.ToolTipController = this.toolTipDispEnv;
            this.InflowRate.EditValueChanged += new System.EventHandler(this.InflowRate_EditValueChanged);
            this.InflowRate.Enter += new System.EventHandler(this.TextEditOnEnter);
            this.InflowRate.Leave += new System.EventHandler(this.LeaveIntValidate);
            // 
            // InitialDepth
            // 
            this.InitialDepth.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.InitialDepth.Location = new System.Drawing.Point(174, 34);
            this.InitialDepth.Name = "InitialDepth";
            this.InitialDepth.Properties.Appearance.Options.UseTextOptions = true;
            this.InitialDepth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.InitialDepth.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.InitialDepth.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.InitialDepth.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.InitialDepth.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.InitialDepth.Properties.DisplayFormat.FormatString = "f3";
            this.InitialDepth.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InitialDepth.Properties.EditFormat.FormatString = "f3";
            this.InitialDepth.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.InitialDepth.Properties.Mask.EditMask = "f3";
            this.InitialDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.InitialDepth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.InitialDepth.Size = new System.Drawing.Size(100, 20);
            this.InitialDepth.TabIndex = 1;
            this.InitialDepth.ToolTip = "入力範囲 0 - 99.999";
            this.InitialDepth.ToolTipController = this.toolTipDispEnv;
            this.InitialDepth.EditValueChanged += new System.EventHandler(this.InitialDepth_EditValueChanged);
            this.InitialDepth.Enter += new System.EventHandler(this.TextEditOnEnter);
            this.InitialDepth.Leave += new System.EventHandler(this.LeaveDouble2F3Validate);
            // 
            // UseInflowRate
            // 
            this.UseInflowRate.EditValue = true;
            this.UseInflowRate.Location = new System.Drawing.Point(16, 69);
            this.UseInflowRate.Name = "UseInflowRate";
            this.UseInflowRate.Properties.Caption = "地表面からの流入率";
            this.UseInflowRate.Size = new System.Drawing.Size(152, 19);
            this.UseInflowRate.TabIndex = 2;
            this.UseInflowRate.CheckedChanged += new System.EventHandler(this.UseInflowRate_CheckedChanged);
            // 
            // ShowWaterWayTips
            // 
            this.ShowWaterWayTips.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowWaterWayTips.Appearance.Options.UseFont = true;
            this.ShowWaterWayTips.Location = new System.Drawing.Point(18, 104);
            this.ShowWaterWayTips.Name = "ShowWaterWayTips";
            this.ShowWaterWayTips.Size = new System.Drawing.Size(82, 34);
            this.ShowWaterWayTips.TabIndex = 4;
            this.ShowWaterWayTips.Text = "解説";
            this.ShowWaterWayTips.Click += new System.EventHandler(this.ShowWaterWayTips_Click);
            // 
            // UseInitialWaterDepth
            // 
            this.UseInitialWaterDepth.EditValue = true;
            this.UseInitialWaterDepth.Location = new System.Drawing.Point(16, 34);
            this.UseInitialWaterDepth.Name = "UseInitialWaterDepth";
            this.UseInitialWaterDepth.Properties.Caption = "初期水深";
            this.UseInitialWaterDepth.Size = new System.Drawing.Size(75, 19);
            this.UseInitialWaterDepth.TabIndex = 0;
            this.UseInitialWaterDepth.CheckedChanged += new System.EventHandler(this.UseInitialWaterDepth_CheckedChanged);
            // 
            // FormClose
            // 
            this.FormClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormClose.Appearance.Options.UseFont = true;
            this.FormClose.Location = new System.Drawing.Point(609, 393);
            this.FormClose.Name = "FormClose";
            this.FormClose.Size = new System.Drawing.Size(82, 34);
            this.FormClose.TabIndex = 4;
            this.FormClose.Text = "キャンセル";
            this.FormClose.Click += new System.EventHandler(this.FormClose_Click);
            // 
            // FormCloseAfterUpdate
            // 
            this.FormCloseAfterUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormCloseAfterUpdate.Appearance.Options.UseFont = true;
            this.FormCloseAfterUpdate.Location = new System.Drawing.Point(503, 393);
            this.FormCloseAfterUpdate.Name = "FormCloseAfterUpdate";
            this.FormCloseAfterUpdate.Size = new System.Drawing.Size(82, 34);
            this.FormCloseAfterUpdate.TabIndex = 3;
            this.FormCloseAfterUpdate.Text = "OK";
            this.FormCloseAfterUpdate.Click += new System.EventHandler(this.FormCloseAfterUpdate_Click);
            // 
            // dxErrorProv
            // 
            this.dxErrorProv.ContainerControl = this;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.Red;
            this.labelControl1.Location = new System.Drawing.Point(17, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(500, 38);
            this.labelControl1.TabIndex = 5;
            this.labelControl1.Text = "補間計算：起点・終点入力値の差を按分して入力する。\r\n一括入力：起終点完の全水路に同じ値を入力する";
            // 
            // frmIxravioWaterWayBulkInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 437);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.FormCloseAfterUpdate);
            this.Controls.Add(this.FormClose);
            this.Controls.Add(this.FrameOfWaterWayWidth);
            this.Controls.Add(this.FrameOfOtherBulk);
            this.Controls.Add(this.FrameOfWaterWayHight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIxravioWaterWayBulkInput";
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayHight)).EndInit();
            this.FrameOfWaterWayHight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UseWaterWayHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayHight)).EndInit();
            this.PanelOfWaterWayHight.ResumeLayout(false);
            this.PanelOfWaterWayHight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterWayHeihtInputMethods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightDepthStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightDepthEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidth)).EndInit();
            this.FrameOfWaterWayWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UseWaterWayWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayWidth)).EndInit();
            this.PanelOfWaterWayWidth.ResumeLayout(false);
            this.PanelOfWaterWayWidth.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayBulk)).EndInit();
            this.FrameOfWaterWayBulk.ResumeLayout(false);
            this.FrameOfWaterWayBulk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WidthBulk.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WaterWayWidthInputMethods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidthSupplement)).EndInit();
            this.FrameOfWaterWayWidthSupplement.ResumeLayout(false);
            this.FrameOfWaterWayWidthSupplement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WidthSupplementStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WidthSupplementEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfOtherBulk)).EndInit();
            this.FrameOfOtherBulk.ResumeLayout(false);
            this.FrameOfOtherBulk.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InflowRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InitialDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseInflowRate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseInitialWaterDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl FrameOfWaterWayHight;
        private DevExpress.XtraEditors.GroupControl FrameOfWaterWayWidth;
        private DevExpress.XtraEditors.GroupControl FrameOfOtherBulk;
        private DevExpress.XtraEditors.CheckEdit UseWaterWayHeight;
        private DevExpress.XtraEditors.PanelControl PanelOfWaterWayHight;
        private DevExpress.XtraEditors.LabelControl HeightEndTitle;
        private DevExpress.XtraEditors.TextEdit GroundAltiStart;
        private DevExpress.XtraEditors.LabelControl HeightAltiEndUnit;
        private DevExpress.XtraEditors.RadioGroup WaterWayHeihtInputMethods;
        private DevExpress.XtraEditors.LabelControl HeightAltiStartUnit;
        private DevExpress.XtraEditors.TextEdit GroundAltiEnd;
        private DevExpress.XtraEditors.LabelControl HeightDepthEndUnit;
        private DevExpress.XtraEditors.TextEdit HeightDepthStart;
        private DevExpress.XtraEditors.LabelControl HeightDepthStartUnit;
        private DevExpress.XtraEditors.TextEdit HeightDepthEnd;
        private DevExpress.XtraEditors.LabelControl GroundAltiEndUnit;
        private DevExpress.XtraEditors.TextEdit HeightAltiStart;
        private DevExpress.XtraEditors.LabelControl GroundAltiStartUnit;
        private DevExpress.XtraEditors.TextEdit HeightAltiEnd;
        private DevExpress.XtraEditors.LabelControl HeightStartTitle;
        private DevExpress.XtraEditors.LabelControl HeightAltiTitle;
        private DevExpress.XtraEditors.CheckEdit UseWaterWayWidth;
        private DevExpress.XtraEditors.PanelControl PanelOfWaterWayWidth;
        private DevExpress.XtraEditors.LabelControl WidthEndTitle;
        private DevExpress.XtraEditors.RadioGroup WaterWayWidthInputMethods;
        private DevExpress.XtraEditors.TextEdit WidthSupplementStart;
        private DevExpress.XtraEditors.TextEdit WidthSupplementEnd;
        private DevExpress.XtraEditors.LabelControl WidthStartTitle;
        private DevExpress.XtraEditors.SimpleButton ShowWaterWayWidthTips;
        private DevExpress.XtraEditors.LabelControl WidthSupplementEndUnit;
        private DevExpress.XtraEditors.LabelControl WidthSupplementStartUnit;
        private DevExpress.XtraEditors.LabelControl WidthBulkStartUnit;
        private DevExpress.XtraEditors.TextEdit WidthBulk;
        private DevExpress.XtraEditors.LabelControl InflowRateUnit;
        private DevExpress.XtraEditors.LabelControl InitialDepthUnit;
        private DevExpress.XtraEditors.TextEdit InflowRate;
        private DevExpress.XtraEditors.TextEdit InitialDepth;
        private DevExpress.XtraEditors.CheckEdit UseInflowRate;
        private DevExpress.XtraEditors.SimpleButton ShowWaterWayTips;
        private DevExpress.XtraEditors.CheckEdit UseInitialWaterDepth;
        private DevExpress.XtraEditors.SimpleButton FormClose;
        private DevExpress.XtraEditors.SimpleButton FormCloseAfterUpdate;
        private DevExpress.XtraEditors.PanelControl FrameOfWaterWayBulk;
        private DevExpress.XtraEditors.PanelControl FrameOfWaterWayWidthSupplement;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProv;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProv;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ToolTipController toolTipDispEnv;
    }
}
