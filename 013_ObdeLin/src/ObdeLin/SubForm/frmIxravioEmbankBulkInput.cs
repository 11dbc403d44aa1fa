/*
 * Runs a modal dialog that edits a caller-owned EmbankBulkConfig in place. It shows the start and
 * end ground altitudes and lets the user enter the embankment height in one of two ways: as a
 * height above ground (mode 0) or as an absolute altitude (mode 1). The config stores only the
 * absolute altitude, so each relative field shows the stored value minus the ground value. The
 * change handlers write every parsable edit straight into the config, and the OK button applies
 * the active pair once more before it closes the dialog.
 */
using System;
using System.Windows.Forms;
using ObdeLin.Class.AssistEdit;

namespace ObdeLin.SubForm
{
    public class frmIxravioEmbankBulkInput : Form
    {
        /// <summary>
        /// The caller's object, written to directly, so edits made in the handlers stay in it
        /// whichever button closes the dialog.
        /// </summary>
        private EmbankBulkConfig _config;
        /// <summary>
        /// True while ViewEditData fills the text boxes, so the EditValueChanged handlers skip
        /// writing the loaded text back into the config.
        /// </summary>
        private bool _eventCancelFlg;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton FormCloseAfterUpdate;
        private DevExpress.XtraEditors.SimpleButton FormClose;
        private DevExpress.XtraEditors.GroupControl FrameOfWaterWayWidth;
        private DevExpress.Utils.ToolTipController toolTipDispEnv;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProv;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProv;
        private DevExpress.XtraEditors.PanelControl PanelOfWaterWayHight;
        private DevExpress.XtraEditors.LabelControl HeightEndTitle;
        private DevExpress.XtraEditors.TextEdit GroundAltiStart;
        private DevExpress.XtraEditors.LabelControl HeightAltiEndUnit;
        private DevExpress.XtraEditors.RadioGroup EmbankHeightInputMethods;
        private DevExpress.XtraEditors.LabelControl HeightAltiStartUnit;
        private DevExpress.XtraEditors.TextEdit GroundAltiEnd;
        private DevExpress.XtraEditors.LabelControl HeightDepthEndUnit;
        private DevExpress.XtraEditors.TextEdit HeightStart;
        private DevExpress.XtraEditors.LabelControl HeightDepthStartUnit;
        private DevExpress.XtraEditors.TextEdit HeightEnd;
        private DevExpress.XtraEditors.LabelControl GroundAltiEndUnit;
        private DevExpress.XtraEditors.TextEdit HeightAltiStart;
        private DevExpress.XtraEditors.LabelControl GroundAltiStartUnit;
        private DevExpress.XtraEditors.TextEdit HeightAltiEnd;
        private DevExpress.XtraEditors.LabelControl HeightStartTitle;
        private DevExpress.XtraEditors.LabelControl HeightAltiTitle;

        /// <summary>
        /// InitializeComponent must run first so the controls exist. Mode 0 is then chosen before
        /// the fields are filled, so the dialog opens in mode 0 whatever IsEmbankHeightOfAlti
        /// holds.
        /// </summary>
        public frmIxravioEmbankBulkInput(EmbankBulkConfig config)
        {
            InitializeComponent();
            _config = config;
            EmbankHeightInputMethods.SelectedIndex = 0;
            ViewEditData();
        }

        /// <summary>
        /// Fills both field pairs from the same stored altitudes; double.MinValue marks an unset
        /// altitude and leaves its fields empty. Example: ground 10.5 and stored 12.0 give
        /// HeightStart 1.5 and HeightAltiStart 12.
        /// </summary>
        private void ViewEditData()
        {
            try
            {
                // Reset in finally, so a failing conversion cannot leave the handlers switched
                // off.
                _eventCancelFlg = true;
                string strValue = "";
                GroundAltiStart.Text = Convert.ToString(_config.GroundAltiStart);
                GroundAltiEnd.Text = Convert.ToString(_config.GroundAltiEnd);

                strValue = "";
                // Equals zero only when the stored value is exactly double.MinValue; any real
                // altitude leaves a huge positive difference.
                if (Math.Abs(_config.EmbankHeightStart - double.MinValue) > double.Epsilon)
                {
                    // The relative height is the stored altitude minus the ground altitude.
                    double dblEmbankHeight = _config.EmbankHeightStart - _config.GroundAltiStart;
                    strValue = Convert.ToString(dblEmbankHeight);
                }
                HeightStart.Text = strValue;

                strValue = "";
                if (Math.Abs(_config.EmbankHeightEnd - double.MinValue) > double.Epsilon)
                {
                    var dblEmbankHeight = _config.EmbankHeightEnd - _config.GroundAltiEnd;
                    strValue = Convert.ToString(dblEmbankHeight);
                }
                HeightEnd.Text = strValue;

                strValue = "";
                // The absolute field shows the stored altitude unchanged.
                if (Math.Abs(_config.EmbankHeightStart - double.MinValue) > double.Epsilon)
                {
                    strValue = Convert.ToString(_config.EmbankHeightStart);
                }
                HeightAltiStart.Text = strValue;

                strValue = "";
                if (Math.Abs(_config.EmbankHeightEnd - double.MinValue) > double.Epsilon)
                {
                    strValue = Convert.ToString(_config.EmbankHeightEnd);
                }
                HeightAltiEnd.Text = strValue;
            }
            finally
            {
                _eventCancelFlg = false;
            }
        }

        /// <summary>
        /// Reads only the pair that matches the selected mode. Empty or unparsable text leaves that
        /// config value as it was, so an unset double.MinValue stays unset. Example: in mode 0,
        /// ground 10 and HeightStart 2.5 store 12.5.
        /// </summary>
        private void UpdateEditRecord()
        {
            double value;
            switch (EmbankHeightInputMethods.SelectedIndex)
            {
                case 0:
                    if (double.TryParse(HeightStart.Text, out value))
                    {
                        _config.EmbankHeightStart = _config.GroundAltiStart + value;
                    }
                    if (double.TryParse(HeightEnd.Text, out value))
                    {
                        _config.EmbankHeightEnd = _config.GroundAltiEnd + value;
                    }
                    break;
                case 1:
                    if (double.TryParse(HeightAltiStart.Text, out value))
                    {
                        _config.EmbankHeightStart = value;
                    }
                    if (double.TryParse(HeightAltiEnd.Text, out value))
                    {
                        _config.EmbankHeightEnd = value;
                    }
                    break;
            }
        }

        /// <summary>
        /// Makes only the chosen pair editable and records the mode in the config; an index other
        /// than 0 or 1 changes nothing.
        /// </summary>
        private void EnbankHeightInputMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool? enabled;
            switch (EmbankHeightInputMethods.SelectedIndex)
            {
                case 0:
                    enabled = true;
                    _config.IsEmbankHeightOfAlti = false;
                    break;
                case 1:
                    enabled = false;
                    _config.IsEmbankHeightOfAlti = true;
                    break;
                default:
                    enabled = null;
                    break;
            }
            if (enabled == null)
            {
                return;
            }
            // In mode 0 the relative pair is editable and the absolute pair is read-only; mode 1
            // reverses this.
            HeightStart.Properties.ReadOnly = !enabled.Value;
            HeightEnd.Properties.ReadOnly = !enabled.Value;
            HeightAltiStart.Properties.ReadOnly = enabled.Value;
            HeightAltiEnd.Properties.ReadOnly = enabled.Value;
        }

        /// <summary>
        /// Applies the fields once more before setting DialogResult, which closes the modal form
        /// with OK.
        /// </summary>
        private void FormCloseAfterUpdate_Click(object sender, EventArgs e)
        {
            UpdateEditRecord();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Selects the whole text on entry, but only in an editable field, so read-only values are
        /// not highlighted.
        /// </summary>
        private void TextEditOnEnter(object sender, EventArgs e)
        {
            var editControl = sender as DevExpress.XtraEditors.TextEdit;
            if (editControl == null)
            {
                return;
            }
            if (!editControl.Properties.ReadOnly)
            {
                editControl.SelectAll();
            }
        }

        /// <summary>
        /// Closes with Cancel; values already written by the change handlers are not undone.
        /// </summary>
        private void FormClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Stores ground plus height as the start altitude as soon as both texts parse; otherwise
        /// it returns without changing anything. The absolute field is not refreshed here.
        /// </summary>
        private void HeightStart_EditValueChanged(object sender, EventArgs e)
        {
            if (_eventCancelFlg)
            {
                return;
            }
            double groundAlti;
            // The ground text was produced by Convert.ToString in ViewEditData, so it parses back
            // with the same culture.
            if (!double.TryParse(GroundAltiStart.Text, out groundAlti))
            {
                return;
            }
            double height;
            if (!double.TryParse(HeightStart.Text, out height))
            {
                return;
            }

            var alti = groundAlti + height;
            _config.EmbankHeightStart = alti;

        }

        /// <summary>
        /// Works like the start handler, using the end ground and end height.
        /// </summary>
        private void HeightEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (_eventCancelFlg)
            {
                return;
            }
            double groundAlti;
            if (!double.TryParse(GroundAltiEnd.Text, out groundAlti))
            {
                return;
            }
            double height;
            if (!double.TryParse(HeightEnd.Text, out height))
            {
                return;
            }

            var alti = groundAlti + height;
            _config.EmbankHeightEnd = alti;
        }

        /// <summary>
        /// In absolute mode the typed value is stored as it is, with no ground offset.
        /// </summary>
        private void HeightAltiStart_EditValueChanged(object sender, EventArgs e)
        {
            if (_eventCancelFlg)
            {
                return;
            }
            double alti;
            if (!double.TryParse(HeightAltiStart.Text, out alti))
            {
                return;
            }

            _config.EmbankHeightStart = alti;
        }

        /// <summary>
        /// Works like the start handler for the end altitude; unparsable text is ignored.
        /// </summary>
        private void HeightAltiEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (_eventCancelFlg)
            {
                return;
            }
            double alti;
            if (!double.TryParse(HeightAltiEnd.Text, out alti))
            {
                return;
            }

            _config.EmbankHeightEnd = alti;
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds the tooltip controller and both error providers
            // created in InitializeComponent.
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
            components = new System.ComponentModel.Container();
            this.FormCloseAfterUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.FormClose = new DevExpress.XtraEditors.SimpleButton();
            this.FrameOfWaterWayWidth = new DevExpress.XtraEditors.GroupControl();
            this.PanelOfWaterWayHight = new DevExpress.XtraEditors.PanelControl();
            this.HeightEndTitle = new DevExpress.XtraEditors.LabelControl();
            this.GroundAltiStart = new DevExpress.XtraEditors.TextEdit();
            this.HeightAltiEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.EmbankHeightInputMethods = new DevExpress.XtraEditors.RadioGroup();
            this.toolTipDispEnv = new DevExpress.Utils.ToolTipController(this.components);
            this.HeightAltiStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.GroundAltiEnd = new DevExpress.XtraEditors.TextEdit();
            this.HeightDepthEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightStart = new DevExpress.XtraEditors.TextEdit();
            this.HeightDepthStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightEnd = new DevExpress.XtraEditors.TextEdit();
            this.GroundAltiEndUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiStart = new DevExpress.XtraEditors.TextEdit();
            this.GroundAltiStartUnit = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiEnd = new DevExpress.XtraEditors.TextEdit();
            this.HeightStartTitle = new DevExpress.XtraEditors.LabelControl();
            this.HeightAltiTitle = new DevExpress.XtraEditors.LabelControl();
            this.dxValidationProv = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.dxErrorProv = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidth)).BeginInit();
            this.FrameOfWaterWayWidth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayHight)).BeginInit();
            this.PanelOfWaterWayHight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmbankHeightInputMethods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).BeginInit();
            this.SuspendLayout();
            // 
            // FormCloseAfterUpdate
            // 
            this.FormCloseAfterUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormCloseAfterUpdate.Appearance.Options.UseFont = true;
            this.FormCloseAfterUpdate.Location = new System.Drawing.Point(195, 200);
            this.FormCloseAfterUpdate.Name = "FormCloseAfterUpdate";
            this.FormCloseAfterUpdate.Size = new System.Drawing.Size(82, 34);
            this.FormCloseAfterUpdate.TabIndex = 7;
            this.FormCloseAfterUpdate.Text = "OK";
            this.FormCloseAfterUpdate.Click += new System.EventHandler(this.FormCloseAfterUpdate_Click);
            // 
            // FormClose
            // 
            this.FormClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormClose.Appearance.Options.UseFont = true;
            this.FormClose.Location = new System.Drawing.Point(301, 200);
            this.FormClose.Name = "FormClose";
            this.FormClose.Size = new System.Drawing.Size(82, 34);
            this.FormClose.TabIndex = 8;
            this.FormClose.Text = "キャンセル";
            this.FormClose.Click += new System.EventHandler(this.FormClose_Click);
            // 
            // FrameOfWaterWayWidth
            // 
            this.FrameOfWaterWayWidth.Controls.Add(this.PanelOfWaterWayHight);
            this.FrameOfWaterWayWidth.Location = new System.Drawing.Point(12, 12);
            this.FrameOfWaterWayWidth.Name = "FrameOfWaterWayWidth";
            this.FrameOfWaterWayWidth.Size = new System.Drawing.Size(371, 182);
            this.FrameOfWaterWayWidth.TabIndex = 6;
            this.FrameOfWaterWayWidth.Text = "補間 or 一括";
            // 
            // PanelOfWaterWayHight
            // 
            this.PanelOfWaterWayHight.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.PanelOfWaterWayHight.Controls.Add(this.HeightEndTitle);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiStart);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.EmbankHeightInputMethods);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightStart);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightDepthStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiEndUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiStart);
            this.PanelOfWaterWayHight.Controls.Add(this.GroundAltiStartUnit);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiEnd);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightStartTitle);
            this.PanelOfWaterWayHight.Controls.Add(this.HeightAltiTitle);
            this.PanelOfWaterWayHight.Location = new System.Drawing.Point(5, 25);
            this.PanelOfWaterWayHight.Name = "PanelOfWaterWayHight";
            this.PanelOfWaterWayHight.Size = new System.Drawing.Size(355, 113);
            this.PanelOfWaterWayHight.TabIndex = 10;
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
            this.GroundAltiStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.GroundAltiStart.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GroundAltiStart.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GroundAltiStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.GroundAltiStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            // EmbankHeightInputMethods
            // 
            this.EmbankHeightInputMethods.Location = new System.Drawing.Point(8, 50);
            this.EmbankHeightInputMethods.Name = "EmbankHeightInputMethods";
            this.EmbankHeightInputMethods.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.EmbankHeightInputMethods.Properties.Appearance.Options.UseBackColor = true;
            this.EmbankHeightInputMethods.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.EmbankHeightInputMethods.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "盛土高さ"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "盛土高さ標高")});
            this.EmbankHeightInputMethods.Size = new System.Drawing.Size(110, 53);
            this.EmbankHeightInputMethods.TabIndex = 0;
            this.EmbankHeightInputMethods.ToolTip = "・盛土高さ\r\nメッシュ地盤高から、起点→終点の按分値を足し\r\n盛土高さに設定します。\r\n\r\n" +
                "・盛土高さ標高\r\n起点から終点を按分した値を、盛土高さに設定します。";
            this.EmbankHeightInputMethods.ToolTipController = this.toolTipDispEnv;
            this.EmbankHeightInputMethods.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Hand;
            this.EmbankHeightInputMethods.ToolTipTitle = "入力方法について";
            this.EmbankHeightInputMethods.SelectedIndexChanged += new System.EventHandler(this.EnbankHeightInputMethods_SelectedIndexChanged);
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
            this.GroundAltiEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.GroundAltiEnd.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.Black;
            this.GroundAltiEnd.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.GroundAltiEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.GroundAltiEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            // HeightStart
            // 
            this.HeightStart.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightStart.Location = new System.Drawing.Point(133, 53);
            this.HeightStart.Name = "HeightStart";
            this.HeightStart.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightStart.Properties.DisplayFormat.FormatString = "f3";
            this.HeightStart.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightStart.Properties.EditFormat.FormatString = "f3";
            this.HeightStart.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightStart.Properties.Mask.EditMask = "f3";
            this.HeightStart.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightStart.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightStart.Size = new System.Drawing.Size(76, 20);
            this.HeightStart.TabIndex = 1;
            this.HeightStart.ToolTip = "入力範囲 制限無し";
            this.HeightStart.ToolTipController = this.toolTipDispEnv;
            this.HeightStart.EditValueChanged += new System.EventHandler(this.HeightStart_EditValueChanged);
            this.HeightStart.Enter += new System.EventHandler(this.TextEditOnEnter);
            // 
            // HeightDepthStartUnit
            // 
            this.HeightDepthStartUnit.Location = new System.Drawing.Point(215, 55);
            this.HeightDepthStartUnit.Name = "HeightDepthStartUnit";
            this.HeightDepthStartUnit.Size = new System.Drawing.Size(11, 14);
            this.HeightDepthStartUnit.TabIndex = 7;
            this.HeightDepthStartUnit.Text = "ｍ";
            // 
            // HeightEnd
            // 
            this.HeightEnd.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.HeightEnd.Location = new System.Drawing.Point(245, 53);
            this.HeightEnd.Name = "HeightEnd";
            this.HeightEnd.Properties.Appearance.Options.UseTextOptions = true;
            this.HeightEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightEnd.Properties.DisplayFormat.FormatString = "f3";
            this.HeightEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightEnd.Properties.EditFormat.FormatString = "f3";
            this.HeightEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.HeightEnd.Properties.Mask.EditMask = "f3";
            this.HeightEnd.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.HeightEnd.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.HeightEnd.Size = new System.Drawing.Size(76, 20);
            this.HeightEnd.TabIndex = 2;
            this.HeightEnd.ToolTip = "入力範囲 制限無し";
            this.HeightEnd.ToolTipController = this.toolTipDispEnv;
            this.HeightEnd.EditValueChanged += new System.EventHandler(this.HeightEnd_EditValueChanged);
            this.HeightEnd.Enter += new System.EventHandler(this.TextEditOnEnter);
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
            this.HeightAltiStart.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightAltiStart.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightAltiStart.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightAltiStart.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightAltiStart.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            this.HeightAltiEnd.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.HeightAltiEnd.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.Options.UseTextOptions = true;
            this.HeightAltiEnd.Properties.AppearanceReadOnly.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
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
            // dxErrorProv
            // 
            this.dxErrorProv.ContainerControl = this;
            // 
            // frmIxravioEmbankBulkInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(395, 245);
            this.Controls.Add(this.FormCloseAfterUpdate);
            this.Controls.Add(this.FormClose);
            this.Controls.Add(this.FrameOfWaterWayWidth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIxravioEmbankBulkInput";
            ((System.ComponentModel.ISupportInitialize)(this.FrameOfWaterWayWidth)).EndInit();
            this.FrameOfWaterWayWidth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelOfWaterWayHight)).EndInit();
            this.PanelOfWaterWayHight.ResumeLayout(false);
            this.PanelOfWaterWayHight.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EmbankHeightInputMethods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GroundAltiEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeightAltiEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProv)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
