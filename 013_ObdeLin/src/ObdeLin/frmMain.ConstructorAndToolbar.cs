/*
 * Builds the main flood-analysis window and handles its menus, toolbar buttons and map mouse
 * input. The constructor lays out the tool strips to suit Mono's ToolStripPanel. It moves every
 * sub tool bar into SubToolBarPanel and keeps it detached while hidden. It creates the map, event
 * and toolbar managers, then subscribes to a throttled map MouseMove stream. Toolbar handlers
 * mostly follow one pattern: update the flow chart phase and display guide, show or hide editor
 * forms through FormManager, set the toolbar check, and switch EditState, which the _mapViewEvents
 * managers read on mouse down, move and up. DisplayMapAttr refreshes the status line and
 * _meshNumberAtPointer, and the mouse-down handlers later read that field.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Reactive.Linq;
using ObdeLin.Class;
using ObdeLin.Class.AssistEdit;
using ObdeLin.Class.Events;
using ObdeLin.Class.ToolBarAssist;
using ObdeLin.Data;
using ObdeLin.ExControl;
using ObdeLin.Properties;
using ObdeLin.SubForm;
using SharpMap.Data.Providers;
using Tools = SharpMap.Forms.MapImage.Tools;
using SharpMap.Geometries;
using SharpMap.Layers;
using Point = SharpMap.Geometries.Point;
using Rectangle = System.Drawing.Rectangle;

namespace ObdeLin
{
    /// <summary>
    /// 利根川洪水解析システム用メインフォーム
    /// </summary>
    public partial class frmMain
    {
        /// <summary>
        /// Rubber-band polyline provider that ClearPolyLine and the map tools work on.
        /// </summary>
        private PolylineBandProvider _polyLine = new PolylineBandProvider();
        /// <summary>
        /// Mesh number under the cursor, or -1 when there is none. DisplayMapAttr writes it on each
        /// throttled mouse move, and MapView_MouseDown passes it to MouseDownOnMesh, so it holds
        /// the last position the throttle let through.
        /// </summary>
        private int _meshNumberAtPointer = -1;// 地図カーソルにあたるメッシュ

        /// <summary>
        /// Last reversible rectangle drawn on screen; Rectangle.Empty means none is drawn.
        /// </summary>
        private Rectangle _drawedReversibleRect = Rectangle.Empty;
        /// <summary>
        /// Screen start and end points of a water-way drag; both start as Point.Empty.
        /// </summary>
        private System.Drawing.Point _waterWayStart = System.Drawing.Point.Empty;
        private System.Drawing.Point _waterWayEnd = System.Drawing.Point.Empty;

        /// <summary>
        /// Three translucent blue pens, widths 2, 3 and 8 pixels, with alpha 100, 150 and 150.
        /// </summary>
        private readonly Pen[] penTable = new Pen[]
        {
            new Pen(Color.FromArgb(100, 0, 200, 255), 2f),
            new Pen(Color.FromArgb(150, 100, 200, 255), 3f),
            new Pen(Color.FromArgb(150, 200, 230, 255), 8f)
        };

        private Size halfSize = new Size(50, 50);
        /// <summary>
        /// Pixel offset applied to label layers: 2 to the right and 8 up.
        /// </summary>
        private readonly PointF _labelLayerOffset = new PointF(2f, -8f);
        /// <summary>
        /// Engine selection dialog, created once with the form and kept for its lifetime.
        /// </summary>
        private readonly SelectEngineForm _esForm = new SelectEngineForm();

        /// <summary>
        /// 利根川洪水解析システム用メインフォームコンストラクタ
        /// </summary>
        /// <param name="splashForm">スプラッシュ画面</param>
        public frmMain(frmSplash splashForm)
        {
            // スプラッシュフォームインスタンス格納
            SplashForm = splashForm;

            // Designer controls must exist before any of the panels and strips below are touched.
            InitializeComponent();

            this.button11.Visible = false;

            // ツールバー表示位置設定（上）
            // Mono's ToolStripPanel rows its strips in TabIndex order, not by where they are joined, and
            // its preferred size puts them on one line: the menu bar goes first, as designed, and the
            // panel keeps the height of its rows.
            FileMenuBar.TabIndex = 0;
            TopToolBarContainer.TopToolStripPanel.AutoSize = false;
            // Both strips join at y 24, side by side at x 3 and x 200, so they share one row under
            // the menu bar.
            TopToolBarContainer.TopToolStripPanel.Join(tsToolMenuBar, 3, 24);
            TopToolBarContainer.TopToolStripPanel.Join(tsDepthPonding, 200, 24);

            // パネル設定
            SubToolBarPanel.ContentPanel.BackColor = Color.White;
            // Only the top strip panel of SubToolBarPanel is shown; the content panel and the
            // other three edges are hidden and painted white.
            SubToolBarPanel.ContentPanel.Visible = false;

            SubToolBarPanel.LeftToolStripPanel.BackColor = Color.White;
            SubToolBarPanel.LeftToolStripPanelVisible = false;

            SubToolBarPanel.RightToolStripPanel.BackColor = Color.White;
            SubToolBarPanel.RightToolStripPanelVisible = false;

            SubToolBarPanel.BottomToolStripPanel.BackColor = Color.White;
            SubToolBarPanel.BottomToolStripPanelVisible = false;


            SubToolBarPanel.TopToolStripPanelVisible = true;
            // A fixed-size top panel keeps its height however many sub tool bars are joined to it.
            SubToolBarPanel.TopToolStripPanel.AutoSize = false;
            SubToolBarPanel.TopToolStripPanel.BackColor = Color.White;


            // ツールバーレンダラ変更
            tsToolMenuBar.Renderer = new ExToolStripRenderer();

            // Viewよりレイヤ状態を解放
            LayerViewState.Visible = false;

            // Starts with the Obnodor2 engine before the toolbar dictionary is built and the
            // managers are created.
            Init(AnalyzeEngine.Obnodor2);

            // Fills _toolBarDict, which the loop below walks.
            CreateToolBarDict();
            // Every sub tool bar is moved into this panel's controls.
            Control.ControlCollection touchItems = this.SubToolBarPanel.TopToolStripPanel.Controls;
            foreach (ToolStrip toolStrip in this._toolBarDict.Values)
            {
                // These two strips were already joined to the top container above, so they are not
                // moved.
                if (toolStrip.Name != "tsToolMenuBar" && toolStrip.Name != "tsDepthPonding")
                {
                    toolStrip.Visible = false;
                    // Adding the strip makes this panel its parent. That must happen before
                    // LeavePanelWhileHidden, which casts strip.Parent to ToolStripPanel and
                    // removes the strip from it.
                    touchItems.Add(toolStrip);
                    LeavePanelWhileHidden(toolStrip);
                }
            }


            // Re-enables event handling once the initial toolbar and panel setup is done.
            _eventStopFlg = false;

            // The depth ponding strip starts hidden and detached from the top container panel. It
            // rejoins that panel when it is shown.
            this.tsDepthPonding.Visible = false;
            LeavePanelWhileHidden(tsDepthPonding);
            // LayerViewState was hidden above and is detached the same way. Its parent must also
            // be a ToolStripPanel for the cast inside.
            LeavePanelWhileHidden(LayerViewState);

            // for Mouse Wheel推進
            this.MouseWheel += new MouseEventHandler(this.ParentForm_Wheel);

            // タイトル設定
            SetFileTitle("");

            // フォームタイトル設定
            this.Text = "氾濫解析 Version3";

            // The form registers itself as Instance before the map, event and toolbar managers are
            // created.
            Instance = this;

            // The map manager wraps the edit manager and the map control. Later calls such as
            // MapMgr and the mouse handlers expect it to exist.
            MapMgr = new MapManager(this._editManager, MapView);

            // These managers dispatch mouse and key input by the current EditState. The MouseMove
            // subscription below calls _mapViewEvents, so it must be built first.
            _mapViewEvents = new MapViewEvents(this);
            _mapViewKeyPreviewEvents = new MapViewPreviewKeyDownEvents(this);
            _formKeyDownEvents = new FormKeyDownEvents(this);

            _toolbarMgr = new ToolBarManager(this);
            _tbSelecter = new ToolBarPointerSelecter(this);

            RemoveMapObjcts.SetParentInstance(this);

            // First draw of the map with the layers set up so far, without zooming to extents.
            _layerManager.ReDrawMap(false);

            // Map mouse moves pass through a 100 ms throttle, so only the last position of a burst
            // is handled. They are then marshalled back to the synchronization context that was
            // current during construction, so the handler below runs on the UI thread.
            Observable.FromEventPattern<MouseEventArgs>(MapView, "MouseMove")
                .Select(pattern => pattern.EventArgs)
                .Throttle(TimeSpan.FromMilliseconds(100))
                .ObserveOn(SynchronizationContext.Current)
                .Subscribe(imagePos =>
                {
                    // While the river section timer runs, throttled moves are ignored entirely,
                    // including the status line update.
                    if (riverSectionTimer.Enabled)
                    {
                        return;
                    }

                    // Converts the pixel position to map coordinates for the status line.
                    Point worldPos = MapView.Map.ImageToWorld(new System.Drawing.PointF(imagePos.X, imagePos.Y));
                    this.DisplayMapAttr(worldPos);

                    switch (imagePos.Button)
                    {
                        // A plain move and a left-button drag go to the same left-move manager,
                        // which acts according to EditState.
                        case MouseButtons.None:
                        case MouseButtons.Left:
                            {
                                _mapViewEvents.MouseLeftMoveMgr.Execute(imagePos);

                                break;
                            }
                        case MouseButtons.Middle:
                            {
                                // Each throttled middle-button move pans by the distance since the
                                // last handled point, then makes the current point the new start.
                                // The pans therefore add up to the whole drag; MapView_MouseUp
                                // applies the final piece.
                                this._middleClickPosInfo.DragEndImagePos = new System.Drawing.Point(imagePos.X, imagePos.Y);
                                this.SetMapMoveOfDragMove(this._middleClickPosInfo.DragStartImagePos, this._middleClickPosInfo.DragEndImagePos);
                                this._middleClickPosInfo.DragStartImagePos = new System.Drawing.Point(imagePos.X, imagePos.Y);

                                break;
                            }
                    }


                });
        }

        /// <summary>
        /// Mono's ToolStripPanel gives its hidden strips their place in its rows too, so a strip shown
        /// later lands where it is not seen (a sub tool bar below its 47 px panel): a hidden strip leaves
        /// its panel and joins it again, at the end of its rows, while it is shown.
        /// </summary>
        private static void LeavePanelWhileHidden(ToolStrip strip)
        {
            // The strip's parent must be a ToolStripPanel when this is called, or the cast throws.
            var panel = (ToolStripPanel)strip.Parent;
            panel.Controls.Remove(strip);
            strip.VisibleChanged += (sender, e) =>
            {
                // Nothing to do if membership already matches visibility (shown and joined, or
                // hidden and detached). Control.Visible reads false while the panel itself is
                // hidden, so hiding the panel does not make its strips leave.
                if (strip.Visible == (strip.Parent == panel) || !strip.Visible && !panel.Visible) return;
                // Layout is suspended so that the resize and the join, or the removal, cause one
                // layout pass.
                panel.SuspendLayout();
                if (strip.Visible)
                {
                    // Sized first as its row sizes it: Mono puts a strip resized while it joins back where it was.
                    strip.Width = strip.GetPreferredSize(Size.Empty).Width;
                    panel.Join(strip);
                }
                else
                {
                    panel.Controls.Remove(strip);
                }
                panel.ResumeLayout();
            };
        }

        /// <summary>
        /// ※ポンド画像作成メソッド
        /// </summary>
        private void CreateDepthPondView()
        {
            // 着色用レイヤ取得
            DepthPonding layer = MapView.Map.GetLayerByName("DepthPond") as DepthPonding;
            // If either layer is missing, nothing is toggled and the map is not redrawn.
            if (layer == null) { return; }

            // 水深凡例レイヤ取得
            LegendOfDepthLayer layer1 = MapView.Map.GetLayerByName("LegendOfDepth") as LegendOfDepthLayer;
            if (layer1 == null) { return; }

            // Display follows ViewDepthPandOnMap.Checked. When it is checked, the depth layer and
            // its legend are shown; otherwise both are erased and disabled. The map is redrawn in
            // both cases.
            if (ViewDepthPandOnMap.Checked || (ViewDepthPandOnMap.Checked && !_maxDepthIsVisible))
            {
                _depthIsVisible = true;

                layer.Enabled = true;
                layer1.Enabled = true;

                // 表示データにIndex合わせ
                ChangeTimeOrderIndex();
            }
            else
            {
                _depthIsVisible = false;
                // Erases the drawn depth image before the layers are disabled.
                DepthLayerMkr.DrawErase();

                layer.Enabled = false;
                layer1.Enabled = false;
            }
            _layerManager.ReDrawMap(false);
        }

        private void CreateCurrentVelocityView(bool isMax = false)
        {
            var layerCurrentVelocity = _layerManager.GetLayerByName("CurrentVelocity") as VectorLayer;
            if (layerCurrentVelocity == null)
            {
                return;
            }

            var legendLayer = _layerManager.GetLayerByName("LegendOfCurrentVelocity") as LegendOfCurrentVelocityLayer;
            if (legendLayer == null)
            {
                return;
            }

            // Shown when either the max or the time-step velocity flag is set. isMax picks max
            // values, and the selected time step comes from the depth pond order combo box.
            if (_maxCurrentVelocityIsVisible || _currentVelocityIsVisible)
            {
                var index = tscDepthPond_MoveOrder.SelectedIndex;

                _currentVelocityMaker.CreateCurrentVelocityView(isMax, index);

                layerCurrentVelocity.Enabled = true;
                legendLayer.Enabled = true;
            }
            else
            {
                // Hiding swaps in an empty geometry provider so that no old vectors stay in the
                // layer, then disables the layer and its legend.
                var other = new SharpMap.Geometries.GeometryCollection();
                layerCurrentVelocity.DataSource = new GeometryFeatureProvider(other.Collection);
                layerCurrentVelocity.Enabled = false;
                legendLayer.Enabled = false;
            }

            _layerManager.ReDrawMap(false);
        }

        private void CreateCurrentDirectionView(bool isMax = false)
        {
            var layer = _layerManager.GetLayerByName("CurrentDirection") as VectorLayer;
            if (layer == null)
            {
                return;
            }

            // Same rule as velocity: shown if either direction flag is set. This layer has no
            // legend.
            if (_maxCurrentDirectionIsVisible || _currentDirectionIsVisible)
            {
                var index = tscDepthPond_MoveOrder.SelectedIndex;

                _currentVelocityMaker.CreateCurrentDirectionView(isMax, index);

                layer.Enabled = true;
            }
            else
            {
                // Empties the layer's data before disabling it, as the velocity view does.
                var other = new SharpMap.Geometries.GeometryCollection();
                layer.DataSource = new GeometryFeatureProvider(other.Collection);
                layer.Enabled = false;
            }

            _layerManager.ReDrawMap(false);
        }

        /// <summary>
        /// フォームクローズが発生した時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数クラス本体</param>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // フォームのサイズと位置を記録
            SaveFormLocation();

            // ファイル履歴の保存を行う
            SaveFileHistory();

            // After the window state and file history are saved, a new Protect object is created
            // and its ProtectLogout is called.
            Dorlevel.Protect.Protect protect = new Dorlevel.Protect.Protect();
            protect.ProtectLogout();
        }

        private void Menu_Flow_Basic_Analyze_ClassClick(object sender, EventArgs e)
        {
            // The menu item's Tag selects the class: 0 is 内外水, 1 外水, 2 内水, 3 河道水位, and any other
            // number does nothing. Convert.ToInt32 turns a null Tag into 0 and throws on a
            // non-numeric string.
            switch (Convert.ToInt32(((ToolStripMenuItem)sender).Tag))
            {
                case 2:
                    // Each case stores the class in the project state first, then applies it with
                    // ChangeAnalyzeClass, then refreshes the analysis class form from
                    // _editManager.
                    _editManager.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内水;
                    ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.内水);
                    FormManager.FrmAnalyzeCls.DisplayData(_editManager);
                    break;
                case 1:
                    _editManager.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.外水;
                    ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.外水);
                    FormManager.FrmAnalyzeCls.DisplayData(_editManager);
                    break;
                case 0:
                    _editManager.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内外水;
                    ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.内外水);
                    FormManager.FrmAnalyzeCls.DisplayData(_editManager);
                    break;
                case 3:
                    _editManager.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.河道水位;
                    ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.河道水位);
                    FormManager.FrmAnalyzeCls.DisplayData(_editManager);
                    break;
            }
        }

        /// <summary>
        /// フォームロード
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // The splash screen is shown before any project named in the startup arguments is
            // opened.
            ShowSplashScreen();

            // 起動引数にプロジェクトファイルが記載されていた場合は起動
            ArgcFileOpen();
        }

        /// <summary>
        /// 「システムの終了」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsmMenu_File_AppEnd_Click(object sender, EventArgs e)
        {
            // The window position is saved before Close starts the closing sequence.
            SaveFormLocation();
            Close();
        }

        /// <summary>
        /// 「バージョン情報」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsmMenu_Help_VerInfo_Click(object sender, EventArgs e)
        {
            // A modal version dialog owned by this form; the using block disposes it when it is
            // closed.
            using (frmVerInfo frm = new frmVerInfo())
            {
                frm.Owner = this;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 「ファイルを開く」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsmMenu_File_Open_Click(object sender, EventArgs e)
        {
            ProjectLoad();
        }

        /// <summary>
        /// 「別名保存」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsmMenu_File_ReNameWrite_Click(object sender, EventArgs e)
        {
            ProjectReNameSave();
        }

        /// <summary>
        /// 「上書き保存」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void Menu_File_OverWrite_Click(object sender, EventArgs e)
        {
            ProjectOverWriteSave();
        }

        private void Menu_File_NewFile_Click(object sender, EventArgs e)
        {
            // Starts a new, empty project.
            this.ProjectInitialize();
        }

        /// <summary>
        /// 全体表示ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolMenu_MapZoomToExtents_Click(object sender, EventArgs e)
        {
            // 全体表示で再描画
            ReDrawMap(true);
        }

        /// <summary>
        /// エリア選択ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolMenu_ChoiceMapMeshArea_Click(object sender, EventArgs e)
        {
            // Redraws the map for the selected mesh area.
            ReDrawRectMap();
        }

        /// <summary>
        /// 地図選択ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolMenu_MapChoice_Click(object sender, EventArgs e)
        {
            FormManager.ShowMapManager(true);
        }

        /// <summary>
        /// 地図を操作する全てのポインタ状態を解除する
        /// </summary>
        public void ClearMapPointer()
        {
            // Clears toolbar checks, the selected layer, the selected water way, the polyline and
            // the rubber band, in that order. Then the flow chart text is reset to black.
            ClearAllToolBarCheck(false);
            ClearSelectedLayer(false);
            ClearSelectedWaterWay(true);
            ClearPolyLine();
            ClearRubberBand();

            // 解析手順表を黒文字に戻す
            psdFlowChart.SetDefaultColor();
        }

        /// <summary>
        /// ツールバーボタン押下時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void ClickToolbarPointer(object sender, EventArgs e)
        {
            // Only ToolStripButton senders are handled; anything else is ignored.
            var button = sender as ToolStripButton;
            if (button == null)
            {
                return;
            }

            // The button name decides the mode that the selecter switches to.
            _tbSelecter.Execute(button, button.Name);
            return;
        }

        /// <summary>
        /// 地図移動ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolMenu_MapMove_Click(object sender, EventArgs e)
        {
            // Switches the map to its built-in pan tool and marks only this button as checked.
            EditState = EditMode.DragMapMove;

            ClearAllToolBarCheck(false);
            this.tsbToolMenu_MapMove.Checked = true;

            MapView.ActiveTool = Tools.Pan;
        }

        /// <summary>
        /// 範囲拡大ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolMenu_ZoomToBox_Click(object sender, EventArgs e)
        {
            // Sets the first step of a zoom box drag. The left-button managers take it from there.
            EditState = EditMode.BoundingBoxDragStart;

            ClearAllToolBarCheck(false);
            this.tsbToolMenu_ZoomToBox.Checked = true;
        }

        /// <summary>
        /// 氾濫計算エリアを編集するボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_MapUnCalcMeshArea_Click(object sender, EventArgs e)
        {
            // 解析手順表の該当箇所表示変更
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.基本データ計算対象エリア);

            // Shares its setup with StartMakeCalcMeshAreaEditState, which is public so other code
            // can enter the same mode.
            StartMakeCalcMeshAreaEditState();
        }

        /// <summary>
        /// 氾濫計算エリア編集モードに移行する
        /// </summary>
        public void StartMakeCalcMeshAreaEditState()
        {
            // 地図編集状態を変更
            EditState = EditMode.UnCalculateAreaCreating;

            // All editor forms are hidden, the calculation area guide is shown, and the map is
            // redrawn before the area button is checked.
            FormManager.AllFormHide();

            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.DesignCalcArea);
            ReDrawMap(false);

            ClearAllToolBarCheck(false);
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Checked = true;
        }

        /// <summary>
        /// 奥地マンホール貯留エリア編集起動
        /// </summary>
        /// <param name="ixravioCatchAreaManHoleNumber">マンホール番号</param>
        public void StartManHoleCatchArea(int ixravioCatchAreaManHoleNumber)
        {
            // マンホール番号取得
            _ixravioCatchAreaManHoleNumber = ixravioCatchAreaManHoleNumber;

            // モードを奥地マンホール貯留エリア編集に変更
            EditState = EditMode.IxravioCreateManHoleCatchAre;
            // _eventStopFlg stays true only while the menu check is set. The finally block lowers
            // it even if that throws.
            try
            {
                _eventStopFlg = true;
                Menu_Indication_ShowManHoleCatchArea.Checked = true;
            }
            finally
            {
                _eventStopFlg = false;
            }
            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.CreateIxravioManHoleCatchAre);

            // A direct cast: a layer of another type under this name throws, and a null result
            // skips the layer rebuild.
            var ixravioCatchAreaLayer = (IxravioManHoleCatchArea)MapView.Map.GetLayerByName("IxravioCatchAreaLayer");
            if (ixravioCatchAreaLayer != null)
            {
                MakeIxravioCatchAreaLayer(true);
            }

            ReDrawMap(false);

            // All toolbar checks are cleared; no button stays checked in this mode.
            ClearAllToolBarCheck(false);
        }

        /// <summary>
        /// 地図ボタンマウス押下時の処理を行う
        /// </summary>
        /// <param name="worldPos">地図座標位置</param>
        /// <param name="imagePos">地図イメージ位置</param>
        private void MapView_MouseDown(Point worldPos, MouseEventArgs imagePos)
        {
            // The map takes focus so its key preview handlers get later key presses.
            this.MapView.Focus();

            switch (imagePos.Button)
            {
                case MouseButtons.Left:
                    {
                        // CancelCommand stops only the mode-specific handler. MouseDownOnMesh
                        // subscribers are still told the mesh under the pointer.
                        if (!CancelCommand)
                        {
                            _mapViewEvents.MouseLeftDownMgr.Execute(imagePos);
                        }
                        if (MouseDownOnMesh != null)
                        {
                            // The mesh number comes from the last throttled move, not from this
                            // click position.
                            MouseDownOnMesh(imagePos, this._meshNumberAtPointer);
                        }
                        if (MouseDownOnRiverSection != null)
                        {
                            // If the river grid layer is missing, the method returns; nothing
                            // follows this case anyway.
                            var rlayer = MapViewObj.Map.GetLayerByName("RiverChannelGridLayer") as RiverChannelGridLayer;
                            if (rlayer == null)
                            {
                                return;
                            }
                            
                            SharpMap.Data.FeatureDataRow row;
                            // Looks for a river grid feature near the clicked world point. On a
                            // hit, its DataValue column is passed on as a RiverSection, which can
                            // be null if that column holds another type.
                            if (GeoTools.SearchPointGeometry(MapViewObj.Map, rlayer.DataSource, worldPos, out row))
                            {
                                RiverSection section = row["DataValue"] as RiverSection;
                                this.MouseDownOnRiverSection(imagePos, section);
                            }
                        }
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        // Remembers where a middle-button pan starts; the throttled moves and
                        // MapView_MouseUp pan from here.
                        Cursor.Current = Cursors.Hand;
                        this._middleClickPosInfo.DragStartImagePos = new System.Drawing.Point(imagePos.X, imagePos.Y);
                        break;
                    }
                case MouseButtons.Right:
                    {
                        // The right button follows the left-button rules but has no river-section
                        // lookup.
                        if (!CancelCommand)
                        {
                            _mapViewEvents.MouseRightDownMgr.Execute(imagePos);
                        }
                        if (MouseDownOnMesh != null)
                        {
                            MouseDownOnMesh(imagePos, this._meshNumberAtPointer);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 地図カーソル位置の地図座標位置、メッシュ番号、マンホール番号、観測所番号、管路番号の表示を行う
        /// </summary>
        /// <param name="worldPos">地図座標位置</param>
        private void DisplayMapAttr(Point worldPos)
        {
            StringBuilder sb = new StringBuilder();
            // F3 gives three decimals; for example, X 12.3456 and Y -7.8 show as
            // "X:12.346,Y:-7.800".
            sb.Append(string.Format("X:{0:F3},Y:{1:F3}", worldPos.X, worldPos.Y));

            BoundingBox bbox;
            // The mesh lookup uses a small search box built around the point with a size of 0.1.
            GlobalMethod.MakeSearchRectArea(worldPos, 0.1, out bbox);
            _meshNumberAtPointer = GetMeshNumber(bbox);

            // -1 means no mesh here, so none of the mesh details are shown.
            if (_meshNumberAtPointer > -1)
            {
                sb.Append(" メッシュ番号:");
                sb.Append(_meshNumberAtPointer.ToString());

                // メッシュレコードが存在したら、メッシュ位置と平均地盤高を表示する
                MeshRecord record;
                // A mesh number can exist without a record. In that case only the number is shown,
                // with no indices or ground height.
                bool bGet = EditManager.MeshMapData.GetMeshRecord(_meshNumberAtPointer, out record);
                if (bGet)
                {
                    // Mesh indices depend on the engine: Obnodor2 shows the real X and Y indices,
                    // XIxravio shows column and row. Any other engine shows no indices, but the
                    // ground height is still shown.
                    switch (this._editManager.EngineClass)
                    {
                        case AnalyzeEngine.Obnodor2:
                            sb.Append("(");
                            sb.Append(record.MeshRealXIndex);
                            sb.Append(",");
                            sb.Append(record.MeshRealYIndex);
                            sb.Append(")");
                            break;
                        case AnalyzeEngine.XIxravio:
                            sb.Append("(");
                            sb.Append(record.IxravioMeshColIndex);
                            sb.Append(",");
                            sb.Append(record.IxravioMeshRowIndex);
                            sb.Append(")");
                            break;
                    }

                    sb.Append(" 平均地盤高:");
                    sb.Append(record.AverageGroundHigher.ToString() + "m");
                }
            }

            // Rounds to three decimals for the manhole, station and duct lookups. Midpoint values
            // round away from zero rather than to even.
            SharpMap.Geometries.Point roundPnt = new SharpMap.Geometries.Point(
                Math.Round(worldPos.X, 3, MidpointRounding.AwayFromZero),
                Math.Round(worldPos.Y, 3, MidpointRounding.AwayFromZero));

            // マンホール番号を表示する
            double manholeRange = MapView.Map.PixelSize * Resources.Manhole.Height / 2d;
            int manholeNumber = EditManager.ManHoleData.GetManholeNumber(roundPnt.X, roundPnt.Y, manholeRange);
            if (manholeNumber > -1)
            {
                sb.Append(" マンホール番号:");
                sb.Append(manholeNumber.ToString());
            }

            // 観測所番号を表示する
            RainDataRecord stationRecord;
            // The station lookup gets the whole map, so its tolerance can depend on the current
            // zoom.
            bool found = EditManager.RainInfo.GetWeatherStationRecord(roundPnt, MapView.Map, out stationRecord);
            if (found)
            {
                sb.Append(" 観測所番号:");
                sb.Append(stationRecord.WeatherStationNumber.ToString());
            }

            // 管路番号を表示する
            DuctLineRecord ductLineRecord;
            // The duct tolerance is four pixel widths in map units; with a pixel size of 0.5 it is
            // 2.0.
            found = EditManager.DuctLine.GetDuctLineRecord(roundPnt, out ductLineRecord, 2d * MapView.Map.PixelSize * 2d);
            if (found)
            {
                sb.Append(" 管路番号:");
                sb.Append(ductLineRecord.DuctLineNumber.ToString());
            }

            // The status text is replaced on every call, so values from an earlier position do not
            // remain.
            PositionInfo.Text = sb.ToString();
        }

        /// <summary>
        /// 地図ボタンマウス移動時の処理を行う
        /// </summary>
        /// <param name="worldPos">地図座標位置</param>
        /// <param name="imagePos">地図イメージ位置</param>
        private void MapView_MouseMove(Point worldPos, MouseEventArgs imagePos)
        {
        }

        /// <summary>
        /// 地図ボタンマウスリリース時の処理を行う
        /// </summary>
        /// <param name="worldPos">地図座標位置</param>
        /// <param name="imagePos">地図イメージ位置</param>
        private void MapView_MouseUp(Point worldPos, MouseEventArgs imagePos)
        {
            switch (imagePos.Button)
            {
                case MouseButtons.Left:
                    {
                        // Ends a left-button action in the manager for the current EditState.
                        _mapViewEvents.MouseLeftUpMgr.Execute(imagePos);
                        break;
                    }
                case MouseButtons.Middle:
                    {
                        // Applies the last piece of the middle-button pan, from the last handled
                        // move to the release point, then restores the cursor.
                        this._middleClickPosInfo.DragEndImagePos = new System.Drawing.Point(imagePos.X, imagePos.Y);
                        this.SetMapMoveOfDragMove(this._middleClickPosInfo.DragStartImagePos, this._middleClickPosInfo.DragEndImagePos);

                        Cursor.Current = Cursors.Default;
                        break;
                    }
            }
        }

        /// <summary>
        /// 地図ボタンズーム変更をした場合の処理
        /// </summary>
        /// <param name="zoom">ズーム番号</param>
        private void MapView_MapZoomChanged(double zoom)
        {
            // Only the duct move drag needs this. A zoom changes the world-to-image mapping, so
            // the drag's pixel start is recomputed from its stored world start.
            if (EditState == EditMode.DuctLineChoiceMove)
            {
                PointF work = this.MapView.Map.WorldToImage(this._clickPosInfo.DragStartWorldPos);

                // Convert.ToInt32 rounds to the nearest integer, and a .5 goes to the even one;
                // for example, 10.5 gives 10 and 11.5 gives 12.
                this._clickPosInfo.DragStartImagePos = new System.Drawing.Point(Convert.ToInt32(work.X), Convert.ToInt32(work.Y));
            }
        }

        /// <summary>
        /// 「デバッグログ」をクリックした際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void Menu_Help_DebugLog_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// フォームサイズを変更した時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            System.Drawing.Size mapSize = new System.Drawing.Size(this.MapView.Size.Width, this.MapView.Size.Height);
            // Keeps the map image the same size as the control so image and world coordinates stay
            // in step.
            this.MapView.Map.Size = mapSize;

            System.Drawing.Size subFrameSize = this.SubFrame.Panel1.Size;
            // The sub frame's top panel keeps its width but is held at 46 pixels high after every
            // resize.
            this.SubFrame.Panel1.Size = new System.Drawing.Size(subFrameSize.Width, 46);

            // 画面の再描画
            ReDrawMap(false);
        }

        /// <summary>
        /// 管路選択方式‘ドラッグ時ネットワーク把握’をクリックした時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_Option_DuctSelectOnDrag_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// メッシュ範囲作成ボタンが押下された時の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void EditMeshRectOfEditMeshAreaClick(object sender, EventArgs e)
        {
            // True when existing data depends on the mesh layout and would be cleared or reset by
            // a new mesh area.
            bool warn = EditManager.MeshDependenceDataInitializeCheck();
            if (warn)
            {
                string message = "入力されているデータの削除や初期化が行われます。" + Environment.NewLine + "続行しますか？";

                // No is the default button, so pressing Enter keeps the data and cancels.
                DialogResult result = MessageBox.Show(message,
                    "確認",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    // The user accepted that data is reset; this flag is set for when the mesh is
                    // drawn.
                    this.IsDataInitAfterMapDrawMesh = true;
                }
                else
                {
                    // On No, the form returns to pointer mode, clears the rubber band, toolbars
                    // and checks, hides all editors, and takes focus back. The mesh mode is never
                    // entered.
                    EditState = EditMode.Pointer;
                    this.ClearRubberBand();
                    this.ClearAllToolBar();
                    this.ClearAllToolBarCheck(true);
                    this.FormManager.AllFormHide();
                    this.Activate();
                    return;
                }
            }

            // 解析手順表の該当箇所表示変更
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.基本データメッシュ範囲);

            // ガイド表示の変更
            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.DesignBaseMeshArea);

            // メッシュ状態ウインドウをアクティブにする
            FormManager.ShowMeshCoordinate(true);

            // Shows the mesh area tool strip at the top left, along with its rectangle and
            // lower-left selection buttons.
            EditMeshArea.Visible = true;
            EditMeshArea.Location = new System.Drawing.Point(0, 0);
            EditMeshRectOfEditMeshArea.Visible = true;
            SelectMeshBLOfEditMeshArea.Visible = true;

            // The mode is set before the checks are cleared and this button is checked; a
            // rectangle drag on the map is then read as the mesh area.
            EditState = EditMode.MeshRectangularDragStart;
            ClearAllToolBarCheck(false);

            // 対象ツールチップのイメージを押下中にする
            SetToolButtolCheckState(sender, true);

            Activate();

            ReDrawMap(false);
        }

        /// <summary>
        /// AVIファイル作成メソッド
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbDepthPond_MakeAviFile_Click(object sender, EventArgs e)
        {
            // The maker is disposed when the AVI file is written or the save is cancelled.
            using (var aviFileMaker = new CreateAviFile(this, MapView))
            {
                aviFileMaker.MakeDepthPondingAviFile(ofdAviFileSave);
            }
            // 動画のために進めたコマを、選択している時刻の表示に戻す
            ChangeTimeOrderIndex();
        }

        /// <summary>
        /// 未計算対象メッシュを編集するボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_MapUnCalcMesh_Click(object sender, EventArgs e)
        {
            // 解析手順表の該当箇所表示変更
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.なし);

            // ガイド表示の変更
            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.SwitchUnCalcMesh);

            // Unlike the sea side mode, this mode hides every editor form, because the edit is
            // done on the map alone.
            FormManager.AllFormHide();

            ClearAllToolBarCheck(false);

            SetToolButtolCheckState(sender, true);

            // Mesh clicks now toggle calculation status through the left-button manager.
            EditState = EditMode.UnCalculationMeshEdit;

            Activate();

            ReDrawMap(false);
        }

        /// <summary>
        /// 海側メッシュを編集するボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_MapSeaSideMesh_Click(object sender, EventArgs e)
        {
            // 解析手順表の該当箇所表示変更
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原潮位);

            // ガイド表示の変更
            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.SwitchIxravioSeaSideMesh);

            // Shows the tide editor next to the map for this mode.
            FormManager.ShowSeaTideEditor(true);

            ClearAllToolBarCheck(false);

            SetToolButtolCheckState(sender, true);

            EditState = EditMode.IxravioEditSeaSideArea;

            Activate();

            ReDrawMap(false);
        }

        private void tsbToolItems_MapUnCalcMeshArea_EnabledChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// メッシュ原点設定ボタンの処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_MapOrigin_Click(object sender, EventArgs e)
        {
            // The next map click sets the mesh origin.
            EditState = EditMode.MeshCenter;

            ClearAllToolBarCheck(false);

            SetToolButtolCheckState(sender, true);
        }

        /// <summary>
        /// 入力時系列データ個数のチェック
        /// </summary>
        /// <param name="requestCount">入力時系列データ個数</param>
        /// <returns>入力データ個数チェック結果(入力されていない場合がエラー)</returns>
        private bool ValidateTimeOrderCount(int requestCount)
        {
            // 未入力
            if (requestCount <= 0)
            {
                MessageBox.Show("入力時系列データ個数が未入力です。");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 降雨データ入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_RainObservation_Click(object sender, EventArgs e)
        {
            int requestCount;
            // The count comes from the request count for Obnodor2 and from the number of rainfall
            // values for XIxravio. Any other engine throws before anything on screen changes.
            switch (EditManager.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    requestCount = EditManager.RequestCount;
                    break;
                case AnalyzeEngine.XIxravio:
                    requestCount = EditManager.IxravioRainFall.Values.Count;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // With no time steps there is nothing to enter, so the rain editor is not opened.
            if (!ValidateTimeOrderCount(requestCount))
            {
                return;
            }

            // 解析手順表の該当箇所表示変更
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原降雨データ);

            FormManager.ShowRainEdit(true);

            // Only Obnodor2 places weather stations on the map; for XIxravio rain is entered in the
            // form alone, so the pointer mode stays plain.
            if (EditManager.EngineClass == AnalyzeEngine.Obnodor2)
            {
                EditState = EditMode.WeatherStationOnMap;
            }
            else
            {
                EditState = EditMode.Pointer;
            }

            SetToolButtolCheckState(sender, true);

            Activate();
        }

        /// <summary>
        /// 河道情報入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_RiverChannel_Click(object sender, EventArgs e)
        {
            // River channel entry starts by setting an anchor point on the map.
            EditState = EditMode.SetAnchorPoint;

            FormManager.AllFormHide();
            this.Activate();

            // The river section layer is made visible before the redraw so the sections can be
            // picked.
            this.RiverSectionLayerVisible = true;
            ReDrawMap(false);
        }

        /// <summary>
        /// ポンプデータ入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_Pump_Click(object sender, EventArgs e)
        {
            // For XIxravio, pump entry needs an analysis period of at least 1 hour, since without it
            // there is no time series to fill. Obnodor2 opens with no check.
            if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                if (_editManager.IxravioDataInterval.AnalyzePeriodHour < 1)
                {
                    MessageBox.Show("入力時系列データ個数が未入力です。");
                    return;
                }
            }

            // Opens the pump editor, sets the flow phase and the toolbar check, then enters map
            // placement mode.
            FormManager.ShowObnodorPumpEdit(true);

            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原ポンプデータ);
            
            SetToolButtolCheckState(sender, true);

            EditState = EditMode.ObnodorPumpOnMap;

            Activate();
        }

        /// <summary>
        /// 水路ポンプ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_PumpIxravioWaterWay_Click(object sender, EventArgs e)
        {
            // Same one-hour analysis period check as the other pump entries, applied only to
            // XIxravio.
            if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                if (_editManager.IxravioDataInterval.AnalyzePeriodHour < 1)
                {
                    MessageBox.Show("入力時系列データ個数が未入力です。");
                    return;
                }
            }

            // The second argument, true here and false for sewage pumps, selects the water way
            // pump editor.
            FormManager.ShowIxravioWaterWayPumpEdit(true, true);

            SetToolButtolCheckState(sender, true);

            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原ポンプデータ);
            
            EditState = EditMode.IxravioPumpOfWaterWayOnMap;

            Activate();
        }

        /// <summary>
        /// 下水ポンプ
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_PumpIxravioSewage_Click(object sender, EventArgs e)
        {
            // Same period check as the water way pump; this path opens the sewage pump variant.
            if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                if (_editManager.IxravioDataInterval.AnalyzePeriodHour < 1)
                {
                    MessageBox.Show("入力時系列データ個数が未入力です。");
                    return;
                }
            }

            FormManager.ShowIxravioWaterWayPumpEdit(true, false);

            SetToolButtolCheckState(sender, true);

            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.下水道排水ポンプ場);
            
            // A separate map mode so placed pumps are recorded as sewage pumps.
            EditState = EditMode.IxravioPumpOfSewageOnMap;

            Activate();
        }

        /// <summary>
        /// 盛土入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_Enbankment_Click(object sender, EventArgs e)
        {
            // Embankment entry opens with no time series check.
            FormManager.ShowEnbankEdit(true);
            SetToolButtolCheckState(sender, true);

            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原盛土);
            
            EditState = EditMode.SigleEmbankmentOnMap;
            
            Activate();
        }

        /// <summary>
        /// ダミーメッシュ入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベントデータ</param>
        private void tsbToolItems_DummyMesh_Click(object sender, EventArgs e)
        {
            FormManager.ShowDummyMeshEdit(true);
            SetToolButtolCheckState(sender, true);
            // Shows the guide used for placing dummy meshes.
            ChangeDisplayGuide(SharpMap.Layers.DisplayGuideType.DesignObnodorAntiBorderLine);

            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.氾濫原ダミーメッシュ);
            
            EditState = EditMode.DummyMeshOnMap;
            
            Activate();
        }

        /// <summary>
        /// マンホール設定入力
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数クラス本体</param>
        private void EditManHoleOfEditDrainManHole_Click(object sender, EventArgs e)
        {
            FormManager.ShowManHoleEdit(true);
            psdFlowChart.ChangeFlowPhase(PseudoFlow.PhaseItem.下水道マンホール);
            SetToolButtolCheckState(sender, true);

            // The map mode depends on the engine. Any other engine keeps the previous EditState,
            // while the editor and flow phase are still shown.
            switch (_editManager.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    EditState = EditMode.ObnodorManholeOnMap;
                    break;
                case AnalyzeEngine.XIxravio:
                    EditState = EditMode.IxravioManholeOnMap;
                    break;
            }
            Activate();
        }

        /// <summary>
        /// 表示形状位置初期化のメニューを押下した際の処理
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">引数クラス本体</param>
        private void Menu_Option_InitFormPos_Click(object sender, EventArgs e)
        {
            // No is the default, so pressing Enter leaves saved window positions unchanged.
            DialogResult dRst = MessageBox.Show("表示位置を初期状態に戻しますか？", "処理確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (dRst == DialogResult.Yes)
            {
                // Resets the stored positions of the managed forms, then confirms with a message.
                FormManager.ResetPositionSetting();
                MessageBox.Show("表示位置を初期化しました。", "処理完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
