/*
 * Shows embankment groups as a list and edits the selected group through a grid of its records and
 * a set of fields, showing the frame that matches the analysis engine.
 * DisplayData(EmbankmentTable) refills the list and then passes a group to
 * DisplayData(EmbankmentGroup). A list click and EmbankMeshSelected also end in that overload,
 * which alone sets _group and fills every control from it. Field_EditValueChanged writes control
 * values back into _group. EventStopFlg is raised while controls are filled in code, so the
 * flag-checking handlers return early during those fills.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 盛土の編集画面。盛土はメッシュごとのグループで一覧にする。
    /// OBNODOR ではグループの名称と、辺ごとの盛土高さ・ボックスカルバートを表で編集する。
    /// X-Ixravio では盛土高さと、破堤・溢水の条件(時系列は frmIxravioOutFloodEdit)を編集する。
    /// </summary>
    public partial class frmEnbankEdit : frmBaseSuccession
    {
        /// <summary>
        /// 表示中の盛土データ
        /// </summary>
        private EmbankmentTable _table;

        /// <summary>
        /// 選択中の盛土グループ
        /// </summary>
        private EmbankmentGroup _group;

        public frmEnbankEdit()
        {
            InitializeComponent();
            grdEmbankment.AutoGenerateColumns = false;
            var h1 = EmbankmentTable.RowHeader1;
            var h2 = EmbankmentTable.RowHeader2;
            AddGridColumn(grdEmbankment, "MeshPosition", GridHeader(h1, h2, 0), true);
            AddGridColumn(grdEmbankment, "EnbankHeight", GridHeader(h1, h2, 1), false);
            // Both box culvert columns share the upper header h1[2] and differ only by h2[2] and
            // h2[3], so they read as one heading group.
            AddGridColumn(grdEmbankment, "BoxCalvertWidth", h1[2] + Environment.NewLine + h2[2], false);
            AddGridColumn(grdEmbankment, "BoxCalvertHeight", h1[2] + Environment.NewLine + h2[3], false);
        }

        private bool IsIxravio
        {
            // Reads the engine from the parent's EditManager on every call, so each DisplayData
            // picks up the current engine.
            get { return ParentInstance.EditManager.EngineClass == AnalyzeEngine.XIxravio; }
        }

        /// <summary>
        /// 盛土の一覧を表示する
        /// </summary>
        public void DisplayData(EmbankmentTable table)
        {
            _table = table;
            IxravioFrame.Visible = IsIxravio;
            sbtnBulkInput.Visible = IsIxravio;
            ObnodorFrame.Visible = !IsIxravio;
            // Clearing and adding list items can change the list's selection, and the flag stops
            // lstEmbankment_SelectedIndexChanged from acting on a half-built list.
            EventStopFlg = true;
            try
            {
                lstEmbankment.Items.Clear();
                foreach (EmbankmentGroup group in table.EnbankmentGroupRecords)
                {
                    // The mesh number is zero-padded to five digits, so mesh 123 is listed as
                    // "盛土00123".
                    lstEmbankment.Items.Add("盛土" + group.MeshNumber.ToString("00000"));
                }
            }
            finally
            {
                EventStopFlg = false;
            }
            // Keeps the previous group if the new table still contains it. Otherwise it takes the
            // first group, or null for an empty table, which clears the list selection and
            // disables DetailFrame.
            int index = _group == null ? -1 : table.EnbankmentGroupRecords.IndexOf(_group);
            DisplayData(index >= 0 ? _group : table.EnbankmentGroupRecords.FirstOrDefault());
        }

        /// <summary>
        /// 指定した盛土グループを選択して内容を表示する
        /// </summary>
        public void DisplayData(EmbankmentGroup group)
        {
            _group = group;
            EventStopFlg = true;
            try
            {
                // An index of -1 clears the list selection when there is no group. The flag stops
                // this change from calling back into this method.
                lstEmbankment.SelectedIndex = group == null ? -1 : _table.EnbankmentGroupRecords.IndexOf(group);
                DetailFrame.Enabled = group != null;
                // A new BindingSource over the group's own record list means grid edits go
                // straight into that group's records.
                grdEmbankment.DataSource = group == null ? null : new BindingSource(group.EmbankmentRecords, string.Empty);
                txeEmbankmentName.Text = group == null ? "" : group.EmbankmentName;
                txeBankHeight.Text = group == null ? "" : group.IxravioBankHeight.ToString();

                // With no group, a new record supplies default values for the controls. It is not
                // stored anywhere.
                IxravioOutFloodRecord outFlood = group == null ? new IxravioOutFloodRecord() : group.IxravioOutFlood;
                chkeOutFlood.Checked = outFlood.IsValid;
                // The condition enums start at 1 and the radio index starts at 0, so value 1
                // selects index 0. A value of 0 gives -1, which sbtnOutFloodValues_Click treats as
                // no choice.
                rgrpInflowCondition.SelectedIndex = (int)outFlood.InflowCondition - 1;
                rgrpFloodCondition.SelectedIndex = (int)outFlood.FloodCondition - 1;
                txeRiverBedSlope.Text = outFlood.RiverBedSlope.ToString();
                txeBreakWidth.Text = outFlood.BreakWidth.ToString();
                txeBreakDikeHeight.Text = outFlood.BreakDikeHeight.ToString();
                OutFloodFrame.Enabled = outFlood.IsValid;
            }
            finally
            {
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// 指定したメッシュの盛土を選択する
        /// </summary>
        public void EmbankMeshSelected(int meshNumber)
        {
            // Map selections that arrive before any table is shown are ignored.
            if (_table == null) return;
            EmbankmentGroup group;
            // If no group covers the mesh, the current selection stays as it is.
            if (_table.SearchGroup(meshNumber, out group))
            {
                DisplayData(group);
            }
        }

        private void lstEmbankment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips fills done in code and the -1 index seen when the selection is cleared.
            if (EventStopFlg || lstEmbankment.SelectedIndex < 0) return;
            DisplayData(_table.EnbankmentGroupRecords[lstEmbankment.SelectedIndex]);
        }

        /// <summary>
        /// 入力欄の値を選択中の盛土グループに書き込む
        /// </summary>
        private void Field_EditValueChanged(object sender, EventArgs e)
        {
            // _group is null while the table has no groups.
            if (EventStopFlg || _group == null) return;
            IxravioOutFloodRecord outFlood = _group.IxravioOutFlood;
            double value;
            if (sender == txeEmbankmentName)
            {
                _group.EmbankmentName = txeEmbankmentName.Text;
            }
            else if (sender == chkeOutFlood)
            {
                outFlood.IsValid = chkeOutFlood.Checked;
                OutFloodFrame.Enabled = outFlood.IsValid;
            }
            else if (sender == rgrpInflowCondition)
            {
                // This is the reverse of the mapping used when filling the controls, so index 0 is
                // stored as enum value 1.
                outFlood.InflowCondition = (InflowConditions)(rgrpInflowCondition.SelectedIndex + 1);
            }
            else if (sender == rgrpFloodCondition)
            {
                outFlood.FloodCondition = (FloodConditions)(rgrpFloodCondition.SelectedIndex + 1);
            }
            else if (double.TryParse(((TextEdit)sender).Text, out value))
            {
                // Reached only when the text edit's text parses as a double. Text such as "" or
                // "1.2a" leaves the stored value unchanged.
                if (sender == txeBankHeight) _group.IxravioBankHeight = value;
                else if (sender == txeRiverBedSlope) outFlood.RiverBedSlope = value;
                else if (sender == txeBreakWidth) outFlood.BreakWidth = value;
                else if (sender == txeBreakDikeHeight) outFlood.BreakDikeHeight = value;
            }
        }

        /// <summary>
        /// 河川水位または流入量の時系列を編集する
        /// </summary>
        private void sbtnOutFloodValues_Click(object sender, EventArgs e)
        {
            if (_group == null) return;
            // The time-series editor must know whether it edits river level or inflow, so the
            // flood condition has to be chosen first.
            if (rgrpFloodCondition.SelectedIndex < 0)
            {
                MessageBox.Show(this, "河川水位か流入量かを選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            using (var frm = new frmIxravioOutFloodEdit(ParentInstance))
            {
                // Passes true for RiverLevel and false for the other condition. The dialog is
                // modal and is disposed when it closes.
                frm.DisplayData(_group, _group.IxravioOutFlood.FloodCondition == FloodConditions.RiverLevel);
                frm.ShowDialog(this);
            }
        }


        /// <summary>
        /// 地図で起点と終点を選び、その間の盛土の盛土高を一括入力する
        /// </summary>
        private void sbtnBulkInput_Click(object sender, EventArgs e)
        {
            // The parent runs the map picking and the height entry. This form only starts it.
            ParentInstance.StartEmbankBulkInput();
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so the last typed value reaches its record before
            // the form hides.
            grdEmbankment.EndEdit();
            FormHide();
        }
    }
}
