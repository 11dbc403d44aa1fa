/*
 * Handles the main form's keyboard, mouse and toolbar events and its File, Option, Help, View and
 * result menus. Most display handlers flip a menu item's Checked flag, pass the state to
 * _layerManager or a result layer maker, then redraw the map. Loaded analysis results fill the
 * time combo tscDepthPond_MoveOrder, and its selected index drives DepthLayerMkr and the velocity
 * and direction views through ChangeTimeOrderIndex. _eventStopFlg mutes the combo's change event
 * while it is refilled. The previous and next buttons step that index once on press and keep
 * stepping through timer1 until release or leave, while project data, engine kind and save folders
 * come from the shared _editManager.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.SubForm;
using SharpMap.Layers;

namespace ObdeLin
{
    /// <summary>
    /// メインフォーム: 画面とメニュー、解析結果の表示のイベント
    /// </summary>
    public partial class frmMain
    {
        /// <summary>メッシュ数入力で指定されたメッシュ数</summary>
        private int _meshAreaCountX;
        /// <summary>
        /// Y-direction counterpart of _meshAreaCountX.
        /// </summary>
        private int _meshAreaCountY;

        #region フォーム・地図ビュー

        /// <summary>
        /// The held modifiers are stored before dispatching, so anything that reads _pushedKeyCode
        /// during the dispatch sees the modifiers of this same key press.
        /// </summary>
        private void frmMain_KeyDown(object sender, KeyEventArgs e)
        {
            _pushedKeyCode = e.Modifiers;
            _formKeyDownEvents.Execute(e);
        }

        /// <summary>
        /// On release the stored modifiers are replaced with those reported by the key-up event.
        /// </summary>
        private void frmMain_KeyUp(object sender, KeyEventArgs e)
        {
            _pushedKeyCode = e.Modifiers;
        }

        /// <summary>
        /// メイン画面が表示されたらスプラッシュ画面を閉じる
        /// </summary>
        private void frmMain_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the form hides, so the splash is closed only when the
            // form has become visible and the splash still exists and is not yet disposed.
            if (Visible && SplashForm != null && !SplashForm.IsDisposed)
            {
                SplashForm.Close();
            }
        }

        private void MapView_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Handlers registered in _mapViewKeyPreviewEvents see the key first; focus is given
            // back to the map afterwards.
            _mapViewKeyPreviewEvents.Execute(e);
            // Mono leaves no control focused when the delete question closes: the map keeps the keys.
            MapView.Focus();
        }

        /// <summary>
        /// 地図を描き直すと反転表示の枠は消える
        /// </summary>
        private void MapView_Paint(object sender, PaintEventArgs e)
        {
            // A repaint wipes any reversible frame already on screen, so the remembered rectangle
            // is cleared and nothing treats the old frame as still drawn.
            _drawedReversibleRect = Rectangle.Empty;
        }

        /// <summary>
        /// ドラッグ中の範囲を反転表示の枠で示す
        /// </summary>
        public void DrawReverseFrame(ref PosTable posInfo)
        {
            var start = posInfo.DragStartScreenPos;
            var end = Cursor.Position;
            // Corners are normalised so dragging up or left still gives a positive size; e.g.
            // start (300,200) and cursor (100,250) give X 100, Y 200, width 200, height 50. Both
            // points are screen coordinates, which DrawReversibleFrame uses.
            var frame = new Rectangle(Math.Min(start.X, end.X), Math.Min(start.Y, end.Y), Math.Abs(end.X - start.X), Math.Abs(end.Y - start.Y));
            ControlPaint.DrawReversibleFrame(frame, Color.Black, FrameStyle.Dashed);
            // The drawn frame is remembered here; MapView_Paint resets it to Empty.
            _drawedReversibleRect = frame;
            // Unlike the frame, the drag end stored for later use is in map-control client
            // coordinates.
            posInfo.DragMoveImagePos = MapView.PointToClient(end);
        }

        /// <summary>
        /// 中ボタンのドラッグで地図を動かす(画像座標)
        /// </summary>
        public void SetMapMoveOfDragMove(Point start, Point end)
        {
            var map = MapView.Map;
            var from = map.ImageToWorld(start);
            var to = map.ImageToWorld(end);
            // The centre moves by the world distance between the two image points, against the
            // drag direction, so the spot under the press follows the cursor; e.g. from.X 1000 and
            // to.X 1010 lower the centre X by 10.
            map.Center = new SharpMap.Geometries.Point(map.Center.X + from.X - to.X, map.Center.Y + from.Y - to.Y);
            ReDrawMap(false);
        }

        /// <summary>
        /// ホイールは地図の上にある時だけ地図の拡大縮小に回す
        /// </summary>
        public void ParentForm_Wheel(object sender, MouseEventArgs e)
        {
            // e.Location is relative to this form, so it goes to screen and then to map-control
            // coordinates; only a point inside the map's client area is forwarded, carrying the
            // converted position.
            var pos = MapView.PointToClient(PointToScreen(e.Location));
            if (MapView.ClientRectangle.Contains(pos))
            {
                MapView.MouseWheelEvenus(new MouseEventArgs(e.Button, e.Clicks, pos.X, pos.Y, e.Delta));
            }
        }

        /// <summary>
        /// ツールバーに入ったらメイン画面をアクティブにし、最初のクリックが効くようにする
        /// </summary>
        private void ToolBarMouseEnter(object sender, EventArgs e)
        {
            // ActiveForm is the application's active form, so this is true when another window of
            // the application is active; the Visible check keeps a hidden form from being
            // activated.
            if (ActiveForm != this && Visible)
            {
                Activate();
            }
        }

        /// <summary>
        /// ツールバーからはキー操作を地図に返す
        /// </summary>
        private void ToolbarEnter(object sender, EventArgs e)
        {
            MapView.Focus();
        }

        #endregion

        #region ファイルメニュー

        /// <summary>
        /// Each demo item passes a fixed base name; OpenDemoFile adds the folder and the extension.
        /// </summary>
        private void MenuFileClickOpenDemoFileOfObnodorInFlood(object sender, EventArgs e)
        {
            OpenDemoFile("Obnodor2InFlood");
        }

        private void MenuFileClickOpenDemoFileOfObnodorOutFlood(object sender, EventArgs e)
        {
            OpenDemoFile("Obnodor2OutFlood");
        }

        private void MenuFileClickOpenDemoFileOfIxravioInFlood(object sender, EventArgs e)
        {
            OpenDemoFile("XIxravioInFlood");
        }

        private void MenuFileClickOpenDemoFileOfIxravioOutFlood(object sender, EventArgs e)
        {
            OpenDemoFile("XIxravioOutFlood");
        }

        /// <summary>
        /// 実行ファイルのDemoフォルダにあるデモデータを開く
        /// </summary>
        private void OpenDemoFile(string name)
        {
            // Builds <startup folder>\Demo\<name>.cfp3; e.g. name "X" gives ...\Demo\X.cfp3.
            var path = Path.Combine(Application.StartupPath, "Demo", name + ".cfp3");
            // A missing file is reported with its full path and nothing is opened, so OpenFile
            // only receives an existing path.
            if (!File.Exists(path))
            {
                MessageBox.Show("デモデータがありません。" + Environment.NewLine + path, "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            OpenFile(path);
        }

        private void Menu_File_PageSetting_Click(object sender, EventArgs e)
        {
            // The same pdPrintDocument is attached to both dialogs, so margins chosen in page
            // setup are the ones pdPrintDocument_PrintPage reads from MarginBounds.
            psdPageSetup.Document = pdPrintDocument;
            psdPageSetup.ShowDialog(this);
        }

        private void Menu_File_Print_Click(object sender, EventArgs e)
        {
            ppdPrintPreview.Document = pdPrintDocument;
            ppdPrintPreview.ShowDialog(this);
        }

        /// <summary>
        /// 表示中の地図を用紙に合わせて印刷する
        /// </summary>
        private void pdPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The current map view is rendered to a fresh image, which the using block disposes
            // after drawing.
            using (var image = MapView.Map.GetMap())
            {
                var area = e.MarginBounds;
                // One factor, the smaller of the width and height ratios, keeps the aspect ratio
                // and fits the image inside the margins; e.g. a 1000x500 image on a 700x900 area
                // gives min(0.7, 1.8) = 0.7 and prints at 700x350.
                var scale = Math.Min((double)area.Width / image.Width, (double)area.Height / image.Height);
                var size = new Size((int)(image.Width * scale), (int)(image.Height * scale));
                // Drawn from the margins' top-left corner, so any spare space is left on the right
                // or at the bottom.
                e.Graphics.DrawImage(image, new Rectangle(area.Location, size));
            }
            // The scaled map always fits on one page.
            e.HasMorePages = false;
        }

        /// <summary>
        /// The menu item and the toolbar item both lead to the same export.
        /// </summary>
        private void MenuFileExportCad_Click(object sender, EventArgs e)
        {
            ExportCad();
        }

        private void ExportCadFile_Click(object sender, EventArgs e)
        {
            ExportCad();
        }

        /// <summary>CAD出力に使うCraft5の描画コントロール(初めての出力で作る)</summary>
        private Axg_cr5gen4Lib.Axg_cr5gen4 _craft5Ctrl;

        /// <summary>
        /// 背景地図、湛水深等をCADファイルに出力する(A3横、1/2500)
        /// </summary>
        private void ExportCad()
        {
            using (var dialog = new SaveFileDialog())
            {
                dialog.Filter = "SXF(*.p21)|*.p21|SXF(*.sfc)|*.sfc|DWG(*.dwg)|*.dwg|DXF(*.dxf)|*.dxf|Craft5(*.cfv)|*.cfv";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // The control is built once and kept in the field, so later exports reuse it.
                    if (_craft5Ctrl == null)
                    {
                        _craft5Ctrl = new Axg_cr5gen4Lib.Axg_cr5gen4();
                        ((System.ComponentModel.ISupportInitialize)_craft5Ctrl).BeginInit();
                        // A zero size keeps the control from taking visible space on the form.
                        _craft5Ctrl.Size = Size.Empty;
                        // Adding it to Controls gives the control a parent before its window is
                        // created below.
                        Controls.Add(_craft5Ctrl);
                        ((System.ComponentModel.ISupportInitialize)_craft5Ctrl).EndInit();
                        // ハンドルを作るとコントロールが使えるようになる
                        var handle = _craft5Ctrl.Handle;
                    }
                    // The writer is disposed after each export, while the control stays alive for
                    // the next one.
                    using (var writer = new Class.Export.CadWriter(this, _craft5Ctrl))
                    {
                        // FilterIndex is 1-based, so subtracting one maps the first filter entry
                        // to CadFileExtension value 0, the second to 1, and so on; reordering the
                        // filter string changes which format is written. 2500 matches the 1/2500
                        // scale in the summary.
                        writer.ExportData(dialog.FileName, (Dorlevel.Craft5.Wrapper.Config.CadFileExtension)(dialog.FilterIndex - 1), true, 2500);
                    }
                    MessageBox.Show("CADファイルを出力しました。", "CAD出力", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception from creating the control or writing the file is shown with
                    // its message instead of propagating.
                    MessageBox.Show("CADファイルを出力できません。" + Environment.NewLine + ex.Message, "CAD出力", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// OBNODORの管路・人孔データ、またはダミーメッシュデータを取り込む
        /// </summary>
        private void Menu_File_Import_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog())
            {
                // Both entries share *.dat, so only FilterIndex decides the importer: 2 selects
                // the dummy mesh import, any other index the duct line import.
                dialog.Filter = "OBNODOR 管路データ(*.dat)|*.dat|OBNODOR ダミーメッシュデータ(*.dat)|*.dat";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                var converter = new Data.Converter.ConvertObnodorData();
                // The importers take the manager by ref; because dataManager is a local, a
                // reassignment made through that parameter does not reach _editManager.
                var dataManager = _editManager;
                string errMessage;
                var isSuccess = dialog.FilterIndex == 2
                    ? converter.ImportObnodorDumyMeshData(dialog.FileName, ref dataManager, out errMessage)
                    : converter.ImportObnodorDuctLineData(dialog.FileName, ref dataManager, out errMessage);
                // On failure the importer's own message is shown and the map is not rebuilt.
                if (!isSuccess)
                {
                    MessageBox.Show(errMessage, "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                // After a successful import the map view is rebuilt and redrawn so the new items
                // appear.
                InitMapView();
                ReDrawRectMap();
            }
        }

        /// <summary>
        /// 解析の入力データと解析結果の保存先フォルダを設定する
        /// </summary>
        public void ShowSaveFolder()
        {
            // The dialog is owned by this form and filled from the current project before being
            // shown modally; the using block disposes it after it closes.
            using (var frm = new frmSaveFolder(this))
            {
                frm.DisplayData(_editManager);
                frm.ShowDialog(this);
            }
        }

        private void Menu_Flow_Calc_SaveFolder_Click(object sender, EventArgs e)
        {
            ShowSaveFolder();
        }

        /// <summary>
        /// プロジェクトファイルの横に解析の入出力フォルダを作り、保存先にする(開く時はこのフォルダに付け替わる)
        /// </summary>
        private void CreateSaveFolders(string projectFileName)
        {
            // Both folders go under the project file's directory; CreateDirectory does not fail
            // when a folder already exists, so saving again into the same place works.
            var workDir = Path.GetDirectoryName(projectFileName);
            var isObnodor = _editManager.EngineClass == AnalyzeEngine.Obnodor2;
            var stat = _editManager.ProjectStat;
            // An Obnodor2 project gets ObnodorInData and ObnodorOutData beside the file, and any
            // other engine gets XOKABE\indata and XOKABE\outdata; e.g. C:\work\a.cfp3 gives
            // C:\work\ObnodorInData. FullName stores absolute paths.
            stat.InputSaveFolderPath = Directory.CreateDirectory(isObnodor ? Path.Combine(workDir, "ObnodorInData") : Path.Combine(workDir, "XOKABE", "indata")).FullName;
            stat.OutputSaveFolderPath = Directory.CreateDirectory(isObnodor ? Path.Combine(workDir, "ObnodorOutData") : Path.Combine(workDir, "XOKABE", "outdata")).FullName;
        }

        private void Menu_Option_IniFileHistory_Click(object sender, EventArgs e)
        {
            // InitFileHistory runs before SaveFileHistory, so what is saved is the reinitialised
            // history.
            InitFileHistory();
            SaveFileHistory();
        }

        /// <summary>
        /// 湛水深図の透過度を設定する
        /// </summary>
        private void Menu_Option_DepthPondingDisplaySetting_Click(object sender, EventArgs e)
        {
            var options = _editManager.ProjectStat.DepthPondingDisplayOptions;
            // InputBox returns an empty string on Cancel or when the box is cleared, and both
            // leave the setting unchanged.
            var input = Microsoft.VisualBasic.Interaction.InputBox("湛水深図の不透明度(0～255)を入力してください。", "湛水深表示設定", options.Alpha.ToString());
            int alpha;
            if (input.Length == 0)
            {
                return;
            }
            // Non-numeric input or anything outside 0 to 255 is rejected; e.g. "300" and "-1" both
            // fail, while "0" is accepted.
            if (!int.TryParse(input, out alpha) || alpha < 0 || alpha > 255)
            {
                MessageBox.Show("0～255の数値を入力してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            options.Alpha = alpha;
            // Reinitialised only after Alpha is stored, so it runs with the new value already in
            // place.
            DepthLayerMkr.InitDefaultColors();
            // Only a depth map already on screen is redrawn here.
            if (_depthIsVisible)
            {
                // OBNODORの結果は読み込み時に色を決めるので読み直す(X-Ixravioは描くたびに読む)
                if (_editManager.EngineClass != AnalyzeEngine.XIxravio)
                {
                    DepthLayerMkr.DecodeObnodorData(DepthLayerMkr.IxravioRootFolder);
                }
                // Redraws the layers at the currently selected time.
                ChangeTimeOrderIndex();
            }
        }

        #endregion

        #region ヘルプメニュー

        private void Menu_Help_Splash_Click(object sender, EventArgs e)
        {
            using (var splash = new frmSplash())
            {
                splash.ShowDialog(this);
            }
        }

        private void Menu_Help_Manual_Click(object sender, EventArgs e)
        {
            // The manual is looked for next to the executable; a missing file ends in OpenHelp's
            // error message.
            OpenHelp(Path.Combine(Application.StartupPath, "Manual.pdf"));
        }

        private void Menu_Help_Portal_Click(object sender, EventArgs e)
        {
            OpenHelp(AppConfig.HelpHomePage);
        }

        private void Menu_Help_Support_Click(object sender, EventArgs e)
        {
            // AppSettings returns null for an absent key, which OpenHelp turns into its error
            // message.
            OpenHelp(ConfigurationManager.AppSettings["SupportPage"]);
        }

        private void Menu_Help_Tech_Click(object sender, EventArgs e)
        {
            OpenHelp(ConfigurationManager.AppSettings["TechPage"]);
        }

        /// <summary>
        /// 取扱説明書やホームページを開く
        /// </summary>
        private void OpenHelp(string target)
        {
            try
            {
                // A null or empty target is sent through the same catch, so every kind of failure
                // shows one message with the target.
                if (string.IsNullOrEmpty(target))
                {
                    throw new FileNotFoundException();
                }
                // Process.Start with a file path or URL lets the shell pick the program, such as
                // the default PDF viewer or browser.
                Process.Start(target);
            }
            catch (Exception)
            {
                MessageBox.Show("開くことができません。" + Environment.NewLine + target, "ヘルプ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 新しいバージョンがあるか確認する
        /// </summary>
        private void CheckNewUpdateExists_Click(object sender, EventArgs e)
        {
            try
            {
                // The serial code becomes the second command-line argument, after a fixed product
                // word.
                var keyCode = new Dorlevel.Protect.Protect().GetKeySerialCode();
                // With UseShellExecute false the executable is started directly, with the startup
                // folder as its working directory and without waiting; a missing program or a
                // protection error lands in the catch.
                var info = new ProcessStartInfo(Path.Combine(Application.StartupPath, "UpdateChecker.exe"), " FloodAnalyze " + keyCode)
                {
                    UseShellExecute = false,
                    WorkingDirectory = Application.StartupPath
                };
                Process.Start(info);
            }
            catch (Exception)
            {
                MessageBox.Show("アップデートを確認できません。", "アップデート確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion

        #region 表示メニュー

        private void Menu_Indication_ShowMeshGrid_Click(object sender, EventArgs e)
        {
            // The item toggles its own check, and the new state goes to the mesh layer before the
            // redraw.
            Menu_Indication_ShowMeshGrid.Checked = !Menu_Indication_ShowMeshGrid.Checked;
            _layerManager.SetViewStateOnMeshLayer(Menu_Indication_ShowMeshGrid.Checked);
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowOnMapItems_Click(object sender, EventArgs e)
        {
            Menu_Indication_ShowOnMapItems.Checked = !Menu_Indication_ShowOnMapItems.Checked;
            _layerManager.SetViewStateOnMapItemLayers(Menu_Indication_ShowOnMapItems.Checked);
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowBackImage_Click(object sender, EventArgs e)
        {
            Menu_Indication_ShowBackImage.Checked = !Menu_Indication_ShowBackImage.Checked;
            ChangeMapLayerVisible();
        }

        private void Menu_Indication_ShowDuctLine_CheckedChanged(object sender, EventArgs e)
        {
            // One menu check controls three layers together: duct lines, manholes and manhole
            // names. The redraw is left to the Click handler, so setting Checked from code changes
            // the layers without redrawing.
            _layerManager.SetLayerViewState("DuctLine", Menu_Indication_ShowDuctLine.Checked);
            _layerManager.SetLayerViewState("Manhole", Menu_Indication_ShowDuctLine.Checked);
            _layerManager.SetLayerViewState("ManholeName", Menu_Indication_ShowDuctLine.Checked);
        }

        private void Menu_Indication_ShowDuctLine_Click(object sender, EventArgs e)
        {
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowManHoleNumber_CheckedChanged(object sender, EventArgs e)
        {
            // The manhole layer is rebuilt and redrawn whenever the number setting changes; the
            // point and false arguments are passed as they stand.
            MakeManHoleLayer(new SharpMap.Geometries.Point(0, 0), false);
            ReDrawMap(false);
        }

        /// <summary>
        /// 人孔番号に排水区番号を付けて表示する
        /// </summary>
        private void Menu_Indication_ShowDuctlineGroupNo_Click(object sender, EventArgs e)
        {
            // Reuses the manhole number handler, so the group number option rebuilds the same
            // layer.
            Menu_Indication_ShowManHoleNumber_CheckedChanged(sender, e);
        }

        private void Menu_Indication_ShowRainSphere_CheckedChanged(object sender, EventArgs e)
        {
            _layerManager.SetLayerViewState("RainSphere", Menu_Indication_ShowRainSphere.Checked);
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowManHoleCatchArea_CheckedChanged(object sender, EventArgs e)
        {
            _layerManager.SetLayerViewState("IxravioCatchAreaLayer", Menu_Indication_ShowManHoleCatchArea.Checked);
            // While _eventStopFlg is set the layer state still changes, but no redraw happens
            // here.
            if (!_eventStopFlg)
            {
                ReDrawMap(false);
            }
        }

        private void Menu_Indication_Grid_Click(object sender, EventArgs e)
        {
            Menu_Indication_ShowGrid.Checked = !Menu_Indication_ShowGrid.Checked;
            GridVisible = Menu_Indication_ShowGrid.Checked;
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowUnCalcArea_CheckedChanged(object sender, EventArgs e)
        {
            // When no layer named Mesh of type MeshLayer exists, the flag is skipped and only the
            // redraw runs.
            var meshLayer = MapView.Map.GetLayerByName("Mesh") as MeshLayer;
            if (meshLayer != null)
            {
                meshLayer.UnCalculationMeshVisible = Menu_Indication_ShowUnCalcArea.Checked;
            }
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowUnCalcArea_Click(object sender, EventArgs e)
        {
            // Click only toggles Checked; the resulting CheckedChanged event applies the state and
            // redraws.
            Menu_Indication_ShowUnCalcArea.Checked = !Menu_Indication_ShowUnCalcArea.Checked;
        }

        private void Menu_Indication_ShowLegend_CheckedChanged(object sender, EventArgs e)
        {
            var isVisible = Menu_Indication_ShowLegend.Checked;
            // Each legend shows only when legends are on and its content applies: the river legend
            // only for Obnodor2, the depth legend when current or maximum depth is shown, the
            // velocity legend when current or maximum velocity is shown. E.g. with legends on and
            // only maximum depth shown, just LegendOfDepth is visible.
            _layerManager.SetLayerViewState("LegendOfRiverObjects", isVisible && _editManager.EngineClass == AnalyzeEngine.Obnodor2);
            _layerManager.SetLayerViewState("LegendOfDepth", isVisible && (_depthIsVisible || _maxDepthIsVisible));
            _layerManager.SetLayerViewState("LegendOfCurrentVelocity", isVisible && (_currentVelocityIsVisible || _maxCurrentVelocityIsVisible));
            ReDrawMap(false);
        }

        private void Menu_Indication_ShowRainFall_Click(object sender, EventArgs e)
        {
            var graph = new frmRainFallGraph();
            graph.InitGraph();
            // When CreateGraphData returns false the form is disposed without ever being shown.
            if (!graph.CreateGraphData(_editManager))
            {
                graph.Dispose();
                return;
            }
            // The graph starts at index 0 and opens modeless, owned by this form.
            graph.DrawGraph(0);
            graph.Show(this);
        }

        #endregion

        #region 解析結果の表示

        /// <summary>
        /// 解析結果を読み込み、湛水深図を表示する
        /// </summary>
        private void ViewShowDepthPond_Click(object sender, EventArgs e)
        {
            var folder = _editManager.ProjectStat.OutputSaveFolderPath;
            bool isLoaded;
            try
            {
                if (_editManager.EngineClass == AnalyzeEngine.XIxravio)
                {
                    // 結果は出力フォルダ(<作業フォルダ>\outdata)にある
                    var root = Path.GetDirectoryName(folder);
                    // For X-Ixravio the root is the folder above the output folder, e.g.
                    // C:\work\XOKABE\outdata gives C:\work\XOKABE; decoding starts at index 0, and
                    // the root is kept on both makers for later reads.
                    isLoaded = DepthLayerMkr.DecodeIxravioData(root, 0);
                    DepthLayerMkr.IxravioRootFolder = root;
                    _currentVelocityMaker.IxravioRootFolder = root;
                }
                else
                {
                    // Obnodor results are picked by the user, starting in the output folder.
                    using (var dialog = new OpenFileDialog { Filter = "解析結果(*.dat)|*.dat|すべてのファイル(*.*)|*.*", InitialDirectory = folder })
                    {
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                        isLoaded = DepthLayerMkr.DecodeObnodorData(dialog.FileName);
                    }
                }
            }
            catch (IOException)
            {
                // Only IOException is turned into a failed load here; other exceptions propagate.
                isLoaded = false;
            }
            // A decode that succeeds but yields no time steps also counts as failure, because the
            // combo needs at least one entry for SelectedIndex 0.
            if (!isLoaded || DepthLayerMkr.AnalyzeOrderTime.Count == 0)
            {
                MessageBox.Show("解析結果を読み込めません。", "ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // The flag mutes tscDepthPond_MoveOrder_SelectedIndexChanged while the list is
            // refilled and index 0 is set, so nothing is drawn until CreateDepthPondView below.
            _eventStopFlg = true;
            tscDepthPond_MoveOrder.Items.Clear();
            // Each time step becomes one entry formatted as year/month/day hour:minute, so combo
            // index i matches AnalyzeOrderTime[i].
            tscDepthPond_MoveOrder.Items.AddRange(DepthLayerMkr.AnalyzeOrderTime.Select(t => (object)t.ToString("yyyy/MM/dd HH:mm")).ToArray());
            tscDepthPond_MoveOrder.SelectedIndex = 0;
            _eventStopFlg = false;
            tsDepthPonding.Visible = true;
            ViewDepthPandOnMap.Checked = true;
            CreateDepthPondView();
        }

        private void ViewDepthPandOnMap_Click(object sender, EventArgs e)
        {
            CreateDepthPondView();
        }

        private void ViewFloodingVolumeOnMap_Click(object sender, EventArgs e)
        {
            var legend = MapView.Map.GetLayerByName("LegendOfDepth") as LegendOfDepthLayer;
            if (legend != null)
            {
                legend.FloodingVolumeDisplayVisible = ViewFloodingVolumeOnMap.Checked;
            }
            ReDrawMap(false);
        }

        private void ViewCurrentVelocityOnMap_Click(object sender, EventArgs e)
        {
            _currentVelocityIsVisible = ViewCurrentVelocityOnMap.Checked;
            CreateCurrentVelocityView();
        }

        private void ViewCurrentDirectionOnMap_Click(object sender, EventArgs e)
        {
            _currentDirectionIsVisible = ViewCurrentDirectionOnMap.Checked;
            CreateCurrentDirectionView();
        }

        private void ViewStateOfDepth_Click(object sender, EventArgs e)
        {
            ViewDepthPandOnMap.Checked = ViewStateOfDepth.Checked;
            CreateDepthPondView();
        }

        private void ViewStateOfMaxDepth_Click(object sender, EventArgs e)
        {
            _maxDepthIsVisible = ViewStateOfMaxDepth.Checked;
            // Turning maximum depth on draws it; turning it off redraws the current time step
            // instead.
            if (_maxDepthIsVisible)
            {
                tsbDepthPond_MaxDepthPond_Click(sender, e);
            }
            else
            {
                ChangeTimeOrderIndex();
            }
        }

        /// <summary>
        /// 読み込んだ解析結果の最大湛水深図
        /// </summary>
        private void tsbDepthPond_MaxDepthPond_Click(object sender, EventArgs e)
        {
            // With no time steps loaded there is no result to take a maximum from.
            if (tscDepthPond_MoveOrder.Items.Count == 0)
            {
                return;
            }
            DepthLayerMkr.DrawMaxDepthPond();
            ReDrawMap(false);
        }

        private void ViewStateOfCurrentVelocity_Click(object sender, EventArgs e)
        {
            _currentVelocityIsVisible = ViewStateOfCurrentVelocity.Checked;
            CreateCurrentVelocityView();
        }

        private void ViewStateOfCurrentDirection_Click(object sender, EventArgs e)
        {
            _currentDirectionIsVisible = ViewStateOfCurrentDirection.Checked;
            CreateCurrentDirectionView();
        }

        private void ViewStateOfMaxCurrentVelocity_Click(object sender, EventArgs e)
        {
            _maxCurrentVelocityIsVisible = ViewStateOfMaxCurrentVelocity.Checked;
            CreateCurrentVelocityView(_maxCurrentVelocityIsVisible);
        }

        private void ViewStateOfMaxCurrentDirection_Click(object sender, EventArgs e)
        {
            _maxCurrentDirectionIsVisible = ViewStateOfMaxCurrentDirection.Checked;
            CreateCurrentDirectionView(_maxCurrentDirectionIsVisible);
        }

        /// <summary>
        /// 時刻の選択に合わせて湛水深図と流速・流向を描く
        /// </summary>
        private void ChangeTimeOrderIndex()
        {
            // SelectedIndex is -1 when nothing is selected, and then nothing is drawn.
            var index = tscDepthPond_MoveOrder.SelectedIndex;
            if (index < 0)
            {
                return;
            }
            // Each result layer is refreshed only while it is shown, and one redraw at the end
            // covers all of them.
            if (_depthIsVisible)
            {
                DepthLayerMkr.DrawMove(index);
            }
            if (_currentVelocityIsVisible)
            {
                CreateCurrentVelocityView();
            }
            if (_currentDirectionIsVisible)
            {
                CreateCurrentDirectionView();
            }
            ReDrawMap(false);
        }

        private void tscDepthPond_MoveOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changes made while _eventStopFlg is set, as in ViewShowDepthPond_Click, skip both
            // the index update and the drawing.
            if (_eventStopFlg)
            {
                return;
            }
            // The maker's index is kept in step with the combo before drawing.
            DepthLayerMkr.TimeOrderIndex = tscDepthPond_MoveOrder.SelectedIndex;
            ChangeTimeOrderIndex();
        }

        /// <summary>
        /// 表示する時刻を移動する
        /// </summary>
        /// <param name="index">移動先(範囲外は端に寄せる)</param>
        private void MoveTimeOrder(int index)
        {
            var count = tscDepthPond_MoveOrder.Items.Count;
            if (count == 0)
            {
                return;
            }
            // Clamps into 0..count-1: with 10 entries, 12 becomes 9 and -1 becomes 0. The drawing
            // itself is done by the combo's SelectedIndexChanged handler.
            tscDepthPond_MoveOrder.SelectedIndex = Math.Max(0, Math.Min(count - 1, index));
        }

        private void tsbDepthPond_MoveFirst_Click(object sender, EventArgs e)
        {
            MoveTimeOrder(0);
        }

        private void tsbDepthPond_MoveLast_Click(object sender, EventArgs e)
        {
            // With an empty list this passes -1, which MoveTimeOrder ignores because count is 0.
            MoveTimeOrder(tscDepthPond_MoveOrder.Items.Count - 1);
        }

        private void tsbDepthPond_MoveNext_MouseDown(object sender, MouseEventArgs e)
        {
            // The flag is set before StartMoveRepeat so the immediate first tick already moves.
            hasMouseDownedMoveNextButton = true;
            StartMoveRepeat();
        }

        private void tsbDepthPond_MovePrevious_MouseDown(object sender, MouseEventArgs e)
        {
            hasMouseDownedMovePrevButton = true;
            StartMoveRepeat();
        }

        private void tsbDepthPond_MoveNext_MouseUp(object sender, MouseEventArgs e)
        {
            // Release and leaving the button both stop stepping, so stepping does not go on after
            // the pointer is gone.
            StopMoveRepeat();
        }

        private void tsbDepthPond_MovePrevious_MouseUp(object sender, MouseEventArgs e)
        {
            StopMoveRepeat();
        }

        private void tsbDepthPond_MoveNext_MouseLeave(object sender, EventArgs e)
        {
            StopMoveRepeat();
        }

        private void tsbDepthPond_MovePrevious_MouseLeave(object sender, EventArgs e)
        {
            StopMoveRepeat();
        }

        /// <summary>
        /// 前・次ボタンを押した時に1つ動き、押し続けると一定間隔で動き続ける
        /// </summary>
        private void StartMoveRepeat()
        {
            // The first step happens at once by calling the tick directly. That tick sets Interval
            // to MoveButtonInterval, so the first delay must be assigned after it; later ticks
            // then use MoveButtonInterval.
            timer1_Tick(timer1, EventArgs.Empty);
            timer1.Interval = MoveButtonIntervalAtFirst;
            timer1.Start();
        }

        private void StopMoveRepeat()
        {
            // Both flags are cleared, so a tick that still arrives stops the timer.
            timer1.Stop();
            hasMouseDownedMoveNextButton = false;
            hasMouseDownedMovePrevButton = false;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // From the first timed step on, the interval stays at MoveButtonInterval.
            timer1.Interval = MoveButtonInterval;
            if (hasMouseDownedMoveNextButton)
            {
                MoveTimeOrder(tscDepthPond_MoveOrder.SelectedIndex + 1);
            }
            else if (hasMouseDownedMovePrevButton)
            {
                MoveTimeOrder(tscDepthPond_MoveOrder.SelectedIndex - 1);
            }
            else
            {
                // A tick with neither flag set stops the timer.
                timer1.Stop();
            }
        }

        /// <summary>
        /// 選択した人孔の時系列水位
        /// </summary>
        private void tsbDepthPond_MHWaterLvGraph_Click(object sender, EventArgs e)
        {
            // Takes the first selected map item that is a manhole; other kinds of selection are
            // ignored.
            var item = _selectedItemsArray.FirstOrDefault(i => i.SelectedItem == SelectedItemInMap.SelectedItemAttr.マンホール);
            var manhole = item == null ? null : item.MyInstance as ManHoleRecord;
            if (manhole == null)
            {
                MessageBox.Show("人孔を選択してください。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // A null record list counts as empty, and a record matches only when both the manhole
            // number and the drainage ward number agree.
            var records = (DepthLayerMkr.ManHoleRecords ?? new List<Data.Graph.ManHoleWaterLvRecord>())
                .Where(r => r.ManHoleNumber == manhole.ManHoleNumber && r.DrainWardNumber == manhole.DrainageWardNumber).ToList();
            if (records.Count == 0)
            {
                MessageBox.Show("選択した人孔の解析結果がありません。", "人孔時系列水位", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var graph = new frmMHWaterLvGraph();
            graph.InitGraph();
            // The graph gets the first analysis time as its start (the default DateTime when the
            // list is empty) and the current step, with -1 raised to 0.
            graph.DrawGraph(records, DepthLayerMkr.AnalyzeOrderTime.FirstOrDefault(), Math.Max(0, tscDepthPond_MoveOrder.SelectedIndex));
            graph.Show(this);
        }

        /// <summary>
        /// 管路の水位縦断図
        /// </summary>
        private void tsbDepthPond_DuctWaterLvGraph_Click(object sender, EventArgs e)
        {
            // A null and an empty record list are both reported as no result.
            if (DepthLayerMkr.DuctLineRecords == null || DepthLayerMkr.DuctLineRecords.Count == 0)
            {
                MessageBox.Show("管路の解析結果がありません。", "管路水位縦断図", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            var graph = new frmDuctWaterLvGraph();
            graph.InitGraph();
            graph.SetDisplayData(DepthLayerMkr.DuctLineRecords, DepthLayerMkr.AnalyzeOrderTime);
            // The graph opens at the selected time, or at 0 when nothing is selected.
            graph.DrawGraph(Math.Max(0, tscDepthPond_MoveOrder.SelectedIndex));
            graph.Show(this);
        }

        /// <summary>
        /// 河川の水位縦断図(河道水位ファイルの名前はコードに無いので、結果フォルダから選ぶ)
        /// </summary>
        private void tsbDepthPond_RiverWaterLvGraph_Click(object sender, EventArgs e)
        {
            var river = new Data.Graph.DecodeRiverOutputFile();
            using (var dialog = new OpenFileDialog { Filter = "河道水位(*.dat)|*.dat|すべてのファイル(*.*)|*.*", InitialDirectory = _editManager.ProjectStat.OutputSaveFolderPath })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The file is decoded against the loaded time steps; false means no usable river
                // result, and no graph is opened.
                if (!river.DecodeRiverFile(dialog.FileName, DepthLayerMkr.AnalyzeOrderTime))
                {
                    MessageBox.Show("河川水位の解析結果がありません。", "河川水位縦断図", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            var graph = new frmRiverWaterLvGraph();
            // The graph opens at the selected time, or at 0 when nothing is selected.
            graph.DrawGraph(river.RiverRecords, Math.Max(0, tscDepthPond_MoveOrder.SelectedIndex));
            graph.Show(this);
        }

        #endregion
    }
}
