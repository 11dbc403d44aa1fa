/*
 * Lists manhole records in a grid whose columns are rebuilt on each DisplayData call: many bound
 * columns for OBNODOR, or for X-Ixravio a number column, two button columns and an outflow-rate
 * column. The two button-column fields also act as the layout flag. They are null in the OBNODOR
 * layout, so the formatting and click handlers do nothing there. Button clicks hand off to the
 * parent, either to pick a catchment area on the map or to store a chosen color and redraw the
 * catchment layer. Grid row indexes are used directly as indexes into ManHoleData.ManHoleRecords,
 * so the grid must stay bound to that list in its own order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 人孔(マンホール)の編集画面。人孔データの一覧を表で編集する。
    /// X-Ixravio では人孔ごとに集水域の作成(地図上で範囲を指定)と集水域の背景色、流出率を設定する。
    /// </summary>
    public partial class frmMHoleEdit : frmBaseSuccession
    {
        /// <summary>
        /// X-Ixravio の表の列：領域選択・背景色選択
        /// </summary>
        private DataGridViewButtonColumn _catchAreaColumn;
        private DataGridViewButtonColumn _colorColumn;

        public frmMHoleEdit()
        {
            InitializeComponent();
            grdManHole.AutoGenerateColumns = false;
        }

        /// <summary>
        /// DisplayData binds the list of the DataManager it receives, while the handlers read this
        /// property, so both are expected to be the same list.
        /// </summary>
        private ManHoleDataTable ManHoleData
        {
            get { return ParentInstance.EditManager.ManHoleData; }
        }

        /// <summary>
        /// 人孔データを表示する。列は解析エンジンに合わせて作る。
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            EventStopFlg = true;
            try
            {
                // Unbinding before the columns are cleared and rebinding after they are added
                // ensures the list binds to the finished set of columns.
                grdManHole.DataSource = null;
                grdManHole.Columns.Clear();
                if (dataManager.EngineClass == AnalyzeEngine.XIxravio)
                {
                    InitIxravioColumns();
                }
                else
                {
                    InitObnodorColumns();
                }
                grdManHole.DataSource = new BindingSource(dataManager.ManHoleData.ManHoleRecords, string.Empty);
            }
            finally
            {
                EventStopFlg = false;
            }
        }

        private void InitObnodorColumns()
        {
            var h1 = ManHoleDataTable.RowHeader1;
            var h2 = ManHoleDataTable.RowHeader2;
            AddGridColumn(grdManHole, "DrainageWardNumber", GridHeader(h1, h2, 0), false);
            AddGridColumn(grdManHole, "ManHoleNumber", GridHeader(h1, h2, 1), true);
            AddGridColumn(grdManHole, "ManHoleLocationX", GridHeader(h1, h2, 2), true);
            AddGridColumn(grdManHole, "ManHoleLocationY", GridHeader(h1, h2, 3), true);
            AddGridColumn(grdManHole, "ManHoleHigherGround", GridHeader(h1, h2, 4), false);
            AddGridColumn(grdManHole, "ManHoleMeshNumber", GridHeader(h1, h2, 5), true);
            AddGridColumn(grdManHole, "ExitFlag", GridHeader(h1, h2, 6), false);
            AddGridColumn(grdManHole, "ManHoleCrossSection", GridHeader(h1, h2, 7), false);
            AddGridColumn(grdManHole, "CatchmentArea", GridHeader(h1, h2, 8), false);
            AddGridColumn(grdManHole, "NoPenetrationAreaRate", GridHeader(h1, h2, 9), false);
            AddGridColumn(grdManHole, "EquivalentRoughDegree", GridHeader(h1, h2, 10), false);
            AddGridColumn(grdManHole, "SlopeIncline", GridHeader(h1, h2, 11), false);
            AddGridColumn(grdManHole, "RainDataNumber", GridHeader(h1, h2, 12), false);
            AddGridColumn(grdManHole, "PoolFunction_β", GridHeader(h1, h2, 13), false);
            AddGridColumn(grdManHole, "PoolFunction_α", GridHeader(h1, h2, 14), false);
            AddGridColumn(grdManHole, "BaseCutFlowQuantity", GridHeader(h1, h2, 15), false);
            AddGridColumn(grdManHole, "LevelCutFlowQuantity", GridHeader(h1, h2, 16), false);
            AddGridColumn(grdManHole, "RectangularDischarge", GridHeader(h1, h2, 17), false);
            // Null button columns mark the OBNODOR layout for CellFormatting and CellContentClick.
            _catchAreaColumn = null;
            _colorColumn = null;
        }

        private void InitIxravioColumns()
        {
            var header = ManHoleDataTable.IxravioRowHeader;
            AddGridColumn(grdManHole, "ManHoleNumber", header[0], true);
            // Every button in this column shows the column text "選択". The color column has empty
            // text and a flat style, so the back color set in CellFormatting shows as a color
            // swatch.
            _catchAreaColumn = new DataGridViewButtonColumn { HeaderText = header[1], Text = "選択", UseColumnTextForButtonValue = true };
            grdManHole.Columns.Add(_catchAreaColumn);
            _colorColumn = new DataGridViewButtonColumn { HeaderText = header[2], Text = "", UseColumnTextForButtonValue = true, FlatStyle = FlatStyle.Flat };
            grdManHole.Columns.Add(_colorColumn);
            AddGridColumn(grdManHole, "IxravioFlowOutRate", "流出率", false);
        }

        /// <summary>
        /// 指定した人孔の行を選択する
        /// </summary>
        public void SelectManHole(ManHoleRecord record)
        {
            int index = ManHoleData.ManHoleRecords.IndexOf(record);
            // Nothing happens when the record is not in the list or the grid has fewer rows than
            // the list.
            if (index < 0 || index >= grdManHole.Rows.Count) return;
            grdManHole.ClearSelection();
            grdManHole.Rows[index].Selected = true;
            // Scrolls the chosen row to the top of the visible area.
            grdManHole.FirstDisplayedScrollingRowIndex = index;
        }

        /// <summary>
        /// 背景色選択の列は人孔の集水域の色で塗る
        /// </summary>
        private void grdManHole_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Skips the OBNODOR layout, other columns and the header row, whose index is -1.
            if (_colorColumn == null || e.ColumnIndex != _colorColumn.Index || e.RowIndex < 0) return;
            // The stored color is an ARGB integer and is turned back into a Color for the cell.
            e.CellStyle.BackColor = Color.FromArgb(ManHoleData.ManHoleRecords[e.RowIndex].IxravioCatchAreaMeshColor);
        }

        /// <summary>
        /// 領域選択：地図上で人孔の集水域を作る。背景色選択：集水域の色を選ぶ。
        /// </summary>
        private void grdManHole_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only _catchAreaColumn is checked for null because both button columns are set and
            // cleared together.
            if (EventStopFlg || e.RowIndex < 0 || _catchAreaColumn == null) return;
            ManHoleRecord record = ManHoleData.ManHoleRecords[e.RowIndex];
            if (e.ColumnIndex == _catchAreaColumn.Index)
            {
                // The parent gets the manhole number and does the area picking on the map.
                ParentInstance.StartManHoleCatchArea(record.ManHoleNumber);
            }
            else if (e.ColumnIndex == _colorColumn.Index)
            {
                using (var dialog = new ColorDialog())
                {
                    dialog.Color = Color.FromArgb(record.IxravioCatchAreaMeshColor);
                    // Cancelling leaves the stored color unchanged and skips the redraw.
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    // 集水域は半透明で描くため、色の透明度は人孔の色の作成と同じ値にする
                    record.IxravioCatchAreaMeshColor = Color.FromArgb(200, dialog.Color).ToArgb();
                }
                // Picking pure red stores the ARGB value of (200, 255, 0, 0). Invalidating the row
                // makes CellFormatting repaint the swatch, and the parent then rebuilds the
                // catchment layer and redraws the map.
                grdManHole.InvalidateRow(e.RowIndex);
                ParentInstance.MakeIxravioCatchAreaLayer(true);
                ParentInstance.ReDrawMap(false);
            }
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited before the form hides, so the typed value is not
            // lost.
            grdManHole.EndEdit();
            FormHide();
        }
    }
}
