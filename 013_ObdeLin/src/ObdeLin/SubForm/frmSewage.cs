/*
 * Edits the buried sewer pipe values of the mesh groups held in EditBuffer and keeps the map
 * display in step with them. DisplayData(FileBase) loads the table and builds the list, whose rows
 * map to group indices through listIndexDict. A group is picked from the map (SelectWaterWay),
 * from the list, or by a tab change; SelectWaterWayToIxravio then fills the inputs for that
 * group's vertical or horizontal record. Each input's change handler passes one UpdateSewageField
 * member to UpdateWaterWayRecord, which writes that value straight into EditBuffer. EventStopFlg
 * is shared state: methods that fill inputs set it so the change events they raise do not write
 * back, and most handlers return while it is set. Changing the downstream end or the
 * cross-connection also rebuilds the map layer and redraws the map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObdeLin.Class;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

using SharpMap.Layers;
using SharpMap.Data.Providers;
using SharpMap.Data;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// Tool window that edits the buried sewer pipes of one mesh cell in EditBuffer. Each cell
    /// (group) can hold a vertical pipe, shown on tab 0 "縦", and a horizontal pipe, shown on tab 1
    /// "横". A single IxravioFrame panel of inputs is moved between the two tab pages. The cell-wide
    /// values (initial depth, cross-connection, slot width) live in CommonFrame and on the form.
    /// </summary>
    public class frmSewage : frmBaseSuccession
    {
        /// <summary>
        /// Tells UpdateWaterWayRecord which value to write back. Each input's change handler passes
        /// one member; the x/y members split the per-axis values, and the xy members apply to the
        /// whole group.
        /// </summary>
        private enum UpdateSewageField
        {
            下流接続端 = 1,
            下水路管径x,
            下水路管径y,
            下水路管高xy,
            下水路初期水深xy,
            下水路縦横結合,
            下水路スロット幅,
            下水路下流端流末処理,
            下水路管高x,
            下水路管高y,
        }

        #region メンバ変数

        /// <summary>
        /// Set by sbtnCopy_Click and read by sbtnPaste_Click. frmSewage_VisibleChanged resets it to
        /// WaterWayLocation.Empty when the form is hidden.
        /// </summary>
        private WaterWayLocation _copiedWaterWay = WaterWayLocation.Empty;
        /// <summary>
        /// Starts as the AppConfig setting and is flipped by a right double-click on CommonFrame.
        /// It decides whether the cross-connection input is shown and whether the user's choice or
        /// a forced "on" value is stored.
        /// </summary>
        private bool _isUsedCrossing;
        #endregion

        #region コンストラクタ
        public frmSewage(frmMain parentInstance)
            : base()
        {
            // Controls must exist before anything below touches them. ParentCallBack must be set
            // before AppConfig is read.
            InitializeComponent();
            ParentInstance = parentInstance;
            ParentCallBack = parentInstance;
            // EditBuffer is still unset at this point. The call only clears the list and resets
            // the inputs, so nothing reads the table yet.
            InitWaterWayList(true, true);
            lblCopiedWaterWay.Text = "";

            _isUsedCrossing = ParentCallBack.AppConfig.IsUsedCrossing;
            IxravioSewageCrossCombinationTitle.Visible = _isUsedCrossing;
            IxravioSewageCrossCombination.Visible = _isUsedCrossing;
        }

        #endregion

        #region デストラクタ
        public override void ReleaseEvent()
        {
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Holds the same frmMain as ParentInstance. It is the route to EditManager, WaterWayMaker,
        /// FormManager, AppConfig and ReDrawMap.
        /// </summary>
        private frmMain ParentCallBack
        {
            get;
            set;
        }

        /// <summary>
        /// 編集対象のファイル(上書きを許容する一時的なデータ)
        /// </summary>
        public WaterWayDataTable EditBuffer
        {
            get;
            set;
        }

        /// <summary>
        /// 選択している水路
        /// </summary>
        public WaterWayLocation SelectedWaterWay { get; set; }

        /// <summary>
        /// Maps a list row to an index in EditBuffer.WaterWayGroup. Only groups with a sewage
        /// record get a row, so rows and group indices differ. For example, if groups 0, 1 and 2
        /// exist and only 0 and 2 have sewage, row 0 maps to 0 and row 1 maps to 2.
        /// </summary>
        private Dictionary<int, int> listIndexDict = new Dictionary<int, int>();
        #endregion

        #region 入力値の表示
        /// <summary>
        /// 水路情報入力欄の初期化
        /// </summary>
        public void InitWaterWayFields(bool useSuspendLayout, bool wtrWayBaseClear)
        {
            // The flag is set so the Text assignments below do not raise a write-back through the
            // EditValueChanged handlers. The finally block always clears it, even if the caller
            // had set it, which is why some callers set it again afterwards.
            try
            {
                if (useSuspendLayout)
                {
                    this.SuspendLayout();
                }
                EventStopFlg = true;

                IxravioWtrWayWidth.Text = "0.0";
                IxravioWtrWayHeight.Text = "0.0";
                IxravioInitWaterDepth.Text = "0.0";
                // Slot width resets to 1.0 and every other numeric input resets to 0.0.
                IxravioSlotWidth.Text = "1.0"; // 初期値=1.0
                // No selection (-1) makes IxravioWtrWayHeight_EditValueChanged return early until
                // a group's cross-connection value has been loaded.
                IxravioSewageCrossCombination.SelectedIndex = -1;
            }
            finally
            {
                if (useSuspendLayout)
                {
                    this.ResumeLayout();
                }
                EventStopFlg = false;
            }
        }

        /// <summary>
        /// 水路情報入力欄の初期化
        /// </summary>
        public void InitWaterWayList(bool useSuspendLayout, bool allClear)
        {
            // The flag is raised outside the try and only cleared at the end, after the optional
            // field reset. The reset's own finally would otherwise leave the flag clear partway
            // through.
            EventStopFlg = true;
            try
            {
                if (useSuspendLayout)
                {
                    this.SuspendLayout();
                }
                // Only the list items are cleared here. listIndexDict keeps its entries until
                // ReBuildDict runs, so callers that clear the list rebuild afterwards, as
                // DisplayData(FileBase) does.
                lstWaterWay.Items.Clear();
            }
            finally
            {
                if (useSuspendLayout)
                {
                    this.ResumeLayout();
                }
            }
            if (allClear)
            {
                InitWaterWayFields(useSuspendLayout, true);
            }
            EventStopFlg = false;
        }

        /// <summary>
        /// パラメータに従って入力欄を初期化する
        /// </summary>
        public override void DisplayData(FileBase tblReference)
        {
            // Loads a new table: stores it as EditBuffer, clears the list and inputs, then
            // rebuilds the list and listIndexDict from the table.
            EventStopFlg = true;
            try
            {
                // The cast is outside the inner try, so a non-WaterWayDataTable argument throws
                // InvalidCastException; the finally still clears the flag.
                WaterWayDataTable data = (WaterWayDataTable)tblReference;
                try
                {
                    EditBuffer = data;
                }
                catch
                {
                    EventStopFlg = false;
                    return;
                }
                EventStopFlg = true;

                EventStopFlg = true;
                // InitWaterWayList clears EventStopFlg on exit, so the flag is raised again before
                // the rebuild.
                InitWaterWayList(true, true);

                EventStopFlg = true;
                ReBuildDict();
            }
            finally
            {
                lstWaterWay.ResumeLayout();
                EventStopFlg = false;
                EventStopFlg = false;
            }
        }
        /// <summary>
        /// Dictionaryを再構築
        /// </summary>
        private void ReBuildDict()
        {
            // Walks every group in table order and adds a row for each group that has at least one
            // sewage record. The row is labelled with the mesh number padded to five digits, so
            // mesh 123 shows as "下水路00123".
            try
            {
                lstWaterWay.SuspendLayout();
                // The list and the dictionary are cleared together so that row numbers start at 0
                // and the keys cannot repeat. Dictionary.Add would throw on a repeated key.
                lstWaterWay.Items.Clear();
                listIndexDict.Clear();

                for (int iWaterWayGroup = 0; iWaterWayGroup < EditBuffer.WaterWayGroup.Count; iWaterWayGroup++)
                {
                    WaterWayDataGroup wtrWayGrp = EditBuffer.WaterWayGroup[iWaterWayGroup];
                    if (wtrWayGrp.WaterWayRecords.Any(rec => rec.HasIxravioSewage))
                    {
                        var item = "下水路" + wtrWayGrp.MeshNumber.ToString("00000");
                        lstWaterWay.Items.Add(item);
                        // The new row is always the last one, so its index is Count - 1 right
                        // after Add.
                        var itemIndex = lstWaterWay.Items.Count - 1;

                        listIndexDict.Add(itemIndex, iWaterWayGroup);
                    }
                }
            }
            finally
            {
                lstWaterWay.ResumeLayout();
            }

        }

        /// <summary>
        /// 入力欄の値を表示する
        /// </summary>
        /// <param name="tblReference">水路データ</param>
        public override void DisplayData(RecordBase tblReference)
        {
            // A record of any other type becomes null here. DisplayDataToIxravio would then fail
            // when it reads the record's fields.
            WaterWayDataRecord _tblReference = tblReference as WaterWayDataRecord;

            // 埋設型下水路緒元表示
            DisplayDataToIxravio(_tblReference);
        }

        /// <summary>
        /// 埋設型下水路緒元の値を表示
        /// </summary>
        /// <param name="tblRef"></param>
        private void DisplayDataToIxravio(WaterWayDataRecord tblRef)
        {

            // Skips while another method is filling the inputs. Callers must clear EventStopFlg
            // before calling, as SelectWaterWayToIxravio does, or nothing is displayed.
            if (EventStopFlg) return;
            EventStopFlg = true;
            try
            {
                this.SuspendLayout();
                // SelectedTabPageIndex is -1 when no page is selected. The early return still runs
                // the finally, which resumes layout and clears the flag.
                int wtrWayTabIndex = IxravioWtrWayTabs.SelectedTabPageIndex;
                if(wtrWayTabIndex == -1)
                {
                    return;
                }
                // 下水路幅と高さ
                if (wtrWayTabIndex == 0)
                {
                    // The pipe diameter is stored on the group, per axis. Tab 0 (vertical) shows
                    // WidthY and tab 1 (horizontal) shows WidthX.
                    // IxravioWtrWayWidth_EditValueChanged uses the same mapping when it writes the
                    // value back.
                    IxravioWtrWayWidth.Text = Convert.ToString(tblRef.ParentRefer.IxravioSewageWidthY);
                }
                else
                {
                    IxravioWtrWayWidth.Text = Convert.ToString(tblRef.ParentRefer.IxravioSewageWidthX);
                }

                // The height is stored per record, while the diameter above and the slot width
                // below are stored per group.
                IxravioWtrWayHeight.Text = Convert.ToString(tblRef.IxravioSewageHeight);

                var sewageWrecs = tblRef.ParentRefer.WaterWayRecords.Where(record => record.HasIxravioSewage);
                // Counts this group's records that have sewage. Only a count of exactly two
                // enables the cross-connection choice.
                int sewageWaterWayCount = sewageWrecs.Count();
                
                // 下水路の縦横結合を考慮
                if (_isUsedCrossing)
                {
                    // When _isUsedCrossing is false the radio group's Enabled state is left as it
                    // was.
                    if (sewageWaterWayCount == 2)
                    {
                        this.IxravioSewageCrossCombination.Enabled = true;
                    }
                    else
                    {
                        this.IxravioSewageCrossCombination.Enabled = false;
                    }

                }

                var tabPages = this.IxravioWtrWayTabs.TabPages;
                int ixravioSewageCross = this.IxravioSewageCrossCombination.SelectedIndex;

                // When both pipes exist and the cross-connection is on, editing one shared height
                // from a single tab is locked. IxravioWtrWayHeight_EditValueChanged writes the
                // height to every record in that case.
                if (tabPages[1].Visible && sewageWaterWayCount == 2 && ixravioSewageCross == 1)
                {
                    IxravioWtrWayHeight.Enabled = false;
                }
                else
                {
                    IxravioWtrWayHeight.Enabled = true;
                }
                // 下流接続端
                switch (tblRef.WaterWayPosition)
                {
                    case  MeshBase.MeshDirection.北側:
                    case  MeshBase.MeshDirection.南側:
                        IxravioBottomEndConnect.Properties.Items[0].Description = "↓";
                        IxravioBottomEndConnect.Properties.Items[1].Description = "↑";
                        break;
                    case  MeshBase.MeshDirection.東側:
                    case  MeshBase.MeshDirection.西側:
                        IxravioBottomEndConnect.Properties.Items[0].Description = "←";
                        IxravioBottomEndConnect.Properties.Items[1].Description = "→";
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // The enum's integer value minus one becomes the radio index, so a value of 2
                // selects item 1. UpdateWaterWayRecord maps index 0 to I端 and any other index to
                // J端.
                IxravioBottomEndConnect.SelectedIndex = Convert.ToInt32(tblRef.IxravioDownStreamEdgeSewage) - 1;

                // 下水路流末処理方法
                int lowerFlowSelectedIndex;
                // Nothing and WaterWayorSewageOnly both show as item 3. On write-back, index 3 and
                // any other unmatched index store WaterWayorSewageOnly, so this form never writes
                // Nothing.
                switch (tblRef.IxravioSewageAttribute)
                {
                    case IxravioWaterWayAttr.FlowDownInGroundSurface:
                        lowerFlowSelectedIndex = 0;
                        break;
                    case IxravioWaterWayAttr.FlowDownInSewageOrWaterWay:
                        lowerFlowSelectedIndex = 1;
                        break;
                    case IxravioWaterWayAttr.FixedWaterLv:
                        lowerFlowSelectedIndex = 2;
                        break;
                    case IxravioWaterWayAttr.Nothing:
                    case IxravioWaterWayAttr.WaterWayorSewageOnly:
                        lowerFlowSelectedIndex = 3;
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                IxravioLowerFlow.SelectedIndex = lowerFlowSelectedIndex;

                // 下水路スロット幅
                IxravioSlotWidth.Text = Convert.ToString(tblRef.ParentRefer.IxravioSlotWidth);

            }
            finally
            {
                this.ResumeLayout();
                EventStopFlg = false;
            }

        }

        #endregion

        #region メソッド

        /// <summary>
        /// ファイル出力用の緒元でデータを更新する
        /// </summary>
        /// <param name="dataManager"></param>
        protected override MethodResult UpdateFields(DataManager dataManager)
        {
            // Only returns a success result. UpdateWaterWayRecord has already written each edit
            // into EditBuffer as it was made.
            MethodResult curResult = new MethodResult();
            try
            {
                curResult.IsSuccess = true;
            }
            catch
            {
                curResult.IsSuccess = false;
            }
            return curResult;
        }

        /// <summary>
        /// フォームに入力されている値を検査する
        /// </summary>
        protected override bool ValidateData()
        {
            // Always true, so sbtnUpdate_Click always goes on to UpdateFields.
            return true;
        }

        /// <summary>
        /// タブの方向をメッシュの方向に変更
        /// </summary>
        /// <param name="directionIndex"></param>
        /// <returns></returns>
        private MeshBase.MeshDirection GetIxravioDirection(int directionIndex)
        {
            // Converts a tab index into the direction used to search records: tab 0 gives 北側 and
            // tab 1 gives 東側. Index -1 or any other index gives なし, which UpdateWaterWayRecord
            // treats as nothing to update.
            MeshBase.MeshDirection returnDirection;

            switch (directionIndex)
            {
                case 0: // 縦
                    returnDirection = MeshBase.MeshDirection.北側;
                    break;
                case 1: // 横
                    returnDirection = MeshBase.MeshDirection.東側;
                    break;
                default:
                    returnDirection = MeshBase.MeshDirection.なし;
                    break;
            }
            return returnDirection;
        }


        /// <summary>
        /// 現在選択している下水路情報の更新
        /// </summary>
        private void UpdateWaterWayRecord(UpdateSewageField fieldSelect)
        {

            // Returns while the form is filling its own inputs, so programmatic changes are not
            // written back.
            if (EventStopFlg) return;
            int wtrWayListHighestIndex = lstWaterWay.Items.Count - 1;
            int wtrWayLstSelectedIndex = lstWaterWay.SelectedIndex;
            int wtrWayDirectionIndex = IxravioWtrWayTabs.SelectedTabPageIndex;
            var ixravioDir = GetIxravioDirection(wtrWayDirectionIndex);

            // Requires a list row inside the list's range and a tab that maps to a direction.
            if (wtrWayLstSelectedIndex > -1 && wtrWayLstSelectedIndex <= wtrWayListHighestIndex && ixravioDir != MeshBase.MeshDirection.なし)
            {
                int iWaterWayGroup;

                // Every list row is added by ReBuildDict together with its dictionary entry, which
                // keeps this lookup in step with the list.
                listIndexDict.TryGetValue(wtrWayLstSelectedIndex, out iWaterWayGroup);

                WaterWayDataGroup wwrGroup = EditBuffer.WaterWayGroup[iWaterWayGroup];
                WaterWayDataRecord wwrRecord;
                // SearchRecord looks up the record for the folded direction in the group, which is
                // passed by ref. If no record is found, nothing is written.
                var isFindRecord = EditBuffer.SearchRecord(ixravioDir, ref wwrGroup, out wwrRecord);
                if (!isFindRecord) return;

                bool isDbUpdate =false;
                switch(fieldSelect)
                {
                    case UpdateSewageField.下流接続端:
                        // Radio index 0 stores I端 and any other index stores J端. SelectedWaterWay
                        // is then rebuilt with the new end and its other values kept.
                        if (IxravioBottomEndConnect.SelectedIndex == 0)
                        {
                            wwrRecord.IxravioDownStreamEdgeSewage = MeshBase.WaterWatDirectioin.I端;
                        }
                        else
                        {
                            wwrRecord.IxravioDownStreamEdgeSewage = MeshBase.WaterWatDirectioin.J端;
                        }
                        // isCraft5 is true only when the engine is AnalyzeEngine.XIxravio. It is
                        // passed on to the new WaterWayLocation.
                        bool isCraft5 = (ParentCallBack.EditManager.EngineClass == AnalyzeEngine.XIxravio);
                        SelectedWaterWay = new WaterWayLocation(SelectedWaterWay.MeshNumber, SelectedWaterWay.Location, SelectedWaterWay.Direction, wwrRecord.IxravioDownStreamEdgeSewage, isCraft5);
                        isDbUpdate = true;
                        break;
                    case UpdateSewageField.下水路管径x:
                        // The diameter is per group, so both records of the group share it.
                        wwrRecord.ParentRefer.IxravioSewageWidthX = Convert.ToDouble(IxravioWtrWayWidth.Text);
                        break;
                    case UpdateSewageField.下水路管径y:
                        wwrRecord.ParentRefer.IxravioSewageWidthY = Convert.ToDouble(IxravioWtrWayWidth.Text);
                        break;
                    // With cross-connection on, one height goes to every record of the group,
                    // including records without sewage.
                    case UpdateSewageField.下水路管高xy:
                        double sewageHeight = Convert.ToDouble(IxravioWtrWayHeight.Text);
                        foreach (var record in wwrGroup.WaterWayRecords)
                        {
                            record.IxravioSewageHeight = sewageHeight;
                        }
                        break;
                    case UpdateSewageField.下水路管高x:
                        // Only the first sewage record positioned exactly 東側 is changed, because
                        // the inner break stops the loop. A record at 西側 is not matched.
                        var wwY = wwrGroup.WaterWayRecords.Where(rec => rec.HasIxravioSewage && rec.WaterWayPosition == MeshBase.MeshDirection.東側);
                        if (wwY.Any())
                        {
                            foreach (var y in wwY)
                            {
                                y.IxravioSewageHeight = Convert.ToDouble(IxravioWtrWayHeight.Text);
                                break;
                            }
                        }

                        break;
                    case UpdateSewageField.下水路管高y:
                        // Only the first sewage record positioned exactly 北側 is changed. A record
                        // at 南側 is not matched.
                        var wwX = wwrGroup.WaterWayRecords.Where(rec => rec.HasIxravioSewage && rec.WaterWayPosition == MeshBase.MeshDirection.北側);
                        if (wwX.Any())
                        {
                            foreach (var x in wwX)
                            {
                                x.IxravioSewageHeight = Convert.ToDouble(IxravioWtrWayHeight.Text);
                                break;
                            }
                        }
                        break;
                    case UpdateSewageField.下水路初期水深xy:
                        // The initial depth is per group and shared by both axes.
                        wwrGroup.IxravioInitDepthSewage = Convert.ToDouble(IxravioInitWaterDepth.Text);
                        break;
                    case UpdateSewageField.下水路縦横結合:
                        if (_isUsedCrossing)
                        {
                            // Index 1 is "あり", so only that choice stores true.
                            wwrGroup.IxravioIsSewageCross = this.IxravioSewageCrossCombination.SelectedIndex == 1;                            
                        }
                        else
                        {
                            // 縦横連結表示隠匿機能が有効でなければ縦横連結を有効化する
                            this.IxravioSewageCrossCombination.SelectedIndex = 1;
                            wwrGroup.IxravioIsSewageCross = true;
                        }

                        // Recomputes whether the height input is locked, using the same rule as
                        // DisplayDataToIxravio. The difference is that this check tests the tab's
                        // Enabled where the other tests Visible.
                        var sewageWrecs = wwrGroup.WaterWayRecords.Where(record => record.HasIxravioSewage);
                        int sewageWaterWayCount = sewageWrecs.Count();

                        var tabPages = this.IxravioWtrWayTabs.TabPages;
                        int ixravioSewageCross = this.IxravioSewageCrossCombination.SelectedIndex;

                        if (tabPages[1].Enabled && sewageWaterWayCount == 2 && ixravioSewageCross == 1)
                        {
                            this.IxravioWtrWayHeight.Enabled = false;
                        }
                        else
                        {
                            this.IxravioWtrWayHeight.Enabled = true;
                        }

                        // The cross-connection and downstream-end edits are the only ones that
                        // rebuild the map layer. The other fields change EditBuffer only.
                        isDbUpdate = true;
                        break;

                    // 下水路スロット幅(全グループ共通項目)
                    case UpdateSewageField.下水路スロット幅:
                        // The slot width is written to every group in the table, not only the
                        // selected one. For example, entering 1.5 sets 1.5 on all groups.
                        double slotWidth = Convert.ToDouble(this.IxravioSlotWidth.Text);
                        foreach (var wwGroup in EditBuffer.WaterWayGroup)
                        {
                            wwGroup.IxravioSlotWidth = slotWidth;
                        }
                        break;

                    case UpdateSewageField.下水路下流端流末処理:
                        // Indexes 0–2 map to their own attributes. Index 3 and any other value map
                        // to WaterWayorSewageOnly.
                        switch (IxravioLowerFlow.SelectedIndex)
                        {
                            case 0:
                                wwrRecord.IxravioSewageAttribute = IxravioWaterWayAttr.FlowDownInGroundSurface;
                                break;
                            case 1:
                                wwrRecord.IxravioSewageAttribute = IxravioWaterWayAttr.FlowDownInSewageOrWaterWay;
                                break;
                            case 2:
                                wwrRecord.IxravioSewageAttribute = IxravioWaterWayAttr.FixedWaterLv;
                                break;
                            default:
                                wwrRecord.IxravioSewageAttribute = IxravioWaterWayAttr.WaterWayorSewageOnly;
                                break;
                        }
                        break;
                        
                }

                if (isDbUpdate)
                {
                    // The returned MethodResult is not checked here. Next the layer is rebuilt,
                    // the edited record is highlighted and the map is redrawn.
                    UpdateFields(ParentCallBack.EditManager);
                    ParentCallBack.WaterWayMaker.MakeWaterWayLayer(false);
                    ParentCallBack.WaterWayMaker.DisplaySelectedWaterWayFeature(wwrRecord);
                    ParentCallBack.ReDrawMap(false);
                }
            }
            
        }

        /// <summary>
        /// 指定した下水路を選択してフォームを表示する
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="meshDirection"></param>
        public void SelectWaterWay(int meshNumber, MeshBase.MeshDirection meshDirection)
        {
            // Fills the inputs first, then shows and activates the form with ParentInstance as
            // owner if it is hidden.
            SelectWaterWayToIxravio(meshNumber, meshDirection);

            FormManagerTable formManager = ParentCallBack.FormManager;
            if (!formManager.FrmSewageEdit.Visible)
            {
                formManager.FrmSewageEdit.Show(formManager.ParentInstance);
                formManager.FrmSewageEdit.Activate();
            }
        }

        /// <summary>
        /// 指定した下水路の緒元を入力欄に表示する
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="meshDirection"></param>
        private void SelectWaterWayToIxravio(int meshNumber, MeshBase.MeshDirection meshDirection)
        {
            // Raised before any input changes, so that tab, list and field events raised below do
            // not write back.
            EventStopFlg = true;
            // The count differs whenever some group has no sewage record, because such groups get
            // no list row. For example, three groups with two listed give 2 ≠ 3, so the list is
            // rebuilt on each call. Rebuilding clears the list selection, which is restored below.
            if (listIndexDict.Count == 0 || listIndexDict.Count != EditBuffer.WaterWayGroup.Count)
            {
                ReBuildDict();
            }

            // 一旦タブと共通項目を非表示
            for (int iTabPage = 0; iTabPage < IxravioWtrWayTabs.TabPages.Count; iTabPage++)
            {
                IxravioWtrWayTabs.TabPages[iTabPage].PageVisible = false;
            }
            CommonFrame.Visible = false;

            MeshRecord meshRecord;
            // Used here only as a check that the mesh exists. The ground height is read again
            // further down.
            if (!ParentCallBack.EditManager.MeshMapData.GetMeshRecord(meshNumber, out meshRecord))
            {
                return;
            }

            // Takes the first group whose mesh number matches.
            int waterWayGroupIndex = -1;
            for (int iWaterWayGroup = 0; iWaterWayGroup < EditBuffer.WaterWayGroup.Count; iWaterWayGroup++)
            {
                if (EditBuffer.WaterWayGroup[iWaterWayGroup].MeshNumber == meshNumber)
                {
                    waterWayGroupIndex = iWaterWayGroup;
                    break;
                }
            }
            if (waterWayGroupIndex == -1)
            {
                return;
            }

            // The common frame is shown as soon as the group exists, even if the check just below
            // returns because the group has no sewage record.
            CommonFrame.Visible = true;

            WaterWayDataGroup wwGroup = EditBuffer.WaterWayGroup[waterWayGroupIndex];
            if (!wwGroup.WaterWayRecords.Any(wwRecord => wwRecord.HasIxravioSewage))
            {
                return;
            }

            // 縦横の方向にまとめる
            MeshBase.MeshDirection searchDirection;
            // South is folded onto north and west onto east. The record search below compares
            // against the folded value, so a record stored at 南側 or 西側 is not found and the method
            // returns.
            switch (meshDirection)
            {
                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    searchDirection = MeshBase.MeshDirection.北側;
                    break;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    searchDirection = MeshBase.MeshDirection.東側;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("meshDirection");
            }

            int recordIndex = -1;
            // Takes the first record at that position, whether or not it has sewage.
            for (int iRecord = 0; iRecord < wwGroup.WaterWayRecords.Count; iRecord++)
            {
                if (wwGroup.WaterWayRecords[iRecord].WaterWayPosition == searchDirection)
                {
                    recordIndex = iRecord;
                    break;
                }
            }
            if (recordIndex == -1)
            {
                return;
            }

            // 下水路のある方向のタブのみ表示
            foreach (WaterWayDataRecord record in wwGroup.WaterWayRecords)
            {
                if (!record.HasIxravioSewage) continue;

                switch (record.WaterWayPosition)
                {
                    case MeshBase.MeshDirection.北側:
                    case MeshBase.MeshDirection.南側:
                        TabPageY.PageVisible = true;
                        break;
                    case MeshBase.MeshDirection.東側:
                    case MeshBase.MeshDirection.西側:
                        TabPageX.PageVisible = true;
                        break;
                    default:
                        throw new ArgumentException();
                }
            }

            WaterWayDataRecord wwrRecord = wwGroup.WaterWayRecords[recordIndex];
            int tabIndex;
            switch (wwrRecord.WaterWayPosition)
            {
                case MeshBase.MeshDirection.北側:
                case MeshBase.MeshDirection.南側:
                    tabIndex = 0;
                    break;
                case MeshBase.MeshDirection.東側:
                case MeshBase.MeshDirection.西側:
                    tabIndex = 1;
                    break;
                default:
                    throw new ArgumentException();
            }
            // Setting the page raises SelectedPageChanged, whose handler returns because
            // EventStopFlg is still set.
            IxravioWtrWayTabs.SelectedTabPageIndex = tabIndex;

            // リストの選択を合わせる
            foreach (var pair in listIndexDict.ToList().Where(item => item.Value == waterWayGroupIndex))
            {
                lstWaterWay.SelectedIndex = pair.Key;
                break;
            }

            //　コントロールを一回削除して、新しく張り付け
            IxravioFrame.Parent.Controls.Remove(IxravioFrame);
            IxravioWtrWayTabs.TabPages[IxravioWtrWayTabs.SelectedTabPageIndex].Controls.Add(IxravioFrame);

            // InitWaterWayFields clears EventStopFlg on exit, so the flag is raised again before
            // the common values are written.
            InitWaterWayFields(true, true);
            EventStopFlg = true;

            // メッシュ番号と地盤高
            OnMeshNumber.Text = Convert.ToString(meshNumber);
            MeshRecord heightRecord;
            string meshHeight;
            if (ParentCallBack.EditManager.MeshMapData.GetMeshRecord(meshNumber, out heightRecord))
            {
                // The "####0.000" format gives three decimals, so 12.5 shows as "12.500". A
                // missing mesh shows "0.0".
                meshHeight = heightRecord.AverageGroundHigher.ToString("####0.000");
            }
            else
            {
                meshHeight = "0.0";
            }
            OnMeshHeight.Text = meshHeight;

            // 縦横共通項目
            IxravioInitWaterDepth.Text = Convert.ToString(wwGroup.IxravioInitDepthSewage);
            IxravioSlotWidth.Text = Convert.ToString(wwGroup.IxravioSlotWidth);
            // A stored true selects index 1 ("あり") and false selects index 0 ("なし").
            IxravioSewageCrossCombination.SelectedIndex = wwGroup.IxravioIsSewageCross ? 1 : 0;
            // Must be false before DisplayData, because DisplayDataToIxravio returns at once while
            // the flag is set.
            EventStopFlg = false;

            DisplayData(wwrRecord);

            int meshX;
            // Mesh numbers start at 1 and run along X first. With MeshXCount 100, mesh 250 gives
            // 249 / 100 = 2 remainder 49, so meshY is 2 and meshX is 49.
            int meshY = Math.DivRem(meshNumber - 1, ParentCallBack.EditManager.MeshMapData.MeshXCount, out meshX);
            // The last argument is passed as true here, whereas the other constructions compute it
            // from the engine.
            SelectedWaterWay = new WaterWayLocation(meshNumber, meshX, meshY, wwrRecord.WaterWayPosition, wwrRecord.IxravioDownStreamEdgeSewage, true);
        }

        /// <summary>
        /// 指定した水路のデータを選択する
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="meshDirection"></param>
        /// <param name="wayDirection"></param>
        public void SelectWaterWayDataRecord(int meshNumber, MeshBase.MeshDirection meshDirection, MeshBase.WaterWatDirectioin wayDirection)
        {
            MeshRecord meshRecord;
            // For an unknown mesh, the first list row is shown if the list has any rows.
            if (!ParentCallBack.EditManager.MeshMapData.GetMeshRecord(meshNumber, out meshRecord))
            {
                if (0 < lstWaterWay.ItemCount)
                {
                    SelectWaterWayGroup(0);
                }
                return;
            }

            bool isCraft5 = ParentCallBack.EditManager.EngineClass == AnalyzeEngine.XIxravio;
            SelectedWaterWay = new WaterWayLocation(meshNumber, meshRecord.MeshHorizontalIndex, meshRecord.MeshVerticalIndex, meshDirection, wayDirection, isCraft5);

            // groupIndex ends as the index of the first group with this mesh number, or as
            // WaterWayGroup.Count when none matches.
            int groupIndex = 0;
            for (int iWaterWayGroup = 0; iWaterWayGroup < EditBuffer.WaterWayGroup.Count; iWaterWayGroup++)
            {
                if (EditBuffer.WaterWayGroup[iWaterWayGroup].MeshNumber == meshNumber)
                {
                    break;
                }
                groupIndex++;
            }

            int listRow = -1;
            // Finds the list row that maps to the group, or leaves -1 when the group is not
            // listed.
            foreach (var pair in listIndexDict)
            {
                if (pair.Value == groupIndex)
                {
                    listRow = pair.Key;
                    break;
                }
            }

            // When no row is found, Count is passed, which sends SelectWaterWayGroup into its
            // first branch and calls SelectWaterWay with -1 and なし.
            SelectWaterWayGroup(listRow >= 0 ? listRow : EditBuffer.WaterWayGroup.Count);
            // The selection is set with the flag raised, so lstWaterWay_SelectedIndexChanged
            // returns instead of selecting again.
            EventStopFlg = true;
            lstWaterWay.SelectedIndex = listRow;
            EventStopFlg = false;
        }

        /// <summary>
        /// 指定したグループの先頭の水路を選択する
        /// </summary>
        /// <param name="groupIndex"></param>
        public void SelectWaterWayGroup(int groupIndex)
        {
            // The argument is first checked against EditBuffer.WaterWayGroup as a group index, and
            // then looked up in listIndexDict as a list row.
            if (EditBuffer.WaterWayGroup.Count <= groupIndex || EditBuffer.WaterWayGroup[groupIndex].WaterWayRecords.Count == 0)
            {
                SelectWaterWay(-1, MeshBase.MeshDirection.なし);
                return;
            }

            int iWaterWayGroup;
            // A row with no dictionary entry selects nothing.
            if (!listIndexDict.TryGetValue(groupIndex, out iWaterWayGroup))
            {
                return;
            }

            WaterWayDataGroup wwGroup = EditBuffer.WaterWayGroup[iWaterWayGroup];
            // The first record of the group decides which axis is shown first.
            // SelectWaterWayToIxravio folds it onto 北側 or 東側.
            WaterWayDataRecord wwrRecord = wwGroup.WaterWayRecords[0];
            SelectWaterWay(wwGroup.MeshNumber, wwrRecord.WaterWayPosition);
        }

        /// <summary>
        /// Listで選択した下水路のインデックス
        /// </summary>
        /// <param name="selectedIndex"></param>
        /// <param name="directionIndex"></param>
        private void DisplaySelectedWaterWayData(int selectedIndex, int directionIndex)
        {

            //　一旦現在の値を初期化
            InitWaterWayFields(true, false);

            if (selectedIndex >= 0)
            {
                int iWaterWayGroup;
                listIndexDict.TryGetValue(lstWaterWay.SelectedIndex, out iWaterWayGroup);
                int meshNumber = EditBuffer.WaterWayGroup[iWaterWayGroup].MeshNumber;

                WaterWayDataGroup wwGroup;
                // The group is looked up again by mesh number, and SearchRecord receives it by
                // ref.
                var isFindGroup = EditBuffer.SearchGroup(meshNumber, out wwGroup);
                if (!isFindGroup) return;


                MeshBase.MeshDirection meshDirection;
                // Uses the same tab-to-direction mapping as GetIxravioDirection.
                switch (this.IxravioWtrWayTabs.SelectedTabPageIndex)
                {
                    case 0:
                        meshDirection = MeshBase.MeshDirection.北側;
                        break;
                    case 1:
                        meshDirection = MeshBase.MeshDirection.東側;
                        break;
                    default:
                        meshDirection = MeshBase.MeshDirection.なし;
                        break;
                }

                WaterWayDataRecord wwrRecord;
                isFindGroup = EditBuffer.SearchRecord(meshDirection, ref wwGroup, out wwrRecord);

                if (isFindGroup)
                {
                    DisplayData(wwrRecord);
                    // The input frame is enabled and moved onto the selected page only when a
                    // record was found.
                    IxravioFrame.Enabled = true;

                    //　コントロールを一回削除して、新しく張り付け
                    IxravioFrame.Parent.Controls.Remove(IxravioFrame);
                    IxravioWtrWayTabs.TabPages[IxravioWtrWayTabs.SelectedTabPageIndex].Controls.Add(IxravioFrame);

                }

            }

        }

        private void txeMeshNumber_EditValueChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region イベント

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            // The button is captioned "閉じる". ValidateData is always true and UpdateFields reports
            // success, so a click hides the form.
            if (ValidateData())
            {
                MethodResult result = UpdateFields(ParentCallBack.EditManager);
                if (result.IsSuccess)
                {
                    FormHide();
                    return;
                }
                MessageBox.Show("盛土データを更新できませんでした。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            MessageBox.Show("不正な値が設定されています。", "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // Hides the form without any check. The button is hidden in the layout.
            FormHide();
        }

        /// <summary>
        /// 下水路一覧の選択変更
        /// </summary>
        private void lstWaterWay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes that the form makes itself.
            if (EventStopFlg) return;

            // The list row selects the group. The record for the current tab is then looked up and
            // highlighted on the map.
            SelectWaterWayGroup(lstWaterWay.SelectedIndex);

            WaterWayDataGroup selectedWtrWayGrp;
            WaterWayDataRecord selectedWtrWayRec;
            GetSelectedWaterWayDataRecord(out selectedWtrWayGrp, out selectedWtrWayRec);
            // Checks the record rather than the return value, since the group out-parameter can be
            // set even when no record matches.
            if (selectedWtrWayRec == null) return;

            ParentCallBack.WaterWayMaker.DisplaySelectedWaterWayFeature(selectedWtrWayRec);
        }

        /// <summary>
        /// 水路編集モードでの表示に伴い
        /// 下水路が選択されている状態で表示される場合
        /// 下水路が選択されている状態で非表示に変更された場合
        /// 下水路の表示デザインが発生したので
        /// このフォーム側で対応してみます
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSewage_VisibleChanged(object sender, EventArgs e)
        {
            // 現在の選択中の水路を引き継ぎます
            if (this.Visible)
            {
                // On show, the last selected sewer is selected again. If that selection no longer
                // matches a record, the first list row is used instead.
                WaterWayMaker markerLayer = ParentCallBack.WaterWayMaker;
                SelectWaterWay(SelectedWaterWay.MeshNumber, SelectedWaterWay.Direction);

                WaterWayDataGroup resultWaterWayData;
                WaterWayDataRecord resultWaterWayRecord;
                GetSelectedWaterWayDataRecord(out resultWaterWayData, out resultWaterWayRecord);

                if (resultWaterWayRecord != null)
                {
                    // そして選択している水路は「選択状態」で表示をしてください
                    markerLayer.DisplaySelectedWaterWayFeature(resultWaterWayRecord);
                }
                else
                {
                    // 選択している水路がデータに存在しなければリストを先頭から読み込んで表示
                    SelectWaterWayGroup(0);

                    var result = GetSelectedWaterWayDataRecord(out resultWaterWayData, out resultWaterWayRecord);
                    if (resultWaterWayRecord != null)
                    {
                        markerLayer.DisplaySelectedWaterWayFeature(resultWaterWayRecord);
                    }
                }
            }
            else
            {
                // On hide, the copy source is dropped and the paste button is disabled.
                _copiedWaterWay = WaterWayLocation.Empty;
                sbtnPaste.Enabled = false;
                lblCopiedWaterWay.Text = "";
            }

        }

        /// <summary>
        /// 選択中の下水路データチェック
        /// </summary>
        /// <param name="waterWayDataGroup"></param>
        /// <param name="waterWayDataRecord"></param>
        /// <returns></returns>
        public bool GetSelectedWaterWayDataRecord(out WaterWayDataGroup waterWayDataGroup, out WaterWayDataRecord waterWayDataRecord)
        {
            // Both outputs start null. The group is set once a row is selected, but true is
            // returned only when that group has a sewage record at the tab's folded direction.
            waterWayDataGroup = null;
            waterWayDataRecord = null;
            if (lstWaterWay.SelectedIndex == -1) return false;

            int dataIdx;
            listIndexDict.TryGetValue(lstWaterWay.SelectedIndex, out dataIdx);
            int wtrWayDirectionIndex = IxravioWtrWayTabs.SelectedTabPageIndex;
            var ixravioDir = GetIxravioDirection(wtrWayDirectionIndex);

            // 選択したリストにある水路情報の取得
            waterWayDataGroup = EditBuffer.WaterWayGroup[dataIdx];

            foreach (WaterWayDataRecord wwrRecord in waterWayDataGroup.WaterWayRecords)
            {
                if (wwrRecord.WaterWayPosition == ixravioDir && wwrRecord.HasIxravioSewage)
                {
                    waterWayDataRecord = wwrRecord;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 自己以外の時に繋ぐ事が出来る
        /// </summary>
        private bool CanConectWaterWay(WaterWayDataRecord target, WaterWayDataRecord connectTo)
        {
            // Compares the two records with !=, so a record is never linked to itself.
            return (target != connectTo);
        }

        /// <summary>
        /// 下流端の水路を選択
        /// </summary>
        /// <param name="meshNumber"></param>
        /// <param name="meshDirection"></param>
        public bool SelectDownStream(int meshNumber, MeshBase.MeshDirection meshDirection)
        {
            // Toggles a downstream link from the selected record to the clicked one. A matching
            // link is cleared; otherwise the first free slot is filled. Returns false when either
            // record or the current selection cannot be found.
            WaterWayMaker markerLayer = ParentCallBack.WaterWayMaker;

            WaterWayDataGroup wtrWayDataGroup = null;
            WaterWayDataRecord wtrWayDataRecord = null;
            bool result;

            // 二度押し対応のために追加検査
            result = EditBuffer.SearchGroup(meshNumber, out wtrWayDataGroup);
            if (!result)
            {
                return false;
            }
            result = EditBuffer.SearchRecord(meshDirection, ref wtrWayDataGroup, out wtrWayDataRecord);
            if (!result)
            {
                return false;
            }

            WaterWayDataGroup selectedWtrWayGrp = null;
            WaterWayDataRecord selectedWtrWayRec = null;
            result = GetSelectedWaterWayDataRecord(out selectedWtrWayGrp, out selectedWtrWayRec);
            if (!result)
            {
                return false;
            }

            // 選んでいる水路、選ぼうとしている水路が同じであるなら繋がない
            if (!CanConectWaterWay(selectedWtrWayRec, wtrWayDataRecord))
            {
                return false;
            }

            // 既に繋がっている水路なら繋ぎ解除
            for (int i = 0; i < selectedWtrWayRec.DownConnectWaterWay.Count; i++)
            {
                // A slot matches when both its mesh number and its direction equal the clicked
                // record's.
                if (selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshNumber == wtrWayDataGroup.MeshNumber &&
                    selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshDirection == wtrWayDataRecord.WaterWayPosition)
                {
                    // Clearing sets the mesh number to 0 and the direction to なし, which marks the
                    // slot as free for the loop below.
                    selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshNumber = 0;
                    selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshDirection = MeshBase.MeshDirection.なし;
                    // 選択水路の表示を更新
                    markerLayer.DisplaySelectedWaterWayFeature(selectedWtrWayRec);
                    return true;
                }

            }

            // 選択している水路が存在しなければ追加
            for (int i = 0; i < selectedWtrWayRec.DownConnectWaterWay.Count; i++)
            {
                // A slot with mesh number 0 counts as free. If no slot is free, nothing is added,
                // but the method still returns true and refreshes the highlight.
                if (selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshNumber == 0)
                {
                    // 空き枠に下流水路を付け加える
                    selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshNumber = wtrWayDataGroup.MeshNumber;
                    selectedWtrWayRec.DownConnectWaterWay[i].WaterWayMeshDirection = wtrWayDataRecord.WaterWayPosition;
                    break;
                }
            }

            // 選択水路の表示を更新
            markerLayer.DisplaySelectedWaterWayFeature(selectedWtrWayRec);
            return true;

        }

        /// <summary>
        /// 水路のコピー
        /// </summary>
        private void sbtnCopy_Click(object sender, EventArgs e)
        {
            WaterWayDataGroup selectedWtrWayGrp;
            WaterWayDataRecord selectedWtrWayRec;
            // Stores only the mesh number and direction of the source, with a zero point and an
            // 未設定 end. The label shows the mesh number padded to five digits and the direction.
            bool isCraft5 = ParentCallBack.EditManager.EngineClass == AnalyzeEngine.XIxravio;
            if (GetSelectedWaterWayDataRecord(out selectedWtrWayGrp, out selectedWtrWayRec))
            {
                sbtnPaste.Enabled = true;

                lblCopiedWaterWay.Text = "コピー:" + selectedWtrWayGrp.MeshNumber.ToString("00000") + "(" + selectedWtrWayRec.WaterWayPosition.ToDirectionString() + ")";
                _copiedWaterWay = new WaterWayLocation(selectedWtrWayGrp.MeshNumber, new Point(0, 0), selectedWtrWayRec.WaterWayPosition, MeshBase.WaterWatDirectioin.未設定, isCraft5);
            }
        }


        /// <summary>
        /// 水路の貼り付け
        /// </summary>
        private void sbtnPaste_Click(object sender, EventArgs e)
        {

            // Does nothing until something has been copied.
            if (_copiedWaterWay.IsEmpty) return;

            WaterWayDataGroup copyFromWtrWayGrp = null;
            WaterWayDataRecord copyFromWtrWayRec = null;
            WaterWayDataGroup copyToWtrWayGrp = null;
            WaterWayDataRecord copyToWtrWayRec = null;

            if (GetSelectedWaterWayDataRecord(out copyToWtrWayGrp, out copyToWtrWayRec))
            {
                string msg = "";
                // The source is looked up in EditManager.WaterWayData, while the target comes from
                // the list selection in EditBuffer.
                if (ParentCallBack.EditManager.WaterWayData.SearchGroup(_copiedWaterWay.MeshNumber, out copyFromWtrWayGrp))
                {
                    if (ParentCallBack.EditManager.WaterWayData.SearchRecord(_copiedWaterWay.Direction, ref copyFromWtrWayGrp, out copyFromWtrWayRec))
                    {
                        // 同じ場合は例外
                        if (copyToWtrWayGrp.MeshNumber == copyFromWtrWayGrp.MeshNumber &&
                            copyToWtrWayRec.WaterWayPosition == copyFromWtrWayRec.WaterWayPosition)
                        {
                            msg = "コピー元とコピー先が同一の水路です。";
                        }
                    }
                    else
                    {
                        // メッシュが無い場合は例外
                        msg = "コピー元の水路データが存在しません。";
                    }
                }
                else
                {
                    // メッシュが無い場合は例外
                    msg = "コピー元の水路データが存在しません。";
                }

                // An empty message means the source was found and differs from the target. Any
                // message is shown, and then paste is disabled.
                if (msg == "")
                {
                    CopyWaterWay(copyFromWtrWayRec, copyToWtrWayRec);
                    DisplayData(copyToWtrWayRec);
                }
                else
                {
                    MessageBox.Show(this, msg);
                    sbtnPaste.Enabled = false;
                    lblCopiedWaterWay.Text = "";
                }
            }
        }


        /// <summary>
        /// 水路諸元の貼り付け
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dest"></param>
        private bool CopyWaterWay(WaterWayDataRecord src, WaterWayDataRecord dest)
        {
            // Returns false if either record is null. Otherwise it copies the eight listed values
            // onto the target; the group-level sewage values and the records' sewage height, end
            // and attribute are not among them.
            if (src == null || dest == null) { return false; }

            dest.WaterWayWidth = src.WaterWayWidth;
            dest.WaterWayLength = src.WaterWayLength;
            dest.WaterWayIEdgeHeight = src.WaterWayIEdgeHeight;
            dest.WaterWayJEdgeHeight = src.WaterWayJEdgeHeight;
            dest.InitialDepth = src.InitialDepth;//  下水路
            dest.DikeUpOrLeftHeight = src.DikeUpOrLeftHeight;
            dest.DikeRightOrDownHeight = src.DikeRightOrDownHeight;
            dest.RoughDegreeCoefficient = src.RoughDegreeCoefficient;
            return true;
        }

        /// <summary>
        /// 埋設型下水路緒元の縦横処理
        /// </summary>
        private void IxravioWtrWayTabs_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            // Ignores page changes made while the form is filling its inputs, such as the one in
            // SelectWaterWayToIxravio.
            if( EventStopFlg )   return;

            int wtrWayLstSelectedIndex = lstWaterWay.SelectedIndex;
            int wtrWayDirectionIndex = IxravioWtrWayTabs.SelectedTabPageIndex;
            //　コントロールを一回削除して、新しく張り付け
            IxravioFrame.Parent.Controls.Remove(IxravioFrame);
            IxravioWtrWayTabs.TabPages[IxravioWtrWayTabs.SelectedTabPageIndex].Controls.Add(IxravioFrame);

            // 一旦リセット
            InitWaterWayFields(true, true);

            DisplaySelectedWaterWayData(wtrWayLstSelectedIndex, wtrWayDirectionIndex);

            // 描画更新
            WaterWayDataGroup selectedWtrWayGrp;
            WaterWayDataRecord selectedWtrWayRec;

            // 縦横切り替え時は下流接続端の選択に基づいた水路線形の描画が行われる
            GetSelectedWaterWayDataRecord(out selectedWtrWayGrp, out selectedWtrWayRec);
            if (selectedWtrWayGrp == null || selectedWtrWayRec == null) return;
            ParentCallBack.WaterWayMaker.DisplaySelectedWaterWayFeature(selectedWtrWayRec);

            // 地盤高等の表示も更新する
            SelectWaterWay(selectedWtrWayGrp.MeshNumber, selectedWtrWayRec.WaterWayPosition);
        }


        /// <summary>
        /// 埋設型下水路緒元の下水路横幅を処理
        /// </summary>
        private void IxravioWtrWayWidth_EditValueChanged(object sender, EventArgs e)
        {
            // Tab 0 (vertical) writes the Y diameter and tab 1 writes the X diameter, matching the
            // fields that DisplayDataToIxravio reads. There is no EventStopFlg check here;
            // UpdateWaterWayRecord checks it.
            if (this.IxravioWtrWayTabs.SelectedTabPageIndex == 0)
            {
                UpdateWaterWayRecord(UpdateSewageField.下水路管径y);
            }
            else
            {
                UpdateWaterWayRecord(UpdateSewageField.下水路管径x);
            }

        }

        /// <summary>
        /// 埋設型下水路緒元の下水路初期水深を処理
        /// </summary>
        private void IxravioInitWaterDepth_EditValueChanged(object sender, EventArgs e)
        {
            if (EventStopFlg)   return;
            UpdateWaterWayRecord(UpdateSewageField.下水路初期水深xy);
        }

        /// <summary>
        /// 埋設型下水路緒元の下水路管高を処理
        /// </summary>
        private void IxravioWtrWayHeight_EditValueChanged(object sender, EventArgs e)
        {
            if (EventStopFlg)   return;

            // -1 means the cross-connection value has not been loaded yet, for example right after
            // InitWaterWayFields. In that case nothing is written.
            int sewageCrossIndex = IxravioSewageCrossCombination.SelectedIndex;
            if (sewageCrossIndex == -1) return;

            var tabPageY = IxravioWtrWayTabs.TabPages[0];
            var tabPageX = IxravioWtrWayTabs.TabPages[1];
            
            
            // With cross-connection on, the height goes to every record in the group. Otherwise
            // the horizontal page's Visible is tested before the vertical one's.
            if(sewageCrossIndex == 1)
            {
                UpdateWaterWayRecord(UpdateSewageField.下水路管高xy);
            }
            else
            {
                if (tabPageX.Visible)
                {
                    UpdateWaterWayRecord(UpdateSewageField.下水路管高x);
                }
                else if (tabPageY.Visible)
                {
                    UpdateWaterWayRecord(UpdateSewageField.下水路管高y);
                }
            }
        }

        /// <summary>
        /// 下流接続端のフィールドに対応
        /// </summary>
        private void IxravioBottomEndConnect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventStopFlg) return;
            UpdateWaterWayRecord(UpdateSewageField.下流接続端);
        }

        /// <summary>
        /// スロット幅の変更をオンオフする
        /// </summary>
        private void IxravioSlotWidthTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Toggles the slot width between read-only and editable. Unlocking needs a Yes to the
            // prompt, where No is the default button; locking happens without a prompt.
            bool isReadOnly;
            if (IxravioSlotWidth.Properties.ReadOnly)
            {
                var message = "スロット幅は初期値から変更する必要はありません。" + Environment.NewLine + "スロット幅を変更しますか？";
                var dResult = MessageBox.Show(message, "編集確認",  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (dResult == DialogResult.Yes)
                {
                    isReadOnly = false;
                }
                else
                {
                    isReadOnly = true;
                }
            }
            else
            {
                isReadOnly = true;
            }
            IxravioSlotWidth.Properties.ReadOnly = isReadOnly;
        }

        private void IxravioSewageCrossCombination_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With crossing hidden, UpdateWaterWayRecord forces the choice to "あり" and stores
            // true.
            if (EventStopFlg) return;

            UpdateWaterWayRecord(UpdateSewageField.下水路縦横結合);            
        }

                    
        /// <summary>
        /// 下水路下流端流末処理の設定
        /// </summary>
        private void IxravioLowerFlow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventStopFlg) return;
            UpdateWaterWayRecord(UpdateSewageField.下水路下流端流末処理);
        }

        /// <summary>
        /// 下水路スロット幅の変更
        /// </summary>
        private void IxravioSlotWidth_EditValueChanged(object sender, EventArgs e)
        {
            // A change here is written to every group in the table, as handled by
            // UpdateWaterWayRecord.
            if (EventStopFlg) return;
            UpdateWaterWayRecord(UpdateSewageField.下水路スロット幅);
        }

        private void CommonFrame_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void CommonFrame_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a right double-click toggles crossing. The choice is then disabled until
            // DisplayDataToIxravio enables it again for a group with two sewage records while
            // crossing is on.
            if( e.Button == MouseButtons.Right)
            {
                this._isUsedCrossing = !this._isUsedCrossing;
                this.IxravioSewageCrossCombinationTitle.Visible = this._isUsedCrossing;
                this.IxravioSewageCrossCombination.Visible = this._isUsedCrossing;
                this.IxravioSewageCrossCombination.Enabled = false;
            }
        }


        #endregion

        #region デザイナ

        /// <summary>
        /// Holds components that Dispose releases along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.ListBoxControl lstWaterWay;
        private DevExpress.XtraEditors.LabelControl lblTitle0001;
        private DevExpress.XtraEditors.LabelControl lblTitle0002;
        private DevExpress.XtraEditors.SimpleButton sbtnCopy;
        private DevExpress.XtraEditors.SimpleButton sbtnPaste;
        private DevExpress.XtraEditors.LabelControl lblCopiedWaterWay;
        /// <summary>
        /// The panel of per-record inputs. It starts on TabPageY and is moved between the two tab
        /// pages while the form is in use.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl IxravioFrame;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TextEdit IxravioWtrWayWidth;
        private DevExpress.XtraEditors.TextEdit IxravioWtrWayHeight;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl IxravioLowerFlowFrame;
        private DevExpress.XtraEditors.RadioGroup IxravioLowerFlow;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit IxravioInitWaterDepth;
        private DevExpress.XtraTab.XtraTabControl IxravioWtrWayTabs;
        private DevExpress.XtraTab.XtraTabPage TabPageY;
        private DevExpress.XtraTab.XtraTabPage TabPageX;
        private DevExpress.XtraEditors.PanelControl IxravioMainFrame;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit OnMeshNumber;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.RadioGroup IxravioBottomEndConnect;
        private DevExpress.XtraEditors.GroupControl CommonFrame;
        private DevExpress.XtraEditors.RadioGroup IxravioSewageCrossCombination;
        private DevExpress.XtraEditors.LabelControl IxravioSewageCrossCombinationTitle;
        private DevExpress.XtraEditors.LabelControl IxravioSlotWidthTitle;
        private DevExpress.XtraEditors.TextEdit IxravioSlotWidth;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit OnMeshHeight;

        /// <summary>
        /// Disposes the component container only when disposing is true, then hands off to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The list, copy/paste, cancel and downstream-end controls are hidden
        /// but still read and set by code. The numeric inputs use an "f3" mask (three decimals),
        /// the mesh number uses "f0", the slot width starts read-only, and the form's Location is
        /// bound to the FWaterWay setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lstWaterWay = new DevExpress.XtraEditors.ListBoxControl();
            this.lblTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle0002 = new DevExpress.XtraEditors.LabelControl();
            this.sbtnCopy = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnPaste = new DevExpress.XtraEditors.SimpleButton();
            this.lblCopiedWaterWay = new DevExpress.XtraEditors.LabelControl();
            this.IxravioFrame = new DevExpress.XtraEditors.PanelControl();
            this.IxravioLowerFlowFrame = new DevExpress.XtraEditors.GroupControl();
            this.IxravioLowerFlow = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioWtrWayWidth = new DevExpress.XtraEditors.TextEdit();
            this.IxravioWtrWayHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioBottomEndConnect = new DevExpress.XtraEditors.RadioGroup();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.IxravioInitWaterDepth = new DevExpress.XtraEditors.TextEdit();
            this.IxravioWtrWayTabs = new DevExpress.XtraTab.XtraTabControl();
            this.TabPageY = new DevExpress.XtraTab.XtraTabPage();
            this.TabPageX = new DevExpress.XtraTab.XtraTabPage();
            this.IxravioMainFrame = new DevExpress.XtraEditors.PanelControl();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.CommonFrame = new DevExpress.XtraEditors.GroupControl();
            this.IxravioSewageCrossCombination = new DevExpress.XtraEditors.RadioGroup();
            this.IxravioSewageCrossCombinationTitle = new DevExpress.XtraEditors.LabelControl();
            this.OnMeshHeight = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.OnMeshNumber = new DevExpress.XtraEditors.TextEdit();
            this.IxravioSlotWidthTitle = new DevExpress.XtraEditors.LabelControl();
            this.IxravioSlotWidth = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lstWaterWay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).BeginInit();
            this.IxravioFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlowFrame)).BeginInit();
            this.IxravioLowerFlowFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioBottomEndConnect.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioInitWaterDepth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayTabs)).BeginInit();
            this.IxravioWtrWayTabs.SuspendLayout();
            this.TabPageY.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioMainFrame)).BeginInit();
            this.IxravioMainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommonFrame)).BeginInit();
            this.CommonFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioSewageCrossCombination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshHeight.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioSlotWidth.Properties)).BeginInit();
            this.SuspendLayout();

            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(261, 446);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 4;
            this.sbtnUpdate.Text = "閉じる";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);

            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(241, 563);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 3;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Visible = false;
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);

            this.lstWaterWay.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstWaterWay.Appearance.Options.UseFont = true;
            this.lstWaterWay.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lstWaterWay.Location = new System.Drawing.Point(188, 631);
            this.lstWaterWay.Name = "lstWaterWay";
            this.lstWaterWay.Size = new System.Drawing.Size(125, 25);
            this.lstWaterWay.TabIndex = 0;
            this.lstWaterWay.Visible = false;
            this.lstWaterWay.SelectedIndexChanged += new System.EventHandler(this.lstWaterWay_SelectedIndexChanged);

            this.lblTitle0001.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle0001.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle0001.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle0001.Location = new System.Drawing.Point(188, 617);
            this.lblTitle0001.Name = "lblTitle0001";
            this.lblTitle0001.Size = new System.Drawing.Size(96, 16);
            this.lblTitle0001.TabIndex = 0;
            this.lblTitle0001.Text = "下水路一覧";
            this.lblTitle0001.Visible = false;

            this.lblTitle0002.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle0002.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.lblTitle0002.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle0002.Location = new System.Drawing.Point(337, 631);
            this.lblTitle0002.Name = "lblTitle0002";
            this.lblTitle0002.Size = new System.Drawing.Size(36, 32);
            this.lblTitle0002.TabIndex = 0;
            this.lblTitle0002.Text = "→";
            this.lblTitle0002.Visible = false;

            this.sbtnCopy.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnCopy.Appearance.Options.UseFont = true;
            this.sbtnCopy.Location = new System.Drawing.Point(9, 563);
            this.sbtnCopy.Name = "sbtnCopy";
            this.sbtnCopy.Size = new System.Drawing.Size(103, 34);
            this.sbtnCopy.TabIndex = 2;
            this.sbtnCopy.Text = "水路データ コピー";
            this.sbtnCopy.Visible = false;
            this.sbtnCopy.Click += new System.EventHandler(this.sbtnCopy_Click);

            this.sbtnPaste.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnPaste.Appearance.Options.UseFont = true;
            this.sbtnPaste.Location = new System.Drawing.Point(118, 563);
            this.sbtnPaste.Name = "sbtnPaste";
            this.sbtnPaste.Size = new System.Drawing.Size(117, 34);
            this.sbtnPaste.TabIndex = 3;
            this.sbtnPaste.Text = "水路データ 貼り付け";
            this.sbtnPaste.Visible = false;
            this.sbtnPaste.Click += new System.EventHandler(this.sbtnPaste_Click);

            this.lblCopiedWaterWay.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblCopiedWaterWay.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCopiedWaterWay.Location = new System.Drawing.Point(12, 522);
            this.lblCopiedWaterWay.Name = "lblCopiedWaterWay";
            this.lblCopiedWaterWay.Size = new System.Drawing.Size(115, 34);
            this.lblCopiedWaterWay.TabIndex = 8;
            this.lblCopiedWaterWay.Text = "コピー： 00123(上)";
            this.lblCopiedWaterWay.Visible = false;

            this.IxravioFrame.Controls.Add(this.IxravioLowerFlowFrame);
            this.IxravioFrame.Controls.Add(this.labelControl5);
            this.IxravioFrame.Controls.Add(this.IxravioWtrWayWidth);
            this.IxravioFrame.Controls.Add(this.IxravioWtrWayHeight);
            this.IxravioFrame.Controls.Add(this.labelControl6);
            this.IxravioFrame.Location = new System.Drawing.Point(3, 4);
            this.IxravioFrame.Name = "IxravioFrame";
            this.IxravioFrame.Size = new System.Drawing.Size(310, 263);
            this.IxravioFrame.TabIndex = 22;

            this.IxravioLowerFlowFrame.Controls.Add(this.IxravioLowerFlow);
            this.IxravioLowerFlowFrame.Controls.Add(this.labelControl13);
            this.IxravioLowerFlowFrame.Location = new System.Drawing.Point(13, 95);
            this.IxravioLowerFlowFrame.Name = "IxravioLowerFlowFrame";
            this.IxravioLowerFlowFrame.Size = new System.Drawing.Size(287, 155);
            this.IxravioLowerFlowFrame.TabIndex = 21;
            this.IxravioLowerFlowFrame.Text = "流下設定";

            this.IxravioLowerFlow.Location = new System.Drawing.Point(5, 28);
            this.IxravioLowerFlow.Name = "IxravioLowerFlow";
            this.IxravioLowerFlow.Properties.AppearanceReadOnly.ForeColor = System.Drawing.Color.Black;
            this.IxravioLowerFlow.Properties.AppearanceReadOnly.Options.UseForeColor = true;
            this.IxravioLowerFlow.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "地表面へ流下"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "排水路へ流下"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "初期水深に固定"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "次下水路へ流下")});
            this.IxravioLowerFlow.Size = new System.Drawing.Size(274, 69);
            this.IxravioLowerFlow.TabIndex = 4;
            this.IxravioLowerFlow.SelectedIndexChanged += new System.EventHandler(this.IxravioLowerFlow_SelectedIndexChanged);

            this.labelControl13.Appearance.BackColor = System.Drawing.Color.Gold;
            this.labelControl13.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelControl13.Appearance.ForeColor = System.Drawing.Color.Navy;
            this.labelControl13.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl13.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.labelControl13.Location = new System.Drawing.Point(5, 103);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(274, 41);
            this.labelControl13.TabIndex = 21;
            this.labelControl13.Text = "※流下させる地表面の地盤高は\r\n管底高より低く設定してください。";

            this.labelControl5.Location = new System.Drawing.Point(13, 44);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(44, 14);
            this.labelControl5.TabIndex = 2;
            this.labelControl5.Text = "管径(m)";

            this.IxravioWtrWayWidth.EditValue = "";
            this.IxravioWtrWayWidth.Location = new System.Drawing.Point(15, 60);
            this.IxravioWtrWayWidth.Name = "IxravioWtrWayWidth";
            this.IxravioWtrWayWidth.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioWtrWayWidth.Properties.Appearance.Options.UseFont = true;
            this.IxravioWtrWayWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.IxravioWtrWayWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.IxravioWtrWayWidth.Properties.Mask.BeepOnError = true;
            this.IxravioWtrWayWidth.Properties.Mask.EditMask = "f3";
            this.IxravioWtrWayWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioWtrWayWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.IxravioWtrWayWidth.Size = new System.Drawing.Size(92, 20);
            this.IxravioWtrWayWidth.TabIndex = 3;
            this.IxravioWtrWayWidth.EditValueChanged += new System.EventHandler(this.IxravioWtrWayWidth_EditValueChanged);

            this.IxravioWtrWayHeight.EditValue = "";
            this.IxravioWtrWayHeight.Location = new System.Drawing.Point(150, 61);
            this.IxravioWtrWayHeight.Name = "IxravioWtrWayHeight";
            this.IxravioWtrWayHeight.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioWtrWayHeight.Properties.Appearance.Options.UseFont = true;
            this.IxravioWtrWayHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.IxravioWtrWayHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.IxravioWtrWayHeight.Properties.Mask.BeepOnError = true;
            this.IxravioWtrWayHeight.Properties.Mask.EditMask = "f3";
            this.IxravioWtrWayHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioWtrWayHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.IxravioWtrWayHeight.Size = new System.Drawing.Size(92, 20);
            this.IxravioWtrWayHeight.TabIndex = 5;
            this.IxravioWtrWayHeight.EditValueChanged += new System.EventHandler(this.IxravioWtrWayHeight_EditValueChanged);

            this.labelControl6.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl6.Location = new System.Drawing.Point(147, 46);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(83, 13);
            this.labelControl6.TabIndex = 0;
            this.labelControl6.Text = "管底高(標高m)";

            this.labelControl16.Location = new System.Drawing.Point(15, 636);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(48, 14);
            this.labelControl16.TabIndex = 0;
            this.labelControl16.Text = "水流方向";
            this.labelControl16.Visible = false;

            this.IxravioBottomEndConnect.EditValue = 1;
            this.IxravioBottomEndConnect.Location = new System.Drawing.Point(70, 632);
            this.IxravioBottomEndConnect.Name = "IxravioBottomEndConnect";
            this.IxravioBottomEndConnect.Properties.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.IxravioBottomEndConnect.Properties.Appearance.Options.UseFont = true;
            this.IxravioBottomEndConnect.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "→"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "←")});
            this.IxravioBottomEndConnect.Size = new System.Drawing.Size(86, 24);
            this.IxravioBottomEndConnect.TabIndex = 0;
            this.IxravioBottomEndConnect.Visible = false;
            this.IxravioBottomEndConnect.SelectedIndexChanged += new System.EventHandler(this.IxravioBottomEndConnect_SelectedIndexChanged);

            this.labelControl14.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl14.Location = new System.Drawing.Point(30, 29);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(70, 13);
            this.labelControl14.TabIndex = 0;
            this.labelControl14.Text = "初期水深(m)";

            this.IxravioInitWaterDepth.EditValue = "";
            this.IxravioInitWaterDepth.Location = new System.Drawing.Point(30, 45);
            this.IxravioInitWaterDepth.Name = "IxravioInitWaterDepth";
            this.IxravioInitWaterDepth.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioInitWaterDepth.Properties.Appearance.Options.UseFont = true;
            this.IxravioInitWaterDepth.Properties.Appearance.Options.UseTextOptions = true;
            this.IxravioInitWaterDepth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.IxravioInitWaterDepth.Properties.Mask.BeepOnError = true;
            this.IxravioInitWaterDepth.Properties.Mask.EditMask = "f3";
            this.IxravioInitWaterDepth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioInitWaterDepth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.IxravioInitWaterDepth.Size = new System.Drawing.Size(92, 20);
            this.IxravioInitWaterDepth.TabIndex = 8;
            this.IxravioInitWaterDepth.EditValueChanged += new System.EventHandler(this.IxravioInitWaterDepth_EditValueChanged);

            this.IxravioWtrWayTabs.Location = new System.Drawing.Point(5, 34);
            this.IxravioWtrWayTabs.Name = "IxravioWtrWayTabs";
            this.IxravioWtrWayTabs.SelectedTabPage = this.TabPageY;
            this.IxravioWtrWayTabs.Size = new System.Drawing.Size(325, 300);
            this.IxravioWtrWayTabs.TabIndex = 23;
            this.IxravioWtrWayTabs.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
                this.TabPageY,
                this.TabPageX});
            this.IxravioWtrWayTabs.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.IxravioWtrWayTabs_SelectedPageChanged);

            this.TabPageY.Controls.Add(this.IxravioFrame);
            this.TabPageY.Name = "TabPageY";
            this.TabPageY.Size = new System.Drawing.Size(319, 271);
            this.TabPageY.Text = "縦";

            this.TabPageX.Name = "TabPageX";
            this.TabPageX.Size = new System.Drawing.Size(319, 271);
            this.TabPageX.Text = "横";

            this.IxravioMainFrame.Controls.Add(this.labelControl19);
            this.IxravioMainFrame.Controls.Add(this.CommonFrame);
            this.IxravioMainFrame.Controls.Add(this.OnMeshHeight);
            this.IxravioMainFrame.Controls.Add(this.labelControl12);
            this.IxravioMainFrame.Controls.Add(this.OnMeshNumber);
            this.IxravioMainFrame.Controls.Add(this.IxravioWtrWayTabs);
            this.IxravioMainFrame.Location = new System.Drawing.Point(9, 12);
            this.IxravioMainFrame.Name = "IxravioMainFrame";
            this.IxravioMainFrame.Size = new System.Drawing.Size(334, 430);
            this.IxravioMainFrame.TabIndex = 24;

            this.labelControl19.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl19.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(68)))), ((int)(((byte)(39)))));
            this.labelControl19.Location = new System.Drawing.Point(155, 7);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(69, 14);
            this.labelControl19.TabIndex = 26;
            this.labelControl19.Text = "メッシュ地盤高";

            this.CommonFrame.Controls.Add(this.IxravioSewageCrossCombination);
            this.CommonFrame.Controls.Add(this.IxravioInitWaterDepth);
            this.CommonFrame.Controls.Add(this.IxravioSewageCrossCombinationTitle);
            this.CommonFrame.Controls.Add(this.labelControl14);
            this.CommonFrame.Location = new System.Drawing.Point(6, 334);
            this.CommonFrame.Name = "CommonFrame";
            this.CommonFrame.Size = new System.Drawing.Size(319, 86);
            this.CommonFrame.TabIndex = 25;
            this.CommonFrame.Text = "縦/横 共通項目";
            this.CommonFrame.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.CommonFrame_MouseDoubleClick);

            this.IxravioSewageCrossCombination.Location = new System.Drawing.Point(154, 43);
            this.IxravioSewageCrossCombination.Name = "IxravioSewageCrossCombination";
            this.IxravioSewageCrossCombination.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "なし"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "あり")});
            this.IxravioSewageCrossCombination.Size = new System.Drawing.Size(128, 26);
            this.IxravioSewageCrossCombination.TabIndex = 0;
            this.IxravioSewageCrossCombination.SelectedIndexChanged += new System.EventHandler(this.IxravioSewageCrossCombination_SelectedIndexChanged);

            this.IxravioSewageCrossCombinationTitle.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioSewageCrossCombinationTitle.Location = new System.Drawing.Point(155, 28);
            this.IxravioSewageCrossCombinationTitle.Name = "IxravioSewageCrossCombinationTitle";
            this.IxravioSewageCrossCombinationTitle.Size = new System.Drawing.Size(52, 13);
            this.IxravioSewageCrossCombinationTitle.TabIndex = 0;
            this.IxravioSewageCrossCombinationTitle.Text = "縦横結合";

            this.OnMeshHeight.EditValue = "12345";
            this.OnMeshHeight.Location = new System.Drawing.Point(242, 5);
            this.OnMeshHeight.Name = "OnMeshHeight";
            this.OnMeshHeight.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(215)))), ((int)(((byte)(193)))));
            this.OnMeshHeight.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnMeshHeight.Properties.Appearance.Options.UseBackColor = true;
            this.OnMeshHeight.Properties.Appearance.Options.UseFont = true;
            this.OnMeshHeight.Properties.Appearance.Options.UseTextOptions = true;
            this.OnMeshHeight.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.OnMeshHeight.Properties.Mask.BeepOnError = true;
            this.OnMeshHeight.Properties.Mask.EditMask = "f3";
            this.OnMeshHeight.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.OnMeshHeight.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.OnMeshHeight.Properties.ReadOnly = true;
            this.OnMeshHeight.Size = new System.Drawing.Size(77, 20);
            this.OnMeshHeight.TabIndex = 25;
            this.OnMeshHeight.TabStop = false;

            this.labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl12.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(68)))), ((int)(((byte)(39)))));
            this.labelControl12.Location = new System.Drawing.Point(9, 7);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(57, 14);
            this.labelControl12.TabIndex = 0;
            this.labelControl12.Text = "メッシュ番号";

            this.OnMeshNumber.EditValue = "12345";
            this.OnMeshNumber.Location = new System.Drawing.Point(84, 5);
            this.OnMeshNumber.Name = "OnMeshNumber";
            this.OnMeshNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(215)))), ((int)(((byte)(193)))));
            this.OnMeshNumber.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OnMeshNumber.Properties.Appearance.Options.UseBackColor = true;
            this.OnMeshNumber.Properties.Appearance.Options.UseFont = true;
            this.OnMeshNumber.Properties.Appearance.Options.UseTextOptions = true;
            this.OnMeshNumber.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.OnMeshNumber.Properties.Mask.BeepOnError = true;
            this.OnMeshNumber.Properties.Mask.EditMask = "f0";
            this.OnMeshNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.OnMeshNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.OnMeshNumber.Properties.ReadOnly = true;
            this.OnMeshNumber.Size = new System.Drawing.Size(52, 20);
            this.OnMeshNumber.TabIndex = 0;
            this.OnMeshNumber.TabStop = false;
            this.OnMeshNumber.EditValueChanged += new System.EventHandler(this.txeMeshNumber_EditValueChanged);

            this.IxravioSlotWidthTitle.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioSlotWidthTitle.Location = new System.Drawing.Point(8, 446);
            this.IxravioSlotWidthTitle.Name = "IxravioSlotWidthTitle";
            this.IxravioSlotWidthTitle.Size = new System.Drawing.Size(67, 13);
            this.IxravioSlotWidthTitle.TabIndex = 0;
            this.IxravioSlotWidthTitle.Text = "スロット幅(m)";
            this.IxravioSlotWidthTitle.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.IxravioSlotWidthTitle_MouseDoubleClick);

            this.IxravioSlotWidth.EditValue = "";
            this.IxravioSlotWidth.Location = new System.Drawing.Point(8, 462);
            this.IxravioSlotWidth.Name = "IxravioSlotWidth";
            this.IxravioSlotWidth.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioSlotWidth.Properties.Appearance.Options.UseFont = true;
            this.IxravioSlotWidth.Properties.Appearance.Options.UseTextOptions = true;
            this.IxravioSlotWidth.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.IxravioSlotWidth.Properties.AppearanceReadOnly.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.IxravioSlotWidth.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.IxravioSlotWidth.Properties.Mask.BeepOnError = true;
            this.IxravioSlotWidth.Properties.Mask.EditMask = "f3";
            this.IxravioSlotWidth.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.IxravioSlotWidth.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.IxravioSlotWidth.Properties.ReadOnly = true;
            this.IxravioSlotWidth.Size = new System.Drawing.Size(92, 20);
            this.IxravioSlotWidth.TabIndex = 8;
            this.IxravioSlotWidth.EditValueChanged += new System.EventHandler(this.IxravioSlotWidth_EditValueChanged);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 489);
            this.Controls.Add(this.IxravioMainFrame);
            this.Controls.Add(this.IxravioSlotWidth);
            this.Controls.Add(this.lblCopiedWaterWay);
            this.Controls.Add(this.IxravioSlotWidthTitle);
            this.Controls.Add(this.sbtnPaste);
            this.Controls.Add(this.labelControl16);
            this.Controls.Add(this.sbtnCopy);
            this.Controls.Add(this.IxravioBottomEndConnect);
            this.Controls.Add(this.lstWaterWay);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.lblTitle0002);
            this.Controls.Add(this.lblTitle0001);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FWaterWay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FWaterWay;
            this.Name = "frmSewage";
            this.Text = "下水路";
            this.VisibleChanged += new System.EventHandler(this.frmSewage_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.lstWaterWay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioFrame)).EndInit();
            this.IxravioFrame.ResumeLayout(false);
            this.IxravioFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlowFrame)).EndInit();
            this.IxravioLowerFlowFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioLowerFlow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioBottomEndConnect.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioInitWaterDepth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioWtrWayTabs)).EndInit();
            this.IxravioWtrWayTabs.ResumeLayout(false);
            this.TabPageY.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioMainFrame)).EndInit();
            this.IxravioMainFrame.ResumeLayout(false);
            this.IxravioMainFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CommonFrame)).EndInit();
            this.CommonFrame.ResumeLayout(false);
            this.CommonFrame.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioSewageCrossCombination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshHeight.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OnMeshNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioSlotWidth.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
