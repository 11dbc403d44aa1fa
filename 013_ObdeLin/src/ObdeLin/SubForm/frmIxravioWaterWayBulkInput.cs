/*
 * Shows a modal dialog that edits one WaterWayBulkConfig in place for drainage or sewer channels,
 * covering channel bottom height, width, initial water depth and inflow rate. The constructor
 * stores the config, relabels the controls, picks the input modes and copies config values into
 * the text boxes. After that, each edit handler writes parsed values straight back into the same
 * config object, and the OK button runs UpdateEditRecord once more for every checked group. The
 * radio, checkbox and Leave handlers keep which boxes are read-only or visible, the error marks
 * and whether OK is enabled in step with the user's choices.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Class;


namespace ObdeLin.SubForm
{
    public partial class frmIxravioWaterWayBulkInput : Form
    {
        /// <summary>
        /// Set while ViewEditData fills the text boxes, so the EditValueChanged handlers return
        /// early and do not write the loaded values back into the config mid-load.
        /// </summary>
        private bool _eventCancelFlg;
        /// <summary>
        /// The caller's config object; edit handlers and UpdateEditRecord change it in place, so
        /// the caller sees the edits through the reference it passed in.
        /// </summary>
        private WaterWayBulkConfig _config;
        public frmIxravioWaterWayBulkInput(WaterWayBulkConfig config, bool isWaterWay)
        {
            this.InitializeComponent();
            // Must be assigned before the radio indexes are set below, because the
            // SelectedIndexChanged handlers write mode flags into _config.
            this._config = config;

            // Relabels before values are loaded so that the sewer variant hides the inflow rate
            // controls from the start.
            ChangeTitleState(isWaterWay);
            // Starts height entry in depth mode and width entry in bulk mode; the
            // SelectedIndexChanged handlers set the matching read-only states and config flags.
            this.WaterWayHeihtInputMethods.SelectedIndex = 0;
            this.WaterWayWidthInputMethods.SelectedIndex = 1;
            ViewEditData();
        }
        /// <summary>
        /// シート上のパラメータ設定を抽出しダイアログに表示します。
        /// </summary>
        private void ViewEditData()
        {
            try
            {
                // Only the EditValueChanged handlers check this flag; the CheckedChanged handlers
                // fired by the Checked assignments below still update the config.
                _eventCancelFlg = true;
                // double.MinValue in a config field means "not set", and such fields are shown as
                // an empty box unless noted otherwise.
                string strText = "";

                // Forces the height group on, which through its CheckedChanged handler also sets
                // IsWaterWayHeight to true.
                UseWaterWayHeight.Checked = true;

                this.GroundAltiStart.Text = Convert.ToString(this._config.GroundAltiStart);
                this.GroundAltiEnd.Text = Convert.ToString(this._config.GroundAltiEnd);

                strText = "";
                // The epsilon comparison checks whether the stored height differs from the
                // double.MinValue sentinel.
                if (Math.Abs(this._config.WaterWayHeightStart - double.MinValue) > double.Epsilon)
                {
                    // The config stores bottom elevation, so the depth box shows ground minus
                    // bottom; for example ground 10.5 and bottom 8.2 give a depth of 2.3.
                    double depth = this._config.GroundAltiStart - this._config.WaterWayHeightStart;
                    strText = Convert.ToString(depth);
                }
                this.HeightDepthStart.Text = strText;

                strText = "";
                if (Math.Abs(this._config.WaterWayHeightEnd - double.MinValue) > double.Epsilon)
                {
                    double depth = this._config.GroundAltiEnd - this._config.WaterWayHeightEnd;
                    strText = Convert.ToString(depth);
                }
                this.HeightDepthEnd.Text = strText;

                strText = "";
                if (Math.Abs(this._config.WaterWayHeightStart - double.MinValue) > double.Epsilon)
                {
                    strText = Convert.ToString(this._config.WaterWayHeightStart);
                }
                this.HeightAltiStart.Text = strText;

                strText = "";
                if (Math.Abs(this._config.WaterWayHeightEnd - double.MinValue) > double.Epsilon)
                {
                    strText = Convert.ToString(this._config.WaterWayHeightEnd);
                }
                this.HeightAltiEnd.Text = strText;

                UseWaterWayWidth.Checked = true;
                strText = "";
                if (Math.Abs(this._config.WaterWayWidthStart - double.MinValue) > double.Epsilon)
                {
                    strText = Convert.ToString(this._config.WaterWayWidthStart);
                }
                this.WidthSupplementStart.Text = strText;
                // Bulk mode stores its single width in WaterWayWidthStart, so the bulk box starts
                // with the same value as the interpolation start box.
                this.WidthBulk.Text = strText;

                strText = "";
                if (Math.Abs(this._config.WaterWayWidthEnd - double.MinValue) > double.Epsilon)
                {
                    strText = Convert.ToString(this._config.WaterWayWidthEnd);
                }
                this.WidthSupplementEnd.Text = strText;

                UseInitialWaterDepth.Checked = this._config.IsInitialDepth;
                if (Math.Abs(this._config.InitialDepth - double.MinValue) > double.Epsilon)
                {
                    strText = Convert.ToString(this._config.InitialDepth);
                }
                else
                {
                    // An unset initial depth is shown as 0 instead of an empty box, which still
                    // lies inside its 0 to 99.999 range.
                    strText = "0";
                }
                this.InitialDepth.Text = strText;

                UseInflowRate.Checked = this._config.IsInflowRate;
                if (Math.Abs(this._config.InflowRate - double.MinValue) > double.Epsilon)
                {
                    // A value equal to int.MinValue is shown as 100; when the value equals
                    // double.MinValue the box keeps the empty text set by the designer.
                    strText = this._config.InflowRate == int.MinValue ? "100" : Convert.ToString(this._config.InflowRate);
                    this.InflowRate.Text = Convert.ToString(strText);
                }
            }

            finally
            {
                // Runs even if a conversion throws, so the edit handlers are never left switched
                // off.
                _eventCancelFlg = false;
            }
        }
        /// <summary>
        /// ダイアログの値を編集クラスのパラメータに更新登録します
        /// </summary>
        private void UpdateEditRecord()
        {
            double tmpDouble;

            // Only checked groups are written, and a box whose text does not parse leaves the
            // earlier config value in place.
            if (UseWaterWayHeight.Checked)
            {
                switch (this.WaterWayHeihtInputMethods.SelectedIndex)
                {
                    //深さ
                    case 0:
                        if (double.TryParse(this.HeightDepthStart.Text, out tmpDouble))
                        {
                            _config.WaterWayHeightStart = tmpDouble;
                        }
                        if (double.TryParse(this.HeightDepthEnd.Text, out tmpDouble))
                        {
                            _config.WaterWayHeightEnd = tmpDouble;
                        }
                        break;
                    //底高標高
                    case 1:
                        if (double.TryParse(this.HeightAltiStart.Text, out tmpDouble))
                        {
                            _config.WaterWayHeightStart = tmpDouble;
                        }
                        if (double.TryParse(this.HeightAltiEnd.Text, out tmpDouble))
                        {
                            _config.WaterWayHeightEnd = tmpDouble;
                        }
                        break;
                }
            }

            if (UseWaterWayWidth.Checked)
            {
                switch (this.WaterWayWidthInputMethods.SelectedIndex)
                {
                    //補間
                    case 0:
                        if (double.TryParse(this.WidthSupplementStart.Text, out tmpDouble))
                        {
                            _config.WaterWayWidthStart = tmpDouble;
                        }
                        if (double.TryParse(this.WidthSupplementEnd.Text, out tmpDouble))
                        {
                            _config.WaterWayWidthEnd = tmpDouble;
                        }
                        break;
                    case 1:
                        // In bulk mode only WaterWayWidthStart carries the width.
                        if (double.TryParse(this.WidthBulk.Text, out tmpDouble))
                        {
                            _config.WaterWayWidthStart = tmpDouble;
                        }
                        // Resets the end width to the double.MinValue "not set" marker so that
                        // only the single bulk width remains.
                        _config.WaterWayWidthEnd = double.MinValue;
                        break;
                }
            }
            if (UseInitialWaterDepth.Checked)
            {
                if (double.TryParse(this.InitialDepth.Text, out tmpDouble))
                {
                    _config.InitialDepth = tmpDouble;
                }
            }

            if (UseInflowRate.Checked)
            {
                int tmpIntValue;
                // The rate is parsed as an integer, so text such as "50.5" fails and the earlier
                // value is kept.
                if (int.TryParse(this.InflowRate.Text, out tmpIntValue))
                {
                    _config.InflowRate = tmpIntValue;
                }
            }
        }
        /// <summary>
        /// 排水路・下水路に応じて表示文言を切り替えます
        /// </summary>
        private void ChangeTitleState(bool isWaterWay)
        {
            string strUseWaterWayHeight;
            string strhead;
            string strUseWaterWayWidth;
            string strHeightItems0;
            string strHeightItems1;
            bool dispInflowRate;

            // true selects drainage channel wording, false selects sewer pipe wording; only the
            // drainage variant shows the inflow rate row and its help button.
            if (isWaterWay)
            {
                strHeightItems0 = "水路深さ";
                strHeightItems1 = "水路底高標高";
                strUseWaterWayHeight = "水路底高";
                strUseWaterWayWidth = "水路幅";
                strhead = "パラメータ一括入力(排水路)";
                dispInflowRate = true;
            }
            else
            {
                strHeightItems0 = "管底高までの深さ";
                strHeightItems1 = "管底高標高";
                strUseWaterWayHeight = "下水路管底高";
                strUseWaterWayWidth = "管径";
                dispInflowRate = false;
                strhead = "パラメータ一括入力(下水路)";
            }
            // Assumes the designer's two radio items, with indexes 0 (depth) and 1 (elevation).
            this.WaterWayHeihtInputMethods.Properties.Items[0].Description = strHeightItems0;
            this.WaterWayHeihtInputMethods.Properties.Items[1].Description = strHeightItems1;
            this.UseWaterWayHeight.Text = strUseWaterWayHeight;
            this.UseWaterWayWidth.Text = strUseWaterWayWidth;

            this.UseInflowRate.Visible = dispInflowRate;
            this.InflowRate.Visible = dispInflowRate;
            this.InflowRateUnit.Visible = dispInflowRate;
            this.ShowWaterWayTips.Visible = dispInflowRate;

            this.Text = strhead;
        }
        // 水路の流入率ついて解説のヘルプ表示
        private void ShowWaterWayTips_Click(object sender, EventArgs e)
        {
            // The using block disposes the help dialog once its modal ShowDialog call returns.
            using (frmBulkInflowRateTips dialog = new frmBulkInflowRateTips())
            {
                dialog.ShowDialog(this);
            }
        }
        /// <summary>
        /// 水路幅の留意点についてのヘルプ表示
        /// </summary>
        private void ShowWaterWayWidthTips_Click(object sender, EventArgs e)
        {
            StringBuilder bld = new StringBuilder();
            bld.Append("十字路・三叉路・角部では縦方向と横方向別々に水路幅を設定できますが");
            bld.Append(Environment.NewLine);
            bld.Append("補完計算・一括入力では縦・横共に同じ値が入力されますので、異なる");
            bld.Append(Environment.NewLine);
            bld.Append("値を入力したい場合は個別に入力して下さい。");
            bld.Append(Environment.NewLine);
            bld.Append("");

            // Shows the width note as a modal warning box with one OK button.
            MessageBox.Show(bld.ToString(), "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// 入力方法のラジオボタン変更時イベント
        /// </summary>
        private void WaterWayHeihtInputMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stays null for any index other than 0 or 1, such as -1 with no selection, and in
            // that case nothing is changed.
            bool? enable = null;
            switch (WaterWayHeihtInputMethods.SelectedIndex)
            {
                //深さ
                case 0:
                    enable = true;
                    // Records the chosen mode in the config as soon as the selection changes, not
                    // only when OK is pressed.
                    this._config.IsWaterWayHeightOfAlti = false;
                    break;
                //底高標高
                case 1:
                    enable = false;
                    this._config.IsWaterWayHeightOfAlti = true;
                    break;
            }
            if (enable == null)
            {
                return;
            }
            // Exactly one pair of boxes is editable: depth boxes in mode 0, elevation boxes in
            // mode 1.
            HeightDepthStart.Properties.ReadOnly = !enable.Value;
            HeightDepthEnd.Properties.ReadOnly = !enable.Value;
            HeightAltiStart.Properties.ReadOnly = enable.Value;
            HeightAltiEnd.Properties.ReadOnly = enable.Value;
        }
        /// <summary>
        /// 入力方法のラジオボタン変更時イベント
        /// </summary>
        private void WaterWayWidthInputMethods_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool? enable = null;
            switch (WaterWayWidthInputMethods.SelectedIndex)
            {
                //補完
                case 0:
                    enable = true;
                    this._config.IsWaterWayWidthBulk = false;
                    break;
                //一括
                case 1:
                    enable = false;
                    this._config.IsWaterWayWidthBulk = true;
                    break;
            }
            if (enable == null)
            {
                return;
            }
            // Mode 0 lets the user edit the start and end boxes; mode 1 lets the user edit only
            // the single bulk box.
            this.WidthSupplementStart.Properties.ReadOnly = !enable.Value;
            this.WidthSupplementEnd.Properties.ReadOnly = !enable.Value;
            this.WidthBulk.Properties.ReadOnly = enable.Value;
        }
        /// <summary>
        /// 水路底高変更時
        /// </summary>
        private void UseWaterWayHeight_CheckedChanged(object sender, EventArgs e)
        {
            this._config.IsWaterWayHeight = UseWaterWayHeight.Checked;
            // Hiding the panel also hides its radio group and boxes, and UpdateEditRecord then
            // skips the height group.
            PanelOfWaterWayHight.Visible = UseWaterWayHeight.Checked;
        }
        /// <summary>
        /// 水路幅変更時
        /// </summary>
        private void UseWaterWayWidth_CheckedChanged(object sender, EventArgs e)
        {
            this._config.IsWaterWayWidth = UseWaterWayWidth.Checked;
            // Hidden width inputs are skipped by UpdateEditRecord as well.
            PanelOfWaterWayWidth.Visible = UseWaterWayWidth.Checked;
        }
        /// <summary>
        /// 初期水深変更時
        /// </summary>
        private void UseInitialWaterDepth_CheckedChanged(object sender, EventArgs e)
        {
            this._config.IsInitialDepth = UseInitialWaterDepth.Checked;
            // The box stays visible but becomes read-only, and the double validators skip
            // read-only boxes.
            this.InitialDepth.Properties.ReadOnly = !this._config.IsInitialDepth;
        }

        /// <summary>
        /// 流入率変更時
        /// </summary>
        private void UseInflowRate_CheckedChanged(object sender, EventArgs e)
        {
            this._config.IsInflowRate = UseInflowRate.Checked;
            // Keeps the box visible but makes it read-only when the rate is not used.
            this.InflowRate.Properties.ReadOnly = !this._config.IsInflowRate;
        }

        /// <summary>
        /// 編集内容を反映させ画面を閉じます
        /// </summary>
        private void FormCloseAfterUpdate_Click(object sender, EventArgs e)
        {
            // Writes the current texts into the config before DialogResult is set.
            this.UpdateEditRecord();
            // Setting DialogResult on a modal form closes it and returns OK to the caller of
            // ShowDialog.
            this.DialogResult = DialogResult.OK;
        }
        /// <summary>
        /// 編集内容を反映させずに画面を閉じます
        /// </summary>
        private void FormClose_Click(object sender, EventArgs e)
        {
            // Closes without calling UpdateEditRecord; values that the edit and checkbox handlers
            // already wrote into _config stay there.
            this.DialogResult = DialogResult.Cancel;
        }

        #region イベント　テキストボクスの値が変更された時

        /// <summary>
        /// 初期水深編集イベント
        /// </summary>
        private void InitialDepth_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double tmpDouble;

            // Text that cannot be parsed, such as an empty box, is ignored and the last stored
            // depth is kept.
            if (!double.TryParse(this.InitialDepth.Text, out tmpDouble))
            {
                return;
            }
            _config.InitialDepth = tmpDouble;
        }
        /// <summary>
        /// 地表面からの流入率編集イベント
        /// </summary>
        private void InflowRate_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            int tmpIntValue;

            if (!int.TryParse(this.InflowRate.Text, out tmpIntValue))
            {
                return;
            }

            _config.InflowRate = tmpIntValue;
        }
        #endregion
        #region 水路幅
        /// <summary>
        /// 水路幅編集イベント
        /// </summary>
        private void WidthSupplementStart_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            // Shared by WidthSupplementStart and WidthBulk, so the sender decides which box is
            // read; both write WaterWayWidthStart.
            TextEdit tb = sender as TextEdit;

            double val;
            if (!double.TryParse(tb.Text, out val))
            {
                return;
            }
            this._config.WaterWayWidthStart = val;
        }
        /// <summary>
        /// 水路幅編集イベント
        /// </summary>
        private void WidthSupplementEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double tmpDouble;

            if (!double.TryParse(this.WidthSupplementEnd.Text, out tmpDouble))
            {
                return;
            }

            _config.WaterWayWidthEnd = tmpDouble;
        }
        #endregion
        #region 水路底高
        /// <summary>
        /// 水路底高編集イベント
        /// </summary>
        private void HeightDepthStart_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double gAltitude;
            // Needs a parseable ground height; when GroundAltiStart is empty the config is left
            // unchanged.
            if (!double.TryParse(this.GroundAltiStart.Text, out gAltitude))
            {
                return;
            }

            double heightDepth;
            if (!double.TryParse(this.HeightDepthStart.Text, out heightDepth))
            {
                return;
            }

            // Turns the entered depth back into a bottom elevation; for example ground 12.0 and
            // depth 1.5 store 10.5 as the start height.
            double diffDepth = gAltitude - heightDepth;
            _config.WaterWayHeightStart = diffDepth;
        }
        private void HeightDepthEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double gAltitude;
            if (!double.TryParse(this.GroundAltiEnd.Text, out gAltitude))
            {
                return;
            }

            double heightDepth;
            if (!double.TryParse(this.HeightDepthEnd.Text, out heightDepth))
            {
                return;
            }

            // Same conversion for the end point: ground height at the end minus the entered depth.
            double diffDepth = gAltitude - heightDepth;
            _config.WaterWayHeightEnd = diffDepth;
        }

        /// <summary>
        /// 水路底高編集イベント
        /// </summary>
        private void HeightAltiStart_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double tmpDouble;

            if (!double.TryParse(this.HeightAltiStart.Text, out tmpDouble))
            {
                return;
            }

            // In elevation mode the typed value is stored as the start bottom height without
            // conversion.
            _config.WaterWayHeightStart = tmpDouble;
        }
        private void HeightAltiEnd_EditValueChanged(object sender, EventArgs e)
        {
            if (this._eventCancelFlg)
            {
                return;
            }
            double tmpDouble;

            if (!double.TryParse(this.HeightAltiEnd.Text, out tmpDouble))
            {
                return;
            }

            _config.WaterWayHeightEnd = tmpDouble;
        }
        #endregion
        /// <summary>
        /// テキストボックスにフォーカスが移った時に文字列を全選択
        /// </summary>
        private void TextEditOnEnter(object sender, EventArgs e)
        {
            TextEdit tb = sender as TextEdit;
            if (tb == null)
            {
                return;
            }
            // Read-only boxes are not selected, so the user cannot highlight text there that they
            // are not allowed to edit.
            if (!tb.Properties.ReadOnly)
            {
                tb.SelectAll();
            }
        }
        #region バリデート
        /// <summary>
        /// 整数チェック
        /// </summary>
        private void LeaveIntValidate(object sender, EventArgs e)
        {
            // Clears every error mark on the form, not just this box's, so at most one error is
            // shown at a time.
            this.dxErrorProv.ClearErrors();

            int val;
            TextEdit tb = sender as TextEdit;
            // Unparseable text returns without marking an error and without changing whether OK is
            // enabled.
            if (!int.TryParse(tb.Text, out val))
            {
                return;
            }
            // Unlike the two double validators, this check also runs when the box is read-only.
            ValidateIntValue(tb, val, 0, 100);
        }
        /// <summary>
        /// 実数:0～99.999の範囲チェック
        /// </summary>
        private void LeaveDouble2F3Validate(object sender, EventArgs e)
        {
            this.dxErrorProv.ClearErrors();

            double val;
            TextEdit tb = sender as TextEdit;
            // Read-only boxes are never checked, so a disabled field cannot block OK.
            if (tb.Properties.ReadOnly)
            {
                return;
            }

            if (!double.TryParse(tb.Text, out val))
            {
                return;
            }
            // Initial depth accepts zero; the bounds are inclusive, so 0 and 99.999 both pass.
            ValidateDoubleValue(tb, val, 0.0, 99.999);
        }
        /// <summary>
        /// 実数:0.001～99.999の範囲チェック
        /// </summary>
        private void LeaveDouble2F3ValidateWithOutZero(object sender, EventArgs e)
        {
            this.dxErrorProv.ClearErrors();

            double val;
            TextEdit tb = sender as TextEdit;
            if (tb.Properties.ReadOnly)
            {
                return;
            }

            if (!double.TryParse(tb.Text, out val))
            {
                return;
            }
            // Widths must be positive: 0.000 fails with min 0.001, while 0.001 passes.
            ValidateDoubleValue(tb, val, 0.001, 99.999);
        }
        /// <summary>
        /// 実数　入力範囲チェック
        /// </summary>
        private void ValidateDoubleValue(TextEdit ctrl, double compareValue, double min, double max)
        {
            // InvariantCulture keeps the decimal point in the message as "." whatever the system
            // locale.
            String errInputRange = "入力範囲は " + min.ToString(System.Globalization.CultureInfo.InvariantCulture) + " → " + max.ToString(System.Globalization.CultureInfo.InvariantCulture) + " です。";
            // Both bounds are inclusive; only values strictly outside min..max are rejected.
            if (compareValue < min || compareValue > max)
            {
                this.dxErrorProv.SetError(ctrl, errInputRange);
                // Moves focus back to the bad box so the user fixes it before going on.
                ctrl.Focus();
                this.FormCloseAfterUpdate.Enabled = false;
            }
            else
            {
                // Re-enables OK on any in-range value, so OK's state follows whichever box was
                // validated last.
                this.FormCloseAfterUpdate.Enabled = true;
            }
        }
        /// <summary>
        /// 整数　入力範囲チェック
        /// </summary>
        private void ValidateIntValue(TextEdit ctrl, int compareValue, int min, int max)
        {
            String errInputRange = "入力範囲は " + min.ToString(System.Globalization.CultureInfo.InvariantCulture) + " → " + max.ToString(System.Globalization.CultureInfo.InvariantCulture) + " です。";
            if (compareValue < min || compareValue > max)
            {
                // Same flow as ValidateDoubleValue: mark the box, refocus it and disable OK until
                // a value in range is entered.
                this.dxErrorProv.SetError(ctrl, errInputRange);
                ctrl.Focus();
                this.FormCloseAfterUpdate.Enabled = false;
            }
            else
            {
                this.FormCloseAfterUpdate.Enabled = true;
            }
        }
        #endregion
    }
}
