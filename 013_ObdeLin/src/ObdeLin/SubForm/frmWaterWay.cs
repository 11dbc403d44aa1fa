/*
 * Edits waterway data for a map-based editor, in one of two layouts chosen by the analysis engine.
 * DisplayData binds a WaterWayDataTable as EditBuffer and lists the records that suit the engine:
 * X-Ixravio drainage ways, or OBNODOR ways that are not sewage. Selection can come from the list,
 * from map clicks (SelectWaterWay, SelectWaterWayDataRecord), from tab changes or from re-showing
 * the form, and each of these paths ends in DisplayRecord, which sets _group, _record and
 * SelectedWaterWay and fills the fields. Input handlers write each change straight into _record or
 * its group, and they skip work while EventStopFlg is set so that filling the fields in code is
 * not taken as an edit. Downstream-edge changes, downstream linking and the pump or sluice dialogs
 * refresh the map through ParentInstance.WaterWayMaker.
 */
using ObdeLin.Data;
using System.Drawing;
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.SubForm {
    /// <summary>
    /// 水路の編集画面。OBNODOR では水路(メッシュの辺ごと)の一覧と諸元、下流接続、ポンプ・樋門を、
    /// X-Ixravio では排水路(縦・横)の諸元を、地図で選んだ水路について表示・編集する。
    /// 入力はそのまま EditBuffer の水路データに書き込む。
    /// </summary>
    public partial class frmWaterWay : frmBaseSuccession {

        /// <summary>
        /// コピーした水路。Empty ならコピーしていない(画面を隠すと戻る)
        /// </summary>
        private WaterWayLocation _copiedWaterWay = WaterWayLocation.Empty;

        /// <summary>
        /// 一覧(lstWaterWay)の行に並べた水路
        /// </summary>
        private readonly List<WaterWayDataRecord> _listRecords = new List<WaterWayDataRecord>();

        /// <summary>
        /// 選択中の水路とそのグループ
        /// </summary>
        private WaterWayDataGroup _group;
        /// <summary>
        /// _record is the selected record and _group is its parent group; DisplayRecord keeps
        /// _group null whenever _record is null, so code that reads _group can rely on _record
        /// being set.
        /// </summary>
        private WaterWayDataRecord _record;

        public frmWaterWay() {
            InitializeComponent();
            // Starting empty makes frmWaterWay_VisibleChanged skip reselection until a waterway
            // has been chosen.
            SelectedWaterWay = WaterWayLocation.Empty;
            lblCopiedWaterWay.Text = "";
            // DisplayIxravio and the grating handler cast between IxravioGrating and the combo
            // index, so item positions must line up with the enum values.
            cmbIxravioGrating.Properties.Items.AddRange(IxravioGratingClassification.ToStringArray());
        }

        /// <summary>
        /// 編集対象の水路データ
        /// </summary>
        public WaterWayDataTable EditBuffer { get; set; }

        /// <summary>
        /// 選択している水路の位置
        /// </summary>
        public WaterWayLocation SelectedWaterWay { get; set; }

        /// <summary>
        /// Read afresh on each use; it decides the visible frame, which records are listed and
        /// which downstream-edge field is read and written.
        /// </summary>
        private bool IsIxravio {
            get { return ParentInstance.EditManager.EngineClass == AnalyzeEngine.XIxravio; }
        }

        /// <summary>
        /// 一覧に載せる水路か(X-Ixravio は排水路、OBNODOR は下水路でないもの)
        /// </summary>
        private bool IsWaterWay(WaterWayDataRecord record) {
            // In OBNODOR mode a record with neither flag set is still listed, because only sewage
            // records are excluded.
            return IsIxravio ? record.HasIxravioWaterWay : !record.HasIxravioSewage;
        }

        /// <summary>
        /// メッシュ辺の向き：縦(北・南)は 0、横(東・西)は 1
        /// </summary>
        private static int AxisOf(MeshBase.MeshDirection direction) {
            // The 0/1 result is also the tab page index in DisplayIxravio (0 = TabPageY, 1 =
            // TabPageX) and picks the Y or X width; any other direction gives -1.
            switch (direction) {
                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    return 0;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    return 1;
                default:
                    return -1;
            }
        }

        #region 表示

        /// <summary>
        /// 水路データを表示する
        /// </summary>
        public override void DisplayData(FileBase tblReference) {
            // The direct cast throws InvalidCastException if the table passed in is of another
            // FileBase type.
            EditBuffer = (WaterWayDataTable)tblReference;
            // InitIxravioLayout makes IxravioMainFrame visible, so the layout switch runs only on
            // the first call in X-Ixravio mode.
            if (IsIxravio && !IxravioMainFrame.Visible) {
                InitIxravioLayout();
            }
            // The previous flag is saved and restored rather than set to false, so an outer
            // caller's suppression survives; clearing and refilling the list would otherwise run
            // lstWaterWay_SelectedIndexChanged.
            bool prevEventStopFlg = EventStopFlg;
            EventStopFlg = true;
            try {
                lstWaterWay.Items.Clear();
                _listRecords.Clear();
                foreach (WaterWayDataGroup group in EditBuffer.WaterWayGroup) {
                    // _listRecords is kept parallel to the list box: item i shows _listRecords[i],
                    // which the selection handler and DisplayRecord depend on. For example, mesh
                    // 123 gives 水路00123 followed by the edge text in parentheses.
                    foreach (WaterWayDataRecord record in group.WaterWayRecords.Where(IsWaterWay)) {
                        lstWaterWay.Items.Add("水路" + group.MeshNumber.ToString("00000") + "(" + record.WaterWayPosition.ToDirectionString() + ")");
                        _listRecords.Add(record);
                    }
                }
            }
            finally {
                EventStopFlg = prevEventStopFlg;
            }
            // The old selection is kept only if that record is still listed after the refill;
            // otherwise nulls are passed, which clears the selection and disables both frames.
            bool isKept = _record != null && _listRecords.Contains(_record);
            DisplayRecord(isKept ? _group : null, isKept ? _record : null);
        }

        /// <summary>
        /// 水路の諸元を入力欄に表示する
        /// </summary>
        private void DisplayRecord(WaterWayDataGroup group, WaterWayDataRecord record) {
            // The group is dropped when there is no record, so _group and _record are either both
            // set or both null.
            _group = record == null ? null : group;
            _record = record;
            bool prevEventStopFlg = EventStopFlg;
            EventStopFlg = true;
            try {
                // IndexOf returns -1 for null or for an unlisted record, which clears the list
                // highlight.
                lstWaterWay.SelectedIndex = _listRecords.IndexOf(record);
                // With no record both frames are disabled and the early return leaves the earlier
                // values in the fields.
                ObnodorMainFrame.Enabled = record != null;
                IxravioMainFrame.Enabled = record != null;
                if (record == null) {
                    return;
                }
                MeshRecord mesh;
                // If the mesh lookup fails, mesh stays null, SelectedWaterWay keeps its old value
                // and the X-Ixravio ground height shows empty.
                ParentInstance.EditManager.MeshMapData.GetMeshRecord(group.MeshNumber, out mesh);
                // Each engine keeps its own downstream-edge field on the record.
                var downStreamEdge = IsIxravio ? record.IxravioDownStreamEdgeWaterWay : record.DownStreamEdge;
                if (mesh != null) {
                    SelectedWaterWay = new WaterWayLocation(group.MeshNumber, mesh.MeshHorizontalIndex, mesh.MeshVerticalIndex, record.WaterWayPosition, downStreamEdge, IsIxravio);
                }
                if (IsIxravio) {
                    DisplayIxravio(mesh);
                }
                else {
                    DisplayObnodor();
                }
            }
            finally {
                EventStopFlg = prevEventStopFlg;
            }
        }

        private void DisplayObnodor() {
            txeObnodorMeshNumber.Text = _group.MeshNumber.ToString();
            txeObnodorPosition.Text = _record.WaterWayPosition.ToDirectionString();
            txeWaterWayWidth.Text = _record.WaterWayWidth.ToString();
            txeWaterWayLength.Text = _record.WaterWayLength.ToString();
            txeIEdgeHeight.Text = _record.WaterWayIEdgeHeight.ToString();
            txeJEdgeHeight.Text = _record.WaterWayJEdgeHeight.ToString();
            txeDikeUpOrLeftHeight.Text = _record.DikeUpOrLeftHeight.ToString();
            txeDikeRightOrDownHeight.Text = _record.DikeRightOrDownHeight.ToString();
            txeRoughDegree.Text = _record.RoughDegreeCoefficient.ToString();
            txeInitialDepth.Text = _record.InitialDepth.ToString();
            // The radio index is the enum value minus one; ObnodorField_EditValueChanged adds the
            // one back.
            rgrpDownStreamEdge.SelectedIndex = (int)_record.DownStreamEdge - 1;
            // 未設定 is shown as no selection (-1); other values are used directly as the index, and
            // the handler casts the index back.
            rgrpIEdgeDivision.SelectedIndex = _record.WaterWayIEdgeDivision == MeshBase.WaterWatClass.未設定 ? -1 : (int)_record.WaterWayIEdgeDivision;
            rgrpJEdgeDivision.SelectedIndex = _record.WaterWayJEdgeDivision == MeshBase.WaterWatClass.未設定 ? -1 : (int)_record.WaterWayJEdgeDivision;
            lstDownConnect.Items.Clear();
            // A link slot with mesh number 0 is empty (SelectDownStream fills and clears slots
            // this way), so it is not listed.
            foreach (var down in _record.DownConnectWaterWay.Where(down => down.WaterWayMeshNumber != 0)) {
                lstDownConnect.Items.Add(down.WaterWayMeshNumber.ToString("00000") + "(" + down.WaterWayMeshDirection.ToDirectionString() + ")");
            }
        }

        private void DisplayIxravio(MeshRecord mesh) {
            int axis = AxisOf(_record.WaterWayPosition);
            // An edge with no axis leaves the X-Ixravio fields as they were.
            if (axis < 0) return;
            // A tab is shown only when the group has a drainage record on that axis.
            TabPageY.PageVisible = _group.WaterWayRecords.Any(rec => rec.HasIxravioWaterWay && AxisOf(rec.WaterWayPosition) == 0);
            TabPageX.PageVisible = _group.WaterWayRecords.Any(rec => rec.HasIxravioWaterWay && AxisOf(rec.WaterWayPosition) == 1);
            // DisplayRecord has EventStopFlg set at this point, so
            // IxravioWtrWayTabs_SelectedPageChanged returns without reselecting.
            IxravioWtrWayTabs.SelectedTabPageIndex = axis;
            // The single IxravioFrame is moved into the selected page; adding it to another
            // Controls collection takes it out of the previous page.
            IxravioWtrWayTabs.TabPages[axis].Controls.Add(IxravioFrame);

            OnMeshNumber.Text = _group.MeshNumber.ToString();
            // Three decimals, e.g. 12.3456 is shown as 12.346.
            OnMeshHeight.Text = mesh == null ? "" : mesh.AverageGroundHigher.ToString("####0.000");
            // Width is stored on the group once per axis (Y for vertical edges, X for horizontal
            // ones), while height is stored per record.
            IxravioWtrWayWidth.Text = (axis == 0 ? _group.IxravioWaterWayWidthY : _group.IxravioWaterWayWidthX).ToString();
            IxravioWtrWayHeight.Text = _record.IxravioWaterWayHeight.ToString();
            // The arrows follow the axis: ↓/↑ for a vertical way, ←/→ for a horizontal one.
            IxravioBottomEndConnect.Properties.Items[0].Description = axis == 0 ? "↓" : "←";
            IxravioBottomEndConnect.Properties.Items[1].Description = axis == 0 ? "↑" : "→";
            IxravioBottomEndConnect.SelectedIndex = (int)_record.IxravioDownStreamEdgeWaterWay - 1;
            // The four attributes map to indices 0–3 and any other value shows as 3; the array in
            // IxravioField_EditValueChanged maps them back, so both must keep the same order.
            switch (_record.IxravioWaterWayAttribute) {
                case IxravioWaterWayAttr.FlowDownInGroundSurface:
                    IxravioLowerFlow.SelectedIndex = 0;
                    break;
                case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                    IxravioLowerFlow.SelectedIndex = 1;
                    break;
                case IxravioWaterWayAttr.FixedWaterLv:
                    IxravioLowerFlow.SelectedIndex = 2;
                    break;
                default:
                    IxravioLowerFlow.SelectedIndex = 3;
                    break;
            }
            IxravioInitWaterDepth.Text = _group.IxravioInitDepthWaterWay.ToString();
            cmbIxravioGrating.SelectedIndex = (int)_group.IxravioWaterWayGrating;
            IxravioGratingValue.Text = _group.IxravioWaterWayGratingValue.ToString();
            // The grating value can only be typed in for Free; the grating handler keeps this in
            // step.
            IxravioGratingValue.Enabled = _group.IxravioWaterWayGrating == IxravioGrating.Free;
            IxravioIsFlow.Checked = _group.IxravioIsFlow;
            IxravioFlowCatchArea.Text = _group.IxravioFlowCatchArea.ToString();
            IxravioFlowCatchArea.Enabled = _group.IxravioIsFlow;
        }

        #endregion

        #region 選択

        /// <summary>
        /// 指定した水路を選択してフォームを表示する
        /// </summary>
        public void SelectWaterWay(int meshNumber, MeshBase.MeshDirection meshDirection) {
            WaterWayDataGroup group = null;
            WaterWayDataRecord record = null;
            // If the buffer is missing or the mesh has no group, group and record stay null and
            // DisplayRecord clears the form.
            if (EditBuffer != null && EditBuffer.SearchGroup(meshNumber, out group)) {
                // X-Ixravio の排水路は縦・横で選ぶ
                record = group.WaterWayRecords.FirstOrDefault(rec => IsWaterWay(rec) &&
                    (IsIxravio ? AxisOf(rec.WaterWayPosition) == AxisOf(meshDirection) : rec.WaterWayPosition == meshDirection));
            }
            DisplayRecord(group, record);
            // Show raises VisibleChanged, whose handler selects again from SelectedWaterWay.
            if (!Visible) {
                Show();
            }
        }

        /// <summary>
        /// 指定した水路を下流端の向きとともに選択する
        /// </summary>
        public void SelectWaterWayDataRecord(int meshNumber, MeshBase.MeshDirection meshDirection, MeshBase.WaterWatDirectioin wayDirection) {
            // After the normal selection, SelectedWaterWay is overwritten with the given edge and
            // downstream direction, even when no record matched.
            SelectWaterWay(meshNumber, meshDirection);
            MeshRecord mesh;
            if (ParentInstance.EditManager.MeshMapData.GetMeshRecord(meshNumber, out mesh)) {
                SelectedWaterWay = new WaterWayLocation(meshNumber, mesh.MeshHorizontalIndex, mesh.MeshVerticalIndex, meshDirection, wayDirection, IsIxravio);
            }
        }

        /// <summary>
        /// 選択中の水路を返す。選択が無ければ偽
        /// </summary>
        public bool GetSelectedWaterWayDataRecord(out WaterWayDataGroup waterWayDataGroup, out WaterWayDataRecord waterWayDataRecord) {
            waterWayDataGroup = _group;
            waterWayDataRecord = _record;
            return _record != null;
        }

        /// <summary>
        /// 選択中の水路の下流に、指定した水路を繋ぐ。既に繋がっていれば外す。
        /// </summary>
        public bool SelectDownStream(int meshNumber, MeshBase.MeshDirection meshDirection) {
            WaterWayDataGroup downGroup;
            WaterWayDataRecord downRecord;
            // Returns false when nothing is selected, when the target cannot be found, or when the
            // target is the selected record itself, so a way is never linked to itself.
            if (_record == null || !EditBuffer.SearchGroup(meshNumber, out downGroup) ||
                !EditBuffer.SearchRecord(meshDirection, ref downGroup, out downRecord) || downRecord == _record) {
                return false;
            }
            var links = _record.DownConnectWaterWay;
            var linked = links.FirstOrDefault(link => link.WaterWayMeshNumber == meshNumber && link.WaterWayMeshDirection == meshDirection);
            // Clicking an existing link removes it: the slot is reset to (0, なし) and becomes free
            // again.
            if (linked != null) {
                linked.WaterWayMeshNumber = 0;
                linked.WaterWayMeshDirection = MeshBase.MeshDirection.なし;
            }
            else {
                // 空き枠(メッシュ番号 0)に繋ぐ
                var free = links.FirstOrDefault(link => link.WaterWayMeshNumber == 0);
                // The number of slots is set by DownConnectWaterWay; when none is free the links
                // are left unchanged.
                if (free != null) {
                    free.WaterWayMeshNumber = meshNumber;
                    free.WaterWayMeshDirection = meshDirection;
                }
            }
            ParentInstance.WaterWayMaker.DisplaySelectedWaterWayFeature(_record);
            return true;
        }

        private void lstWaterWay_SelectedIndexChanged(object sender, EventArgs e) {
            // This ignores changes made in code and a cleared selection (-1).
            if (EventStopFlg || lstWaterWay.SelectedIndex < 0) return;
            WaterWayDataRecord record = _listRecords[lstWaterWay.SelectedIndex];
            // The group is taken from the record's ParentRefer, so the list does not have to store
            // groups.
            DisplayRecord(record.ParentRefer, record);
            ParentInstance.WaterWayMaker.DisplaySelectedWaterWayFeature(record);
            ParentInstance.ReDrawMap(false);
        }

        private void IxravioWtrWayTabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e) {
            if (EventStopFlg || _group == null) return;
            // Page 0 maps to north (vertical) and page 1 to east (horizontal); SelectWaterWay
            // matches by axis in this mode, so either edge on the axis finds the record.
            SelectWaterWay(_group.MeshNumber, IxravioWtrWayTabs.SelectedTabPageIndex == 0 ? MeshBase.MeshDirection.北側 : MeshBase.MeshDirection.東側);
            // _record is null when the group has no drainage way on that axis.
            if (_record != null) {
                ParentInstance.WaterWayMaker.DisplaySelectedWaterWayFeature(_record);
                ParentInstance.ReDrawMap(false);
            }
        }

        /// <summary>
        /// 表示されたときは選択中の水路を選び直し、隠したときはコピーを取り消す
        /// </summary>
        private void frmWaterWay_VisibleChanged(object sender, EventArgs e) {
            if (Visible) {
                // On showing, the form selects again from the stored location so the fields
                // reflect the current data; this is skipped until a buffer and a location exist.
                if (EditBuffer == null || SelectedWaterWay.IsEmpty) return;
                SelectWaterWay(SelectedWaterWay.MeshNumber, SelectedWaterWay.Direction);
                if (_record != null) {
                    ParentInstance.WaterWayMaker.DisplaySelectedWaterWayFeature(_record);
                }
            }
            else {
                // Hiding the form discards the copy and disables paste.
                _copiedWaterWay = WaterWayLocation.Empty;
                sbtnPaste.Enabled = false;
                lblCopiedWaterWay.Text = "";
            }
        }

        #endregion

        #region 入力

        /// <summary>
        /// OBNODOR の諸元の入力を水路に書き込む
        /// </summary>
        private void ObnodorField_EditValueChanged(object sender, EventArgs e) {
            // Shared handler for all OBNODOR fields; the sender decides which property is written.
            if (EventStopFlg || _record == null) return;
            if (sender == rgrpDownStreamEdge) {
                // Index plus one converts back to the enum; SelectedWaterWay is rebuilt with the
                // new downstream edge, keeping the mesh number, location and edge.
                _record.DownStreamEdge = (MeshBase.WaterWatDirectioin)(rgrpDownStreamEdge.SelectedIndex + 1);
                SelectedWaterWay = new WaterWayLocation(SelectedWaterWay.MeshNumber, SelectedWaterWay.Location, SelectedWaterWay.Direction, _record.DownStreamEdge, false);
                RedrawWaterWay();
                return;
            }
            if (sender == rgrpIEdgeDivision) {
                _record.WaterWayIEdgeDivision = (MeshBase.WaterWatClass)rgrpIEdgeDivision.SelectedIndex;
                return;
            }
            if (sender == rgrpJEdgeDivision) {
                _record.WaterWayJEdgeDivision = (MeshBase.WaterWatClass)rgrpJEdgeDivision.SelectedIndex;
                return;
            }
            double value;
            // Text that does not parse (in the current culture) is ignored, so the record keeps
            // its last valid value while the field shows what was typed.
            if (!double.TryParse(((TextEdit)sender).Text, out value)) return;
            if (sender == txeWaterWayWidth) _record.WaterWayWidth = value;
            else if (sender == txeWaterWayLength) _record.WaterWayLength = value;
            else if (sender == txeIEdgeHeight) _record.WaterWayIEdgeHeight = value;
            else if (sender == txeJEdgeHeight) _record.WaterWayJEdgeHeight = value;
            else if (sender == txeDikeUpOrLeftHeight) _record.DikeUpOrLeftHeight = value;
            else if (sender == txeDikeRightOrDownHeight) _record.DikeRightOrDownHeight = value;
            else if (sender == txeRoughDegree) _record.RoughDegreeCoefficient = value;
            else if (sender == txeInitialDepth) _record.InitialDepth = value;
        }

        /// <summary>
        /// X-Ixravio の諸元の入力を排水路に書き込む
        /// </summary>
        private void IxravioField_EditValueChanged(object sender, EventArgs e) {
            if (EventStopFlg || _record == null) return;
            if (sender == IxravioBottomEndConnect) {
                // Same offset by one as in DisplayIxravio; the rebuilt location is flagged for
                // X-Ixravio.
                _record.IxravioDownStreamEdgeWaterWay = (MeshBase.WaterWatDirectioin)(IxravioBottomEndConnect.SelectedIndex + 1);
                SelectedWaterWay = new WaterWayLocation(SelectedWaterWay.MeshNumber, SelectedWaterWay.Location, SelectedWaterWay.Direction, _record.IxravioDownStreamEdgeWaterWay, true);
                RedrawWaterWay();
                return;
            }
            if (sender == IxravioLowerFlow) {
                // The order must match the switch in DisplayIxravio; Math.Max turns a cleared
                // selection (-1) into the first attribute.
                IxravioWaterWayAttr[] attributes = { IxravioWaterWayAttr.FlowDownInGroundSurface, IxravioWaterWayAttr.FlowDownInSewageOrWaterWay, IxravioWaterWayAttr.FixedWaterLv, IxravioWaterWayAttr.WaterWayorSewageOnly };
                _record.IxravioWaterWayAttribute = attributes[Math.Max(0, IxravioLowerFlow.SelectedIndex)];
                return;
            }
            if (sender == cmbIxravioGrating) {
                // Grating and flow settings belong to the group, so they are shared by the
                // vertical and horizontal ways of a mesh.
                _group.IxravioWaterWayGrating = (IxravioGrating)cmbIxravioGrating.SelectedIndex;
                IxravioGratingValue.Enabled = _group.IxravioWaterWayGrating == IxravioGrating.Free;
                return;
            }
            if (sender == IxravioIsFlow) {
                _group.IxravioIsFlow = IxravioIsFlow.Checked;
                IxravioFlowCatchArea.Enabled = IxravioIsFlow.Checked;
                return;
            }
            double value;
            if (!double.TryParse(((TextEdit)sender).Text, out value)) return;
            if (sender == IxravioWtrWayWidth) {
                // The width goes to Y or X by the axis of the selected record, matching how
                // DisplayIxravio reads it.
                if (AxisOf(_record.WaterWayPosition) == 0) _group.IxravioWaterWayWidthY = value;
                else _group.IxravioWaterWayWidthX = value;
            }
            else if (sender == IxravioWtrWayHeight) _record.IxravioWaterWayHeight = value;
            else if (sender == IxravioInitWaterDepth) _group.IxravioInitDepthWaterWay = value;
            else if (sender == IxravioGratingValue) _group.IxravioWaterWayGratingValue = value;
            else if (sender == IxravioFlowCatchArea) _group.IxravioFlowCatchArea = value;
        }

        /// <summary>
        /// 下流端の変更を地図の水路に反映する
        /// </summary>
        private void RedrawWaterWay() {
            // The waterway layer is rebuilt first, then the selected feature is highlighted again
            // and the map is redrawn.
            ParentInstance.WaterWayMaker.MakeWaterWayLayer(false);
            ParentInstance.WaterWayMaker.DisplaySelectedWaterWayFeature(_record);
            ParentInstance.ReDrawMap(false);
        }

        /// <summary>
        /// ポンプ施設(OBNODOR)
        /// </summary>
        private void sbtnPumpBase_Click(object sender, EventArgs e) {
            if (_record == null) return;
            using (var frm = new frmPumpBase(ParentInstance)) {
                // The dialog works on the record's PumpData and is disposed when the using block
                // ends; the map is redrawn afterwards.
                frm.DisplayData(_record.PumpData);
            }
            RedrawWaterWay();
        }

        /// <summary>
        /// 樋門施設(OBNODOR)
        /// </summary>
        private void sbtnSluiceBase_Click(object sender, EventArgs e) {
            if (_record == null) return;
            using (var frm = new frmSluiceBase(ParentInstance)) {
                // Same as the pump dialog, but for the record's SluiceData.
                frm.DisplayData(_record.SluiceData);
            }
            RedrawWaterWay();
        }

        #endregion

        #region コピー・貼り付け・閉じる

        private void sbtnCopy_Click(object sender, EventArgs e) {
            if (_record == null) return;
            // Paste reads only MeshNumber and Direction from this value, so the location and
            // downstream edge given here do not matter.
            _copiedWaterWay = new WaterWayLocation(_group.MeshNumber, new Point(0, 0), _record.WaterWayPosition, MeshBase.WaterWatDirectioin.未設定, false);
            sbtnPaste.Enabled = true;
            // For example, mesh 42 gives コピー:00042 followed by the edge text in parentheses.
            lblCopiedWaterWay.Text = "コピー:" + _group.MeshNumber.ToString("00000") + "(" + _record.WaterWayPosition.ToDirectionString() + ")";
        }

        /// <summary>
        /// コピーした水路の諸元を選択中の水路に写す
        /// </summary>
        private void sbtnPaste_Click(object sender, EventArgs e) {
            // Paste does nothing without both a copy and a selected record.
            if (_copiedWaterWay.IsEmpty || _record == null) return;
            WaterWayDataGroup srcGroup;
            WaterWayDataRecord src;
            string msg = null;
            // The source is looked up again by mesh number and edge, so a source removed since
            // copying produces the message.
            if (!EditBuffer.SearchGroup(_copiedWaterWay.MeshNumber, out srcGroup) || !EditBuffer.SearchRecord(_copiedWaterWay.Direction, ref srcGroup, out src)) {
                msg = "コピー元の水路データが存在しません。";
            }
            else if (src == _record) {
                msg = "コピー元とコピー先が同一の水路です。";
            }
            else {
                // Only these eight OBNODOR dimensions are copied; the downstream edge, edge
                // divisions, links, pump and sluice data of the target are kept.
                _record.WaterWayWidth = src.WaterWayWidth;
                _record.WaterWayLength = src.WaterWayLength;
                _record.WaterWayIEdgeHeight = src.WaterWayIEdgeHeight;
                _record.WaterWayJEdgeHeight = src.WaterWayJEdgeHeight;
                _record.InitialDepth = src.InitialDepth;
                _record.DikeUpOrLeftHeight = src.DikeUpOrLeftHeight;
                _record.DikeRightOrDownHeight = src.DikeRightOrDownHeight;
                _record.RoughDegreeCoefficient = src.RoughDegreeCoefficient;
                // This refreshes the fields so they show the pasted values.
                DisplayRecord(_group, _record);
                return;
            }
            // On failure paste is disabled and the label cleared, but _copiedWaterWay keeps its
            // value until the form is hidden.
            MessageBox.Show(this, msg);
            sbtnPaste.Enabled = false;
            lblCopiedWaterWay.Text = "";
        }

        private void sbtnUpdate_Click(object sender, EventArgs e) {
            // Edits are already written to EditBuffer as they are made, so this button only calls
            // FormHide.
            FormHide();
        }

        #endregion


        private void InitIxravioLayout() {
            // This is a fixed X-Ixravio layout: the copy/paste buttons, titles, list and copy
            // label are hidden and moved to y positions beyond the 556-pixel height.
            Size = new System.Drawing.Size(539 , 556);

            sbtnCopy.Visible = false;
            sbtnCopy.Location = new System.Drawing.Point(17 , 471);
            sbtnPaste.Visible = false;
            sbtnPaste.Location = new System.Drawing.Point(126 , 471);
            sbtnUpdate.Location = new System.Drawing.Point(427 , 471);

            // A visible IxravioMainFrame is what DisplayData checks to avoid running this layout
            // again.
            IxravioMainFrame.Visible = true;
            IxravioMainFrame.Enabled = true;
            IxravioMainFrame.Location = new System.Drawing.Point(5 , 7);

            ObnodorMainFrame.Visible = false;
            ObnodorMainFrame.Enabled = false;

            lblTitle0001.Visible = false;
            lblTitle0001.Location = new Point(17 , 560);
            lblTitle0002.Visible = false;
            lblTitle0002.Location = new Point(17 , 560);
            lstWaterWay.Visible = false;
            lstWaterWay.Location = new System.Drawing.Point(17 , 574);
            lblCopiedWaterWay.Visible = false;
            lblCopiedWaterWay.Location = new System.Drawing.Point(19 , 606);
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            // components holds designer-created components and is disposed only when disposing
            // managed resources.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
