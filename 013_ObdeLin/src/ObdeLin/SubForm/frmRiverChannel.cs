/*
 * Lists the river channels of the edit manager's table and shows the selected one's number,
 * connection class and section count. From the selection it opens the cross-section editor, edits
 * the lower end's HQ constants, or lets the user draw a new channel on the main map. EventStopFlg
 * mutes the list's selection handler while the list is rebuilt or reselected from code. Drawing
 * needs an order of calls: the add button subscribes to the parent's AddingNewRiver and
 * CancelNewRiver events and switches the map's edit mode. Confirming and cancelling both end in
 * EndAddingRiver, which unsubscribes, refreshes the list and shows the form again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObdeLin.Data;
using RenvoZa.Drawing.Geo;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 河道一覧画面。河道を選んで、その横断形状の編集画面(frmRiverChannelSection)を開く。
    /// </summary>
    public partial class frmRiverChannel : frmBaseSuccession
    {
        public frmRiverChannel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 横断形状の編集画面。河道を選んで開くまでは null
        /// </summary>
        public frmRiverChannelSection FrmRiverChSectionEdit { get; private set; }

        /// <summary>
        /// Read through ParentInstance on each access, so list position i is taken to be
        /// RiverChannels[i] of the current edit manager.
        /// </summary>
        private RiverChannelTable RiverChannelTbl
        {
            get { return ParentInstance.EditManager.RiverChannelTbl; }
        }

        /// <summary>
        /// 河道の一覧を表示する
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            // Kept before clearing, because Items.Clear discards the selection that is restored
            // below.
            int selected = lstRiverChannel.SelectedIndex;
            // Clearing and refilling the list must not reach the selection handler, which would
            // index RiverChannels with positions that are changing.
            EventStopFlg = true;
            try
            {
                lstRiverChannel.Items.Clear();
                foreach (RiverChannel river in dataManager.RiverChannelTbl.RiverChannels)
                {
                    lstRiverChannel.Items.Add("河道" + (river.Index + 1).ToString("000"));
                }
            }
            finally
            {
                // The finally block clears the flag even if filling the list throws, so the
                // selection handler is not left muted.
                EventStopFlg = false;
            }
            int count = lstRiverChannel.ItemCount;
            if (count == 0)
            {
                DisplayDetails(null);
                return;
            }
            // The old selection is clamped into range. For example, -1 with 3 items becomes 0, and
            // 5 with 3 items becomes 2. The flag is cleared at this point, so the selection
            // handler can fill in the details.
            lstRiverChannel.SelectedIndex = Math.Max(0, Math.Min(selected, count - 1));
        }

        /// <summary>
        /// 指定した河道を選択し、その内容を表示する
        /// </summary>
        public void DisplayDetails(RiverChannel river)
        {
            bool hasRiver = river != null;
            // The list is reselected only when it differs and the river's Index has an item. The
            // flag is saved and restored rather than reset, so a caller that has already muted
            // events keeps them muted, and this change does not re-enter the handler.
            if (hasRiver && lstRiverChannel.SelectedIndex != river.Index && river.Index < lstRiverChannel.ItemCount)
            {
                bool prevEventStopFlg = EventStopFlg;
                EventStopFlg = true;
                lstRiverChannel.SelectedIndex = river.Index;
                EventStopFlg = prevEventStopFlg;
            }
            txeRiverNumber.Text = hasRiver ? (river.Index + 1).ToString() : "";
            // The value from GetRiverConnectingState is cast to RiverConnectingStateName, and that
            // enum's name is shown.
            txeRiverClass.Text = hasRiver ? ((RiverConnectingStateName)RiverChannelTable.GetRiverConnectingState(river)).ToString() : "";
            txeSectionCount.Text = hasRiver ? river.Sections.Count.ToString() : "";
            // With no river, the section editor and HQ buttons are disabled, because both handlers
            // index the selected channel.
            sbtnEditSection.Enabled = hasRiver;
            sbtnHQConst.Enabled = hasRiver;
        }

        private void lstRiverChannel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EventStopFlg) return;
            int index = lstRiverChannel.SelectedIndex;
            // A negative index (no selection) clears the fields through the null path of
            // DisplayDetails.
            DisplayDetails(index < 0 ? null : RiverChannelTbl.RiverChannels[index]);
        }

        /// <summary>
        /// 選択した河道の横断形状の編集画面を開き、この画面を隠す
        /// </summary>
        private void sbtnEditSection_Click(object sender, EventArgs e)
        {
            int index = lstRiverChannel.SelectedIndex;
            if (index < 0) return;

            // 編集画面は河道ごとに作る(画面は開いた河道を保持する)
            if (FrmRiverChSectionEdit != null)
            {
                FrmRiverChSectionEdit.ReleaseEvent();
                FrmRiverChSectionEdit.Dispose();
            }
            frmMain parent = ParentInstance;
            // The ref argument needs a variable, so ParentInstance is first copied into a local.
            FrmRiverChSectionEdit = new frmRiverChannelSection(ref parent, index);
            FrmRiverChSectionEdit.ParentFormObj = this;
            FrmRiverChSectionEdit.DisplayData(RiverChannelTbl, index);
            FrmRiverChSectionEdit.Show(ParentInstance);
            // The list is hidden while the section editor is shown.
            FormHide();
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            FormHide();
        }

        /// <summary>
        /// 地図上で新しい河道を描く(クリックした点が上流から順に断面になり、Enterで確定、Escで中止)
        /// </summary>
        private void sbtnAddRiver_Click(object sender, EventArgs e)
        {
            int maxRivers = ParentInstance.AppConfig.MaxRivers;
            // The count is checked against the configured limit. For example, with MaxRivers 5, a
            // sixth channel is refused when 5 already exist.
            if (RiverChannelTbl.RiverChannels.Count >= maxRivers)
            {
                MessageBox.Show("設定できる河道は " + maxRivers + " 以下です。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Unsubscribing before subscribing keeps a second press from attaching the handlers
            // twice.
            ReleaseEvent();
            ParentInstance.AddingNewRiver += ParentInstance_AddingNewRiver;
            ParentInstance.CancelNewRiver += EndAddingRiver;
            ParentInstance.ClearRubberBand();
            ParentInstance.EditState = frmMain.EditMode.AddNewRiver;
            FormHide();
        }

        public override void ReleaseEvent()
        {
            ParentInstance.AddingNewRiver -= ParentInstance_AddingNewRiver;
            ParentInstance.CancelNewRiver -= EndAddingRiver;
        }

        /// <summary>
        /// 描いた点を位置固定の断面とする河道を加える
        /// </summary>
        private void ParentInstance_AddingNewRiver(IList<SharpMap.Geometries.Point> points)
        {
            int count = ParentInstance.EditManager.InputOrderCount.InputCount;
            // Index is set to the current count, so the new channel takes the list position it
            // will have after the Add below.
            var river = new RiverChannel { Index = RiverChannelTbl.RiverChannels.Count };
            // Both arrays get one slot per input step of InputOrderCount.
            river.UpperStreamSideData.Discharges = new double[count];
            river.LowerStreamSideData.WaterLevels = new double[count];
            foreach (var point in points)
            {
                // Each clicked point is appended as an anchor section, in click order.
                river.InsertRiverSectionToLast(new RiverSection { Location = new Vector(point.X, point.Y), IsAnchorPoint = true });
            }
            // The section indexes are rebuilt only once, after every point has been inserted.
            river.ReBuildSectionIndex();
            RiverChannelTbl.RiverChannels.Add(river);
            ParentInstance.MakeRiverLayers();
            ParentInstance.ReDrawMap(false);
            // This must come before DisplayDetails, so the list already holds the new item and the
            // Index < ItemCount check passes.
            EndAddingRiver(EventArgs.Empty);
            DisplayDetails(river);
        }

        /// <summary>
        /// 河道の描画を終え(確定・中止とも)、一覧に戻る
        /// </summary>
        private void EndAddingRiver(EventArgs args)
        {
            ReleaseEvent();
            DisplayData(ParentInstance.EditManager);
            Show();
        }

        /// <summary>
        /// 選択した河道の下流端のHQ定数を入力する
        /// </summary>
        private void sbtnHQConst_Click(object sender, EventArgs e)
        {
            int index = lstRiverChannel.SelectedIndex;
            if (index < 0) return;
            LowerStreamSide lower = RiverChannelTbl.RiverChannels[index].LowerStreamSideData;
            using (var frm = new frmHQConst(HQConst.csMaxCount_HQItem))
            {
                // The ref passes the local copy of LowerStreamSideData, together with the edit
                // manager's output times.
                frm.Init(ref lower, ParentInstance.EditManager.DateTimeArray.ToArray());
                frm.DisplayData(frm.LowStreamEditData, lower.HQConsts.Count);
                // The dialog is modal, and the using block disposes it once it closes.
                frm.ShowDialog(this);
            }
        }
    }
}
