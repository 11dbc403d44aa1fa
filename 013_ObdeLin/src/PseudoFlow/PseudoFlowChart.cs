/*
 * Shows the analysis workflow as a column of buttons: a bold heading button for each phase,
 * followed by indented buttons for that phase's input items. Only the items that the analysis
 * type, the engine layout and the option flags call for are stacked. Three parallel static arrays
 * tie each item button to its label, its PhaseItem value and its phase number, so they must keep
 * the same length and order. Each Change/Set method stores one setting and reruns LayoutButtons,
 * which asks IsItemUsed about every item. ChangeFlowPhase resets all colours and then highlights
 * the button whose PhaseItem matches.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;

namespace PseudoFlow
{
    /// <summary>
    /// 解析手順表: 作業の段階(フェーズ)ごとに、その段階の入力項目のボタンを縦に並べる。
    /// 解析エンジン、解析種別、解析条件で使わない項目は並べない。
    /// </summary>
    public class PseudoFlowChart : UserControl
    {
        private const int ButtonHeight = 22;
        private const int ItemIndent = 12;

        private static readonly string[] PhaseNames = { "基本データ", "河道", "氾濫原", "下水道", "計算" };

        /// <summary>
        /// Item labels in workflow order. Index i here, in ItemKinds and in ItemPhase describes the
        /// same button, and IsItemUsed refers to items by these indices; for example, 13 is 降雨 and
        /// 17 is 海水接合.
        /// </summary>
        private static readonly string[] ItemNames =
        {
            "解析種別の選択", "河川の解析方法選択", "地図", "格子範囲", "計算領域", "時系列",
            "河川の横断形状", "折れ点(破堤点)", "調整池",
            "地盤標高", "粗度係数", "建物占有率", "不浸透面積占有率", "降雨", "堤内地・堤外地", "流水流路", "内外水接合施設", "海水接合", "ダミー格子",
            "マンホール", "メッシュ排水区域", "管路", "排水区画", "処理場・ポンプ場",
            "境界条件", "時間条件", "解析開始", "解析結果"
        };

        /// <summary>
        /// Maps each item button index to its PhaseItem. SetSelectedColor finds a button by
        /// searching this array, so a reordering here must be matched in ItemNames and ItemPhase.
        /// </summary>
        private static readonly PhaseItem[] ItemKinds =
        {
            PhaseItem.解析エンジン選択, PhaseItem.基本データ解析種別, PhaseItem.基本データ背景地図, PhaseItem.基本データメッシュ範囲, PhaseItem.基本データ計算対象エリア, PhaseItem.基本データ時系列データ,
            PhaseItem.河道河道網, PhaseItem.河道破堤地点, PhaseItem.河道調節池,
            PhaseItem.氾濫原地盤高, PhaseItem.氾濫原底面粗度係数, PhaseItem.氾濫原建物占有率, PhaseItem.氾濫原不浸透面積率, PhaseItem.氾濫原降雨データ, PhaseItem.氾濫原盛土, PhaseItem.氾濫原水路データ, PhaseItem.氾濫原ポンプデータ, PhaseItem.氾濫原潮位, PhaseItem.氾濫原ダミーメッシュ,
            PhaseItem.下水道マンホール, PhaseItem.下水道メッシュ排水区, PhaseItem.下水道管路, PhaseItem.下水道排水区詳細, PhaseItem.下水道排水ポンプ場,
            PhaseItem.計算流出境界条件, PhaseItem.計算時間定義, PhaseItem.計算解析実行, PhaseItem.計算結果表示
        };

        /// <summary>各項目の属するフェーズ(PhaseNamesの番号)</summary>
        private static readonly int[] ItemPhase = { 0, 0, 0, 0, 0, 0, 1, 1, 1, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3, 3, 4, 4, 4, 4 };

        /// <summary>
        /// Set only by SetNoPenetrationAreaRate. Outside the X-Ixravio layout it decides whether
        /// item 12 (不浸透面積占有率) is shown.
        /// </summary>
        private bool _useNoPenetrationAreaRate;

        public PseudoFlowChart()
        {
            // Buttons are created once, in array order, and the same index into BtnPahseItemArray
            // stands for that item everywhere.
            BtnPhaseClassArray = PhaseNames.Select(name => NewButton(name, true)).ToArray();
            BtnPahseItemArray = ItemNames.Select(name => NewButton(name, false)).ToArray();
            SuspendLayout();
            Controls.AddRange(BtnPhaseClassArray);
            Controls.AddRange(BtnPahseItemArray);
            ResumeLayout();
            // 内外水 matches no case of the EditMode switch in IsItemUsed, so the analysis type hides
            // nothing. IsIxravioLayout stays false, and buttons first get positions on a resize or
            // a Change/Set call.
            EditMode = EditModeState.内外水;
            EngineClass = AnalyzeEngine.Obnodor2;
            SetDefaultColor();
        }

        /// <summary>フェーズの見出しボタン</summary>
        public Button[] BtnPhaseClassArray { get; private set; }

        /// <summary>入力項目のボタン(並びは解析手順の順)</summary>
        public Button[] BtnPahseItemArray { get; private set; }

        /// <summary>解析種別</summary>
        public EditModeState EditMode { get; set; }

        /// <summary>解析エンジン</summary>
        public AnalyzeEngine EngineClass { get; set; }

        /// <summary>X-Ixravioの項目の並び</summary>
        public bool IsIxravioLayout { get; set; }

        /// <summary>X-Ixravio: 盛土・破堤溢水を使う</summary>
        public bool IsUseIxravioBankPhase { get; set; }

        /// <summary>X-Ixravio: 潮位を使う</summary>
        public bool IsUseIxravioSeaTidePhase { get; set; }

        /// <summary>X-Ixravio: 下水道を使う</summary>
        public bool IsUseIxravioSewagePhase { get; set; }

        /// <summary>OBNODOR: メッシュ排水区(メッシュ直接降雨)を使う</summary>
        public bool UseMeshDrainWard { get; set; }

        /// <summary>
        /// The phase heading gets a bold copy of the control's font, while item buttons use that
        /// font as it is when they are created.
        /// </summary>
        private Button NewButton(string text, bool isPhase)
        {
            var button = new Button
            {
                Text = text,
                Height = ButtonHeight,
                FlatStyle = FlatStyle.Flat,
                TextAlign = ContentAlignment.MiddleLeft,
                Font = isPhase ? new Font(Font, FontStyle.Bold) : Font
            };
            button.FlatAppearance.BorderColor = Color.LightGray;
            return button;
        }

        #region 表示状態

        /// <summary>解析種別を変え、使う項目だけを並べ直す</summary>
        public void ChangeEditMode(EditModeState editMode)
        {
            EditMode = editMode;
            LayoutButtons();
        }

        /// <summary>解析エンジンを変え、そのエンジンの項目の並びにする</summary>
        public void ChangeVisibleState(AnalyzeEngine engine)
        {
            EngineClass = engine;
            // Setting EngineClass directly does not switch the layout; only this method keeps
            // IsIxravioLayout in step with the engine.
            IsIxravioLayout = engine == AnalyzeEngine.XIxravio;
            LayoutButtons();
        }

        public void SetIxravioBankPhaseState(bool isUse)
        {
            IsUseIxravioBankPhase = isUse;
            LayoutButtons();
        }

        public void SetIxravioSeaTidePhaseState(bool isUse)
        {
            IsUseIxravioSeaTidePhase = isUse;
            LayoutButtons();
        }

        public void SetIxravioSewagePhaseState(bool isUse)
        {
            IsUseIxravioSewagePhase = isUse;
            LayoutButtons();
        }

        public void SetMeshDrainWard(bool isUse)
        {
            UseMeshDrainWard = isUse;
            LayoutButtons();
        }

        public void SetNoPenetrationAreaRate(bool isUse)
        {
            _useNoPenetrationAreaRate = isUse;
            LayoutButtons();
        }

        /// <summary>
        /// 項目を使うか(解析エンジン、解析種別、解析条件による)
        /// </summary>
        private bool IsItemUsed(int index)
        {
            var phase = ItemPhase[index];
            // The analysis type filters first, so an item it hides stays hidden whatever the
            // engine flags say. For example, 河道水位 drops both the 氾濫原 and 下水道 phases.
            switch (EditMode)
            {
                case EditModeState.内水:
                    if (phase == 1) return false;
                    break;
                case EditModeState.外水:
                    if (phase == 3 || index == 13) return false;
                    break;
                case EditModeState.河道水位:
                    if (phase == 2 || phase == 3) return false;
                    break;
            }
            // X-Ixravio layout: items 6 to 8 (the 河道 phase), 12, 18, 20 and 22 never appear, and
            // 14 and 17 follow their flags. 下水道 items appear only when the sewage flag is on.
            if (IsIxravioLayout)
            {
                switch (index)
                {
                    case 6: case 7: case 8: case 12: case 18: case 20: case 22:
                        return false;
                    case 14:
                        return IsUseIxravioBankPhase;
                    case 17:
                        return IsUseIxravioSeaTidePhase;
                }
                return phase != 3 || IsUseIxravioSewagePhase;
            }
            // Other engines: 海水接合 is never shown, and items 12 and 20 follow their option flags.
            switch (index)
            {
                case 17:
                    return false;
                case 12:
                    return _useNoPenetrationAreaRate;
                case 20:
                    return UseMeshDrainWard;
            }
            return true;
        }

        /// <summary>
        /// 使うフェーズと項目のボタンだけを上から並べる
        /// </summary>
        private void LayoutButtons()
        {
            // Buttons span the client width, less the scroll bar's width while a vertical scroll
            // bar is showing.
            var width = ClientSize.Width - (VerticalScroll.Visible ? SystemInformation.VerticalScrollBarWidth : 0);
            // AutoScrollPosition.Y is zero or negative, so starting from it places buttons
            // relative to the scrolled view and keeps the current scroll offset.
            var top = AutoScrollPosition.Y;
            SuspendLayout();
            for (var phase = 0; phase < BtnPhaseClassArray.Length; phase++)
            {
                var items = Enumerable.Range(0, BtnPahseItemArray.Length).Where(i => ItemPhase[i] == phase).ToList();
                var phaseButton = BtnPhaseClassArray[phase];
                // A heading shows only when at least one of its items is used. Otherwise its items
                // are hidden too, and the phase takes no space.
                phaseButton.Visible = items.Any(IsItemUsed);
                if (!phaseButton.Visible)
                {
                    items.ForEach(i => BtnPahseItemArray[i].Visible = false);
                    continue;
                }
                phaseButton.SetBounds(0, top, width, ButtonHeight);
                top += ButtonHeight;
                foreach (var i in items)
                {
                    var button = BtnPahseItemArray[i];
                    button.Visible = IsItemUsed(i);
                    if (button.Visible)
                    {
                        button.SetBounds(ItemIndent, top, width - ItemIndent, ButtonHeight);
                        top += ButtonHeight;
                    }
                }
                // A gap of half a button (11 px) follows each shown phase. Phase 0 with all six
                // items puts the next heading at 22 + 6×22 + 11 = 165.
                top += ButtonHeight / 2;
            }
            ResumeLayout();
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            // Relayout so button widths follow the new client width.
            LayoutButtons();
        }

        #endregion

        #region 色

        /// <summary>全てのボタンを既定の色にする</summary>
        public void SetDefaultColor()
        {
            foreach (var button in BtnPhaseClassArray)
            {
                button.BackColor = Color.LightSteelBlue;
                button.ForeColor = Color.Black;
            }
            foreach (var button in BtnPahseItemArray)
            {
                button.BackColor = Color.White;
                button.ForeColor = Color.Black;
            }
        }

        /// <summary>作業中の項目を色で示す(なしで解除)</summary>
        public void SetSelectedColor(PhaseItem item)
        {
            // ItemKinds and BtnPahseItemArray share indices, so the found index picks the matching
            // button. A value not in ItemKinds leaves every colour as it is.
            var index = System.Array.IndexOf(ItemKinds, item);
            if (index < 0)
            {
                return;
            }
            BtnPahseItemArray[index].BackColor = Color.LightSkyBlue;
            BtnPahseItemArray[index].ForeColor = Color.Blue;
        }

        /// <summary>作業中の項目を変える</summary>
        public void ChangeFlowPhase(PhaseItem item)
        {
            // Resetting first clears the previous highlight, which SetSelectedColor alone would
            // leave in place. Visibility is not changed, so a hidden item can be highlighted
            // without being seen.
            SetDefaultColor();
            SetSelectedColor(item);
        }

        #endregion
    }
}
