/*
 * Edits the pump/treatment station records held in the parent form's edit manager. A list box
 * shows the records by name, and picking one loads its fields and its time-series grid into the
 * detail panel. Each field edit is written straight back into the selected record, and
 * EventStopFlg keeps values loaded by the code from being written back. Manhole and duct-line
 * links are picked on the map: a button puts the parent into a selection mode, and the public Set
 * methods store the picked object's number. Adding and removing records rebuild the list through
 * DisplayData.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObdeLin.Data;
using SharpMap.Layers;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 下水道の処理場・ポンプ場(OBNODOR)の編集画面。
    /// ゲート人孔・ポンプ人孔と雨水・汚水・自由放流の吐口管路は地図上で選ぶ。
    /// 時系列の排水量とゲートの状態は入力時系列の個数だけ表で入力する。
    /// </summary>
    public partial class frmDuctPumpEdit : frmBaseSuccession
    {
        /// <summary>
        /// 編集中の処理場・ポンプ場
        /// </summary>
        private DuctLinePumpRecord _record;

        public frmDuctPumpEdit()
        {
            InitializeComponent();
            // Turned off before binding so the grid does not add a column for each property of the
            // bound rows. The only columns it shows come from the AddGridColumn calls below.
            grdPumpLevel.AutoGenerateColumns = false;
            AddGridColumn(grdPumpLevel, "PrecipitationDrainage", "雨水排水量" + Environment.NewLine + "(m3/s)", false);
            AddGridColumn(grdPumpLevel, "FilthyWaterDisplacement", "汚水排水量" + Environment.NewLine + "(m3/s)", false);
            AddGridColumn(grdPumpLevel, "GateState", "ゲート" + Environment.NewLine + "(0:閉 1:開)", false);
        }

        private DataManager EditManager
        {
            // Read on every access, so it follows whichever manager the parent holds at that
            // moment.
            get { return ParentInstance.EditManager; }
        }

        /// <summary>
        /// 処理場・ポンプ場の一覧を表示する
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            // Stops lstPumpBase_SelectedIndexChanged from reloading records while the items are
            // cleared and re-added. The finally block restores the flag even if the loop throws.
            EventStopFlg = true;
            try
            {
                lstPumpBase.Items.Clear();
                foreach (DuctLinePumpRecord record in dataManager.DuctLinePump.DuctLinePumpRecords)
                {
                    lstPumpBase.Items.Add(record.PumpBaseName);
                }
            }
            finally
            {
                EventStopFlg = false;
            }
            var records = dataManager.DuctLinePump.DuctLinePumpRecords;
            // Keeps the current record selected after a rebuild if it is still in the list, as
            // after an add. Otherwise it selects the first record, or null when the list is empty,
            // which disables the detail panel.
            DisplayRecord(records.Contains(_record) ? _record : records.FirstOrDefault());
        }

        /// <summary>
        /// 処理場・ポンプ場の内容を表示する。時系列は入力時系列の個数にそろえる。
        /// </summary>
        private void DisplayRecord(DuctLinePumpRecord record)
        {
            _record = record;
            EventStopFlg = true;
            try
            {
                // IndexOf works as a list index only because DisplayData adds the items in the
                // same order as the records.
                lstPumpBase.SelectedIndex = record == null ? -1 : EditManager.DuctLinePump.DuctLinePumpRecords.IndexOf(record);
                DetailFrame.Enabled = record != null;
                if (record == null)
                {
                    grdPumpLevel.DataSource = null;
                    return;
                }
                // Fits the stored time series to the input count. For example, with a count of 5,
                // a record with 3 rows gets 2 empty rows, and a record with 8 rows loses rows 5 to
                // 7. A count of 0 empties the series. Just viewing a record therefore changes its
                // data.
                int count = EditManager.InputOrderCount.InputCount;
                while (record.PumpLevelStatus.Count < count)
                {
                    record.PumpLevelStatus.Add(new DuctLinePumpLevelRecord());
                }
                if (record.PumpLevelStatus.Count > count)
                {
                    record.PumpLevelStatus.RemoveRange(count, record.PumpLevelStatus.Count - count);
                }
                txePumpBaseName.Text = record.PumpBaseName;
                txeGateManHole.Text = record.GateManHole.ToString();
                chkeIsGateUsed.Checked = record.IsGateUsed;
                txePumpManHole.Text = record.PumpManHole.ToString();
                txePumpWellArea.Text = record.PumpWellArea.ToString();
                txePumpWellInitialWaterLevel.Text = record.PumpWellInitialWaterLevel.ToString();
                // The radio index is cast straight to and from DrainWaterClass, so the radio items
                // must stay in the same order as the enum values.
                rgrpDrainWater.SelectedIndex = (int)record.DrainWaterDef;
                txeRainDischarge.Text = record.RainDischargeDuctLine.ToString();
                txeFilthyDischarge.Text = record.FilthyWaterDischargeDuctLine.ToString();
                txeFreeDischarge.Text = record.FreeDischargeDuctLine.ToString();
                // Binds the record's own list, so grid edits change its rows in place.
                grdPumpLevel.DataSource = new BindingSource(record.PumpLevelStatus, string.Empty);
            }
            finally
            {
                EventStopFlg = false;
            }
        }

        #region 地図上で選んだ人孔・管路の設定

        /// <summary>
        /// Does nothing when no record is selected. Otherwise it stores the number in the record
        /// and shows it in the text box.
        /// </summary>
        public void SetGateManHoleNumber(ManHoleRecord manHole)
        {
            if (_record == null) return;
            _record.GateManHole = manHole.ManHoleNumber;
            txeGateManHole.Text = manHole.ManHoleNumber.ToString();
        }

        public void SetPumpManHoleNumber(ManHoleRecord manHole)
        {
            if (_record == null) return;
            _record.PumpManHole = manHole.ManHoleNumber;
            txePumpManHole.Text = manHole.ManHoleNumber.ToString();
        }

        public void SetDischargeDuctLineRain(DuctLineRecord ductLine)
        {
            if (_record == null) return;
            _record.RainDischargeDuctLine = ductLine.DuctLineNumber;
            txeRainDischarge.Text = ductLine.DuctLineNumber.ToString();
        }

        public void SetDischargeDuctLineFilthy(DuctLineRecord ductLine)
        {
            if (_record == null) return;
            _record.FilthyWaterDischargeDuctLine = ductLine.DuctLineNumber;
            txeFilthyDischarge.Text = ductLine.DuctLineNumber.ToString();
        }

        public void SetDischargeDuctLineFree(DuctLineRecord ductLine)
        {
            if (_record == null) return;
            _record.FreeDischargeDuctLine = ductLine.DuctLineNumber;
            txeFreeDischarge.Text = ductLine.DuctLineNumber.ToString();
        }

        /// <summary>
        /// 地図上で人孔・管路を選ぶ状態にする
        /// </summary>
        private void StartSelectOnMap(frmMain.EditMode editMode, DisplayGuideType guide)
        {
            // With no record selected, the parent's mode is left unchanged. Otherwise the parent
            // is activated after its mode and guide are set, so the next map click goes to it in
            // the selection mode.
            if (_record == null) return;
            ParentInstance.EditState = editMode;
            ParentInstance.ChangeDisplayGuide(guide);
            ParentInstance.Activate();
        }

        private void sbtnGateManHole_Click(object sender, EventArgs e)
        {
            StartSelectOnMap(frmMain.EditMode.DuctPumpBaseGateManholeSelect, DisplayGuideType.DesignDuctLinePumpGateManHole);
        }

        private void sbtnPumpManHole_Click(object sender, EventArgs e)
        {
            StartSelectOnMap(frmMain.EditMode.DuctPumpBasePumpManholeSelect, DisplayGuideType.DesignDuctLinePumpPumpManHole);
        }

        private void sbtnRainDischarge_Click(object sender, EventArgs e)
        {
            StartSelectOnMap(frmMain.EditMode.DuctPumpDischargeRainSelect, DisplayGuideType.DesignDuctLinePumpRainDuctLine);
        }

        private void sbtnFilthyDischarge_Click(object sender, EventArgs e)
        {
            StartSelectOnMap(frmMain.EditMode.DuctPumpDischargeFilthySelect, DisplayGuideType.DesignDuctLinePumpSlurryDuctLine);
        }

        private void sbtnFreeDischarge_Click(object sender, EventArgs e)
        {
            StartSelectOnMap(frmMain.EditMode.DuctPumpDischargeFreeSelect, DisplayGuideType.DesignDuctLinePumpFreeFallDuctLine);
        }

        #endregion

        /// <summary>
        /// 入力欄の値を編集中の処理場・ポンプ場に書き込む
        /// </summary>
        private void Field_EditValueChanged(object sender, EventArgs e)
        {
            // Ignores changes made while DisplayRecord is loading, and changes made when no record
            // is selected.
            if (EventStopFlg || _record == null) return;
            double value;
            if (sender == txePumpBaseName)
            {
                _record.PumpBaseName = txePumpBaseName.Text;
                // Renames the matching list item so the list shows the new name. DisplayRecord
                // keeps SelectedIndex pointing at _record.
                lstPumpBase.Items[lstPumpBase.SelectedIndex] = _record.PumpBaseName;
            }
            else if (sender == chkeIsGateUsed)
            {
                _record.IsGateUsed = chkeIsGateUsed.Checked;
            }
            else if (sender == rgrpDrainWater)
            {
                _record.DrainWaterDef = (DuctLinePumpRecord.DrainWaterClass)rgrpDrainWater.SelectedIndex;
            }
            else if (double.TryParse(((TextEdit)sender).Text, out value))
            {
                if (sender == txePumpWellArea) _record.PumpWellArea = value;
                else if (sender == txePumpWellInitialWaterLevel) _record.PumpWellInitialWaterLevel = value;
            }
        }

        private void lstPumpBase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when the list has been cleared or has no selection, and then
            // there is nothing to load.
            if (EventStopFlg || lstPumpBase.SelectedIndex < 0) return;
            DisplayRecord(EditManager.DuctLinePump.DuctLinePumpRecords[lstPumpBase.SelectedIndex]);
        }

        /// <summary>
        /// 処理場・ポンプ場を追加する
        /// </summary>
        private void sbtnAdd_Click(object sender, EventArgs e)
        {
            var records = EditManager.DuctLinePump.DuctLinePumpRecords;
            // The default name comes from the count. For example, with 2 records the new one is
            // named ポンプ場3. After deleting one of three records, the next add gives the count 2
            // plus 1, so ポンプ場3 again.
            var record = new DuctLinePumpRecord { PumpBaseName = "ポンプ場" + (records.Count + 1) };
            records.Add(record);
            // Set before DisplayData so the rebuild selects the new record.
            _record = record;
            DisplayData(EditManager);
        }

        /// <summary>
        /// 選択中の処理場・ポンプ場を削除する
        /// </summary>
        private void sbtnRemove_Click(object sender, EventArgs e)
        {
            if (_record == null) return;
            // The second button, No, is the default, so pressing Enter does not delete the record.
            if (MessageBox.Show(this, _record.PumpBaseName + " を削除しますか？", "削除確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes) return;
            EditManager.DuctLinePump.DuctLinePumpRecords.Remove(_record);
            // Cleared so DisplayData falls back to the first remaining record.
            _record = null;
            DisplayData(EditManager);
        }


        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited into its bound row before the form is hidden.
            // The parent is then put back into Pointer mode so map clicks no longer pick objects
            // for this form.
            grdPumpLevel.EndEdit();
            ParentInstance.EditState = frmMain.EditMode.Pointer;
            FormHide();
        }
    }
}
