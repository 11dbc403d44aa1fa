/*
 * Static click handlers for the analysis flow chart's phase and item buttons, all working on the
 * current main form and its data manager. A handler usually records the phase through
 * ChangeFlowPhase. It then opens an input form through ShowForm, shows an editing toolbar and
 * presses one of its buttons through StartTool, or asks for values through InputBox prompts.
 * Several items branch on the analysis engine and pick other toolbars or settings for X-Ixravio.
 * The handlers hold no state of their own; everything they change lives on frmMain.Instance and
 * its EditManager.
 */
using System;
using ObdeLin.Class.GisDataParser;
using ObdeLin.Data;
using ObdeLin.SubForm;
using PseudoFlow;

namespace ObdeLin.Class.Events
{
    /// <summary>
    /// 解析手順表(フローチャート)のフェーズと項目を押した時の処理。
    /// 項目ごとにその入力のウインドウを開くか、地図上の編集の道具を選ぶ。
    /// </summary>
    public static class FlowChartEvents
    {
        /// <summary>
        /// Reads Instance on every access, so the handlers always act on the current main form.
        /// </summary>
        private static frmMain Main
        {
            get { return frmMain.Instance; }
        }

        private static DataManager Data
        {
            get { return Main.EditManager; }
        }

        /// <summary>
        /// Decides which toolbars and settings each engine-dependent handler uses.
        /// </summary>
        private static bool IsIxravio
        {
            get { return Data.EngineClass == AnalyzeEngine.XIxravio; }
        }

        /// <summary>
        /// 編集用ツールバーを出し、そのボタンを押す
        /// </summary>
        private static void StartTool(string toolBarName, string buttonName)
        {
            // All toolbars are cleared first so only the named one stays visible; both names must
            // be keys in the dictionaries, or the lookup throws KeyNotFoundException.
            Main.ClearAllToolBar();
            Main.ToolBarDict[toolBarName].Visible = true;
            // PerformClick raises the item's Click as if the user had pressed it.
            Main.ToolMenuItemDict[buttonName].PerformClick();
        }

        /// <summary>
        /// 入力ウインドウにデータを表示して開く
        /// </summary>
        private static void ShowForm(frmBaseSuccession form, PhaseItem phase)
        {
            // The phase is set before the form loads its data; DisplayData refreshes the form from
            // the current manager on every open, and Activate brings a form that is already open
            // to the front.
            Main.FlowChartInstance.ChangeFlowPhase(phase);
            form.DisplayData(Data);
            form.Show();
            form.Activate();
        }

        #region フェーズ

        public static void ClickToPhaseUsually(object sender, EventArgs e)
        {
            // Returns to the ordinary state: every input form is hidden and the map goes back to
            // pointer editing.
            Main.FormManager.AllFormHide();
            Main.ClearMapPointer();
            Main.SetPointerEditMode();
        }

        /// <summary>
        /// Phase and tool are set together, so the flow chart and the visible toolbar match.
        /// </summary>
        public static void ClickToPhaseRiver(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.河道河道網);
            StartTool("EditObnodorRiver", "RiverChannelOfEditObnodorRiver");
        }

        #endregion

        #region 基本データ

        public static void ClickToItemAnalyzeCls(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmAnalyzeCls, PhaseItem.基本データ解析種別);
        }

        public static void ClickToItemMap(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.基本データ背景地図);
            Main.FormManager.ShowMapManager(true);
        }

        /// <summary>
        /// Unlike most items, this one changes no flow phase before starting the tool.
        /// </summary>
        public static void ClickToItemMeshRange(object sender, EventArgs e)
        {
            StartTool("EditMeshArea", "EditMeshRectOfEditMeshArea");
        }

        public static void ClickToItemCalcArea(object sender, EventArgs e)
        {
            Main.PushOnMapToolBar(frmMain.EditMode.UnCalculateAreaCreating);
        }

        /// <summary>
        /// 時系列データの個数と間隔(X-Ixravioは解析期間)
        /// </summary>
        public static void ClickToItemChronologicalOrder(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.基本データ時系列データ);
            int value;
            if (IsIxravio)
            {
                // The tables are rebuilt only when a valid, different period is entered;
                // cancelling or entering the same hours keeps the current tables.
                if (AskNumber("解析期間(時間)", Data.IxravioDataInterval.AnalyzePeriodHour, out value) && value != Data.IxravioDataInterval.AnalyzePeriodHour)
                {
                    // 降雨・潮位・ポンプなどの時系列の表は解析期間から作り直す
                    Data.IxravioDataInterval.AnalyzePeriodHour = value;
                    Data.InitOrderTimeArray();
                }
                // The X-Ixravio engine uses the analysis period, so the count and interval prompts
                // below are skipped.
                return;
            }
            var order = Data.InputOrderCount;
            if (AskNumber("入力時系列データ個数", order.InputCount, out value))
            {
                order.InputCount = value;
                // The data count goes to the manager as soon as it is accepted, before the
                // interval is asked.
                Data.UpdateDataCount(value);
            }
            if (AskNumber("入力時系列データの間隔(分)", order.TimeDistance, out value))
            {
                order.TimeDistance = value;
            }
            // Runs even when both prompts were cancelled, so the time tables are rebuilt from the
            // current count and interval on every call.
            Data.InitOrderTimeArray();
        }

        /// <summary>
        /// Zero and positive integers are accepted: "12" gives true, while "-1" or "1.5" gives
        /// false and the caller keeps its value. The out type picks this overload over the double
        /// one.
        /// </summary>
        private static bool AskNumber(string title, double current, out int value)
        {
            var input = Microsoft.VisualBasic.Interaction.InputBox(title + "を入力してください。", title, current.ToString());
            return int.TryParse(input, out value) && value >= 0;
        }

        private static bool AskDate(DateTime current, out DateTime value)
        {
            // The current value is offered in year/month/day hour:minute form, and the answer is
            // parsed with DateTime.TryParse under the current culture.
            var input = Microsoft.VisualBasic.Interaction.InputBox("計算開始日時を入力してください。", "計算開始日時", current.ToString("yyyy/MM/dd HH:mm"));
            return DateTime.TryParse(input, out value);
        }

        private static bool AskNumber(string title, double current, out double value)
        {
            var input = Microsoft.VisualBasic.Interaction.InputBox(title + "を入力してください。", title, current.ToString());
            // Unlike the integer overload, zero is rejected: "0" gives false and "0.5" gives true.
            return double.TryParse(input, out value) && value > 0;
        }

        #endregion

        #region 河道

        public static void ClickToItemRiverChEdit(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmRiverChEdit, PhaseItem.河道河道網);
        }

        public static void ClickToItemBrokenPointEdit(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmBrokenPointEdit, PhaseItem.河道破堤地点);
        }

        public static void ClickToItemRegulatingReservoirEdit(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.河道調節池);
            // Opened by hand rather than through ShowForm because this form takes the river
            // channel table instead of the whole data manager.
            var form = Main.FormManager.FrmReservoirEdit;
            form.DisplayRegulatingReservoir(Data.RiverChannelTbl);
            form.Show();
            form.Activate();
        }

        #endregion

        #region 氾濫原

        /// <summary>
        /// 地盤高: 標高データから作り、範囲を描いて直す
        /// </summary>
        public static void ClickToItemGroundHeight(object sender, EventArgs e)
        {
            MeshGisData.Import(Main, "標高データ(*.mem;*.csv;*.txt)|*.mem;*.csv;*.txt", true, (gis, files) => gis.SetGroundHeight(files));
            StartTool("EditMeshOfRegion", "EditMeshAltitudeOfRegion");
        }

        /// <summary>
        /// 粗度(地目): 土地利用のシェープファイルから作り、範囲を描いて直す
        /// </summary>
        public static void ClickToItemRoughRate(object sender, EventArgs e)
        {
            MeshGisData.Import(Main, "土地利用シェープファイル(*.shp)|*.shp", false, (gis, files) => gis.SetLandCategory(files[0]));
            StartTool("EditMeshOfRegion", "EditMeshLandCategoryOfRegion");
        }

        /// <summary>
        /// 建物占有率: 建物のシェープファイルから作り、範囲を描いて直す
        /// </summary>
        public static void ClickToItemBuildingRate(object sender, EventArgs e)
        {
            MeshGisData.Import(Main, "建物シェープファイル(*.shp)|*.shp", true, (gis, files) => gis.SetBuildingRate(files));
            StartTool("EditMeshOfRegion", "EditMeshBuildingRateOfRegion");
        }

        /// <summary>
        /// 不浸透面積率を不浸透域のシェープファイルから作り、メッシュに色分けして表示する
        /// </summary>
        public static void ClickToItemNoPenetrationAreaRate(object sender, EventArgs e)
        {
            // After the import, the rate is shown as a map layer with its legend turned on, and
            // then the map is redrawn.
            MeshGisData.Import(Main, "不浸透域シェープファイル(*.shp)|*.shp", true, (gis, files) => gis.SetImperviousAreaRate(files));
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.氾濫原不浸透面積率);
            Main.MapLayerManager.DisplayImperviousAreaRateLayer(Data);
            Main.MapLayerManager.SetLayerViewState("LegendOfImperviousAreaRate", true);
            Main.ReDrawMap(false);
        }

        public static void ClickToItemRainEdit(object sender, EventArgs e)
        {
            if (IsIxravio)
            {
                // On X-Ixravio no toolbar is made visible; after the others are cleared, the rain
                // observation item is pressed directly.
                Main.ClearAllToolBar();
                Main.ToolMenuItemDict["tsbToolItems_RainObservation"].PerformClick();
                return;
            }
            StartTool("EditWeatherStation", "EditObnodorWeatherStation");
        }

        public static void ClickToItemEmbankEdit(object sender, EventArgs e)
        {
            StartTool("EditEmBank", "EditSingleLineOfEditEmBank");
        }

        public static void ClickToItemWaterWay(object sender, EventArgs e)
        {
            if (IsIxravio)
            {
                StartTool("EditIxravioWaterWay", "EditWaterWayOfEditIxravioWaterWay");
                return;
            }
            StartTool("EditObnodorWaterWay", "EditWaterWayOfEditObnodorWaterWay");
        }

        /// <summary>
        /// 内外水接合施設(ポンプ)。X-Ixravioの処理場・ポンプ場の項目からは下水路の排水機場。
        /// </summary>
        public static void ClickToItemPumpEdit(object sender, EventArgs e)
        {
            if (!IsIxravio)
            {
                StartTool("EditObnodorPumpBase", "EditObnodorPumpBaseOfEditObnodorPumpBase");
                return;
            }
            // The sender is compared by reference with element 23 of the phase item array; only
            // that button selects the EditIxraVioSgPumpBase toolbar, and every other X-Ixravio
            // sender gets the other one.
            if (sender == Main.FlowChartInstance.BtnPahseItemArray[23])
            {
                StartTool("EditIxraVioSgPumpBase", "EditPumpBaseOfEditIxravioSgPumpBase");
                return;
            }
            StartTool("EditIxraVioWwPumpBase", "EditPumpBaseOfEditIxraVioWwPumpBase");
        }

        public static void ClickToItemSeaTide(object sender, EventArgs e)
        {
            StartTool("EditIxravioSeaTideMesh", "SeaTideOfEditIxravioSeaTideMesh");
        }

        public static void ClickToItemDummyMesh(object sender, EventArgs e)
        {
            StartTool("EditObnodorAntiBorderLine", "EditAntiLineOfEditObnodorAntiBorderLine");
        }

        #endregion

        #region 下水道

        public static void ClickToItemManholeEdit(object sender, EventArgs e)
        {
            StartTool("EditDrainManHole", "EditManHoleOfEditDrainManHole");
        }

        /// <summary>
        /// メッシュの排水区・集水先人孔の設定
        /// </summary>
        public static void ClickToItemMeshDrainageWard(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.下水道メッシュ排水区);
            var form = Main.FormManager.FrmMeshDrainSet;
            // A new MeshDrainInfo is made only when none exists or the current one reports to a
            // different form, so reopening keeps the state already built.
            if (Main.MeshDrainEnv == null || Main.MeshDrainEnv.ChildCallBack != form)
            {
                Main.MeshDrainEnv = new MeshDrainInfo(Main, form);
            }
            form.Show();
            form.Activate();
        }

        public static void ClickToItemDuctLine(object sender, EventArgs e)
        {
            if (IsIxravio)
            {
                StartTool("EditIxravioSewage", "EditSewageOfEditIxravioSewage");
                return;
            }
            StartTool("EditObnodorSewage", "LinkDuctLineOfEditObnodorSewage");
        }

        public static void ClickToItemDrainageWard(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmSewerCalcParam, PhaseItem.下水道排水区詳細);
        }

        public static void ClickToItemDuctLinePump(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmDuctPumpEdit, PhaseItem.下水道排水ポンプ場);
        }

        #endregion

        #region 計算

        public static void ClickToItemOutflowBorderConditions(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.計算流出境界条件);
            Main.ClearAllToolBar();
            // The outflow border toolbar is only shown; no button on it is pressed.
            Main.ToolBarDict["EditOutflowBorder"].Visible = true;
        }

        /// <summary>
        /// 時間条件: 計算開始日時、計算するデータの範囲(OBNODOR)、計算時間間隔と出力間隔
        /// </summary>
        public static void ClickToItemDateTimeDef(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.計算時間定義);
            DateTime start;
            double step;
            int value;
            if (IsIxravio)
            {
                var scale = Data.IxravioDataInterval;
                // As with the analysis period, the tables are rebuilt only for a valid, different
                // start.
                if (AskDate(scale.StartDateTime, out start) && start != scale.StartDateTime)
                {
                    // 降雨・潮位・ポンプなどの時系列の表は開始日時から作り直す
                    scale.StartDateTime = start;
                    Data.InitOrderTimeArray();
                }
                // The double overload is chosen because step is a double, so the step must be
                // greater than zero.
                if (AskNumber("計算時間間隔(秒)", scale.CalculationTimeDistance, out step))
                {
                    scale.CalculationTimeDistance = step;
                }
                if (AskNumber("出力間隔(分)", scale.OutputTimeDistance, out value))
                {
                    scale.OutputTimeDistance = value;
                }
                return;
            }
            var definition = Data.TimeDefinition;
            if (AskDate(definition.DataStartTime, out start))
            {
                // 入力ファイルには開始日時を年・月・日・時・分・秒で書く。時系列の時刻も開始日時から
                definition.DataStartTime = start;
                // The parts are copied only when a new start is accepted, so they stay in step
                // with DataStartTime.
                definition.DataStart_Year = start.Year;
                definition.DataStart_Month = start.Month;
                definition.DataStart_Day = start.Day;
                definition.DataStart_Hour = start.Hour;
                definition.DataStart_Minute = start.Minute;
                definition.DataStart_Second = start.Second;
                Data.InitOrderTimeArray();
            }
            if (AskNumber("計算開始データ順番号", definition.CalculationStartDataNumber, out value))
            {
                definition.CalculationStartDataNumber = value;
            }
            if (AskNumber("計算終了データ順番号", definition.CalculationEndDataNumber, out value))
            {
                definition.CalculationEndDataNumber = value;
            }
            if (AskNumber("計算時間間隔(秒)", definition.CalculationTimeDistance, out step))
            {
                definition.CalculationTimeDistance = step;
            }
            if (AskNumber("出力間隔(分)", definition.OutputTimeDistance, out value))
            {
                definition.OutputTimeDistance = value;
            }
            // 解析結果は計算終了データの終わり(その次のデータの時刻)まで読む
            definition.DataEndTime = definition.DataStartTime.AddMinutes(definition.CalculationEndDataNumber * Data.InputOrderCount.TimeDistance);
        }

        public static void ClickToItemAnalyzeStart(object sender, EventArgs e)
        {
            ShowForm(Main.FormManager.FrmAnalyzeStart, PhaseItem.計算解析実行);
        }

        public static void ClickToItemDisplayResult(object sender, EventArgs e)
        {
            Main.FlowChartInstance.ChangeFlowPhase(PhaseItem.計算結果表示);
            // ToolStripItemCollection returns null for an unknown key, so the ViewShowDepthPond
            // item must exist among the view menu's drop-down items for this click to run.
            Main.MenuIndicationObj.DropDownItems["ViewShowDepthPond"].PerformClick();
        }

        #endregion
    }
}
