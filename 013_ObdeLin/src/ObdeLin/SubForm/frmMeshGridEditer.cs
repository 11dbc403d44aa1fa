/*
 * Shows the mesh grid's cell size, counts, coordinate system number and bottom-left corner as
 * read-only values. It binds the mesh records to a grid whose columns depend on the analysis
 * engine. DisplayData must run before MoveActiveRowToMeshNumber, because it fills _meshList, whose
 * order the grid rows follow. The altitude controls give other code a user-chosen range through
 * the public properties. The show button checks that range before asking the parent's layer
 * manager to draw the altitude layer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// メッシュ状態画面。メッシュの範囲と数を示し、メッシュごとの値を表で編集する。
    /// 標高図の色分けの範囲(利用者が決めた最低・最高標高)もここで指定する。
    /// </summary>
    public partial class frmMeshGridEditer : frmBaseSuccession
    {
        /// <summary>
        /// 表に並べたメッシュ(メッシュ番号順)
        /// </summary>
        private IList<MeshRecord> _meshList = new List<MeshRecord>();

        public frmMeshGridEditer()
        {
            InitializeComponent();
            // Only the columns added by InitObnodorColumns or InitIxravioColumns are shown, not
            // one column per MeshRecord property.
            grdMesh.AutoGenerateColumns = false;
        }

        /// <summary>
        /// 標高図を利用者が決めた範囲で色分けするか [sic]
        /// </summary>
        public bool UserUserAlti
        {
            get { return chkeUserAlti.Checked; }
        }

        /// <summary>利用者が決めた最低標高(数値でなければ0)</summary>
        public double UserMinAlti
        {
            // Blank or non-numeric text, parsed in the current culture, reads as 0, so an empty
            // box is not rejected here. sbtnShowAltitude_Click rejects an empty pair because 0 >=
            // 0.
            get { double value; return double.TryParse(txeMinAlti.Text, out value) ? value : 0; }
        }

        /// <summary>利用者が決めた最高標高(数値でなければ0)</summary>
        public double UserMaxAlti
        {
            get { double value; return double.TryParse(txeMaxAlti.Text, out value) ? value : 0; }
        }

        /// <summary>
        /// メッシュの範囲と、メッシュごとの値を表示する
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            MeshDataTable meshData = dataManager.MeshMapData;
            bool isIxravio = dataManager.EngineClass == AnalyzeEngine.XIxravio;
            txeMeshWidth.Text = meshData.MeshWidth.ToString();
            txeMeshHeight.Text = meshData.MeshHeight.ToString();
            txeMeshXCount.Text = meshData.MeshXCount.ToString();
            txeMeshYCount.Text = meshData.MeshYCount.ToString();
            txeMeshSum.Text = meshData.MeshSum.ToString();
            // The calculated mesh count shown depends on the engine: the Ixravio count for that
            // engine, and the general count otherwise.
            txeValidMeshCount.Text = (isIxravio ? meshData.ValidIxravioMeshCount : meshData.ValidMeshCount).ToString();
            txeCoordinateNumber.Text = meshData.CoordinateNumber.ToString();
            txeBottomLeft.Text = meshData.BottomLeftLocationLeft + ", " + meshData.BottomLeftLocationTop;

            // A failed or null fetch leaves an empty list rather than null, so binding and
            // MoveActiveRowToMeshNumber still work.
            if (!meshData.GetMeshList(false, out _meshList) || _meshList == null)
            {
                _meshList = new List<MeshRecord>();
            }
            // The old binding is dropped before the columns are cleared, so the grid is unbound
            // while its columns are rebuilt for the current engine.
            grdMesh.DataSource = null;
            grdMesh.Columns.Clear();
            if (isIxravio)
            {
                InitIxravioColumns();
            }
            else
            {
                InitObnodorColumns();
            }
            // The grid is bound to _meshList itself, which keeps row i matching _meshList[i];
            // MoveActiveRowToMeshNumber relies on this.
            grdMesh.DataSource = new BindingSource(_meshList, string.Empty);
        }

        private void InitObnodorColumns()
        {
            // GridHeader picks the header for each column by index i, so the property array must
            // stay in the same order as these header rows.
            var h1 = MeshDataTable.RowHeader1;
            var h2 = MeshDataTable.RowHeader2;
            string[] properties =
            {
                "MeshNumber", "MeshType", "ConnectMeshNorth", "ConnectMeshEast", "ConnectMeshSouth", "ConnectMeshWest",
                "AverageGroundHigher", "NoBuildingRoughDegree", "BuildingShare", "NoPenetrationAreaRate",
                "WeatherStationNumber", "CatchmentManholeNumber", "DrainageWardNumber",
                "MeshRealXIndex", "MeshRealYIndex", "MeshHorizontalIndex", "MeshVerticalIndex",
            };
            for (int i = 0; i < properties.Length; i++)
            {
                // 地盤高から排水区番号までが入力できる値
                AddGridColumn(grdMesh, properties[i], GridHeader(h1, h2, i), i < 6 || i > 12);
            }
        }

        private void InitIxravioColumns()
        {
            AddGridColumn(grdMesh, "MeshNumber", "メッシュ" + Environment.NewLine + "番号", true);
            AddGridColumn(grdMesh, "IxravioMeshColIndex", "Ｉ番号", true);
            AddGridColumn(grdMesh, "IxravioMeshRowIndex", "Ｊ番号", true);
            AddGridColumn(grdMesh, "IxravioMeshAttribute", "メッシュ" + Environment.NewLine + "属性", true);
            // Only ground height, impervious area rate and initial depth pass false here, matching
            // the editable columns of the other layout.
            AddGridColumn(grdMesh, "AverageGroundHigher", "平均地盤高" + Environment.NewLine + "(標高m)", false);
            AddGridColumn(grdMesh, "IxravioLandCategoryMain", "地目", true);
            AddGridColumn(grdMesh, "IxravioBuildingRate", "建物" + Environment.NewLine + "占有率", true);
            AddGridColumn(grdMesh, "NoPenetrationAreaRate", "不浸透" + Environment.NewLine + "面積率(%)", false);
            AddGridColumn(grdMesh, "IxravioInitDepth", "初期水深" + Environment.NewLine + "(m)", false);
        }

        /// <summary>
        /// 区分の値は画面の呼び名で表示する
        /// </summary>
        private void grdMesh_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Enum values are replaced with display values: MeshType shows as its number, and the
            // Ixravio types show their ToStringValue text.
            if (e.Value is MeshDataTable.MeshType)
            {
                e.Value = (int)(MeshDataTable.MeshType)e.Value;
            }
            else if (e.Value is IxravioMeshClass)
            {
                e.Value = ((IxravioMeshClass)e.Value).ToStringValue();
            }
            else if (e.Value is IxravioLandCategory)
            {
                e.Value = ((IxravioLandCategory)e.Value).ToStringValue();
            }
            else if (e.Value is IxravioBuildingRate)
            {
                e.Value = ((IxravioBuildingRate)e.Value).ToStringValue();
            }
            else
            {
                // Other values keep the grid's default formatting, so FormattingApplied is set
                // only after a conversion.
                return;
            }
            e.FormattingApplied = true;
        }

        /// <summary>
        /// 指定したメッシュの行を選択する
        /// </summary>
        public void MoveActiveRowToMeshNumber(int meshNumber)
        {
            // Row index equals list index because the grid is bound to _meshList. The loop stops
            // at the shorter of the two counts, and if no mesh matches, the current row is left
            // unchanged.
            for (int index = 0; index < _meshList.Count && index < grdMesh.Rows.Count; index++)
            {
                if (_meshList[index].MeshNumber == meshNumber)
                {
                    grdMesh.CurrentCell = grdMesh.Rows[index].Cells[0];
                    return;
                }
            }
        }

        /// <summary>
        /// 標高図を表示する。範囲を指定した場合は入力した最低・最高標高で色分けする。
        /// </summary>
        private void sbtnShowAltitude_Click(object sender, EventArgs e)
        {
            // The range check applies only when the user range is turned on. With it off, the
            // typed values are still passed on but are not checked.
            if (UserUserAlti && UserMinAlti >= UserMaxAlti)
            {
                MessageBox.Show(this, "最低標高より大きい最高標高を入力してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The maximum altitude is passed before the minimum.
            ParentInstance.MapLayerManager.DisplayAltitudeLayer(ParentInstance.EditManager, UserUserAlti, UserMaxAlti, UserMinAlti);
            ParentInstance.ReDrawMap(false);
        }

        private void chkeUserAlti_CheckedChanged(object sender, EventArgs e)
        {
            // The range boxes can be edited only while the check box is on, matching their
            // disabled state when the form opens.
            txeMinAlti.Enabled = UserUserAlti;
            txeMaxAlti.Enabled = UserUserAlti;
        }


        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Commits any cell still being edited to its bound record before the form hides, so
            // that value is not lost.
            grdMesh.EndEdit();
            FormHide();
        }
    }
}
