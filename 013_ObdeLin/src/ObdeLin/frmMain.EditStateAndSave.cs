/*
 * Holds the main form's edit-mode state machine, its public accessors, toolbar registration, menu
 * enabling per analysis engine, progress-bar helpers and project saving. Setting EditState stores
 * the new mode and then runs ChangeEditState. That method cancels an unfinished river drawing,
 * swaps the display guide and clears the selection when the guide type changes, toggles the mesh
 * grid and the river-section layers, and redraws the map. CreateToolBarDict fills the two lookup
 * tables that AllToolBarHidden later walks. ChangeAnalyzeClass feeds ChangeMenuEnable, which reads
 * the current DataManager's engine. ProjectSave serializes the whole DataManager with
 * BinaryFormatter through a temporary file.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using RenvoZa;
using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;
using RenvoZa.Forms;
using Dorlevel.Craft5.Wrapper;
using Dorlevel.RouteCreater;
using Dorlevel.ShortestRouteNavi;
using ObdeLin.Class;
using ObdeLin.Class.ToolBarAssist;
using ObdeLin.Data;
using ObdeLin.SubForm;
using NetTopologySuite;
using NetTopologySuite.Geometries;
using NetTopologySuite.IO;
using Point = System.Drawing.Point;
using SharpMap;
using SharpMap.Data;
using SharpMap.Geometries;
using SharpMap.Layers;

#endregion

namespace ObdeLin
{
    public partial class frmMain : Form
    {

/////////////////////////////////////////////////////////////////////////////////////
//////PROPERTIES
/////////////////////////////////////////////////////////////////////////////////////
        #region PROPERTIES

		public FeatureDataRow SelectedFeatureDataRow
		{
			get { return _selectedFeatureDataRow; }
			// Clears the Selected flag on the row held before, then sets it on the new one, so
			// this setter marks only the row it holds. ChangeEditState and the flash timer also
			// write the same column.
			set {
				if( _selectedFeatureDataRow != null )
				{
					_selectedFeatureDataRow["Selected"] = false;
				}
				_selectedFeatureDataRow = value;
				_selectedFeatureDataRow["Selected"] = true;
			}
		}
		public Class.MapManager MapMgr { get; set; }
		public SelectableObjectType SelectableRiverObjects { get; set; }
        public ToolStripMenuItem MenuIndicationObj { get { return Menu_Indication; } private set { Menu_Indication = value; } }
		public ToolStrip DepthPondToolBarObj { get{ return tsDepthPonding; } private set{ tsDepthPonding = value; } }
		public bool IsDataInitAfterMapDrawMesh { get; set; }
        public PseudoFlow.PseudoFlowChart FlowChartInstance { get { return psdFlowChart; } private set { psdFlowChart = value; } }
		public MeshDrainInfo MeshDrainEnv { get; set; }
		public AppConfigTable AppConfig { get; set; }
        public SharpMap.Forms.ExMapImage MapViewObj { get { return MapView; } private set { MapView = value; } }
		public EditMode EditState
		{
			get { return _editState; }
			set
			{
				// _editState is written before ChangeEditState runs, so inside it _editState
				// already equals afterState. Assigning the same mode again still runs the whole
				// transition, including the redraw.
				EditMode beforeState = _editState;
				EditMode afterState = value;
				_editState = value;
				ChangeEditState(beforeState, afterState);
			}
		}
        public ToolStripMenuItem SetEndPointToolStripMenuItem { get { return setEndPointToolStripMenuItem; } }
        public ToolStripMenuItem ReleaseEndPointToolStripMenuItem { get { return releaseEndPointToolStripMenuItem; } }
        public ToolStripMenuItem AddLeftBrakenPointToolStripMenuItem { get { return addLeftBrakenPointToolStripMenuItem; } }
        public ToolStripMenuItem AddRightBrakenPointToolStripMenuItem { get { return addRightBrakenPointToolStripMenuItem; } }
        public ToolStripMenuItem AddRegulatingReservoirPointToolStripMenuItem { get { return addRegulatingReservoirPointToolStripMenuItem; } }
        public ToolStripMenuItem ConnectRiversToolStripMenuItem { get { return connectRiversToolStripMenuItem; } }
        public ToolStripMenuItem UnconnectRiverToolStripMenuItem { get { return unconnectRiverToolStripMenuItem; } }
        public ContextMenuStrip EditRiverPointContextMenuStrip { get { return editRiverPointContextMenuStrip; } }
		public Dictionary<string, ToolStripButton> ToolMenuItemDict { get { return _toolMenuItemDict; } }
        public Dictionary<string, ToolStrip> ToolBarDict { get { return _toolBarDict; } }

		#region Private Method
		/// <summary>
		/// Builds both lookup tables from scratch and discards any earlier entries. Each listed
		/// name must match a control somewhere in the form's control tree, and every
		/// ToolStripButton on those strips is registered by its Name.
		/// </summary>
		private void CreateToolBarDict()
		{
            _toolBarDict = new Dictionary<string, ToolStrip>();
            _toolMenuItemDict = new Dictionary<string, ToolStripButton>();

            AddToolbarCtrDict("EditOutflowBorder");
            AddToolbarCtrDict("EditEmBank");
            AddToolbarCtrDict("EditMeshArea");
            AddToolbarCtrDict("EditObnodorRiver");
            AddToolbarCtrDict("EditDrainManHole");
            AddToolbarCtrDict("EditObnodorPumpBase");
            AddToolbarCtrDict("EditObnodorAntiBorderLine");
            AddToolbarCtrDict("EditIxraVioWwPumpBase");
            AddToolbarCtrDict("EditObnodorSewage");
            AddToolbarCtrDict("EditWeatherStation");
            AddToolbarCtrDict("EditUnCalcMeshArea");
            AddToolbarCtrDict("EditObnodorWaterWay");
            AddToolbarCtrDict("EditIxraVioSgPumpBase");
            AddToolbarCtrDict("EditIxravioSewage");
            AddToolbarCtrDict("EditMeshAttr");
            AddToolbarCtrDict("EditIxravioWaterWay");
            AddToolbarCtrDict("EditIxravioSeaTideMesh");
            AddToolbarCtrDict("tsToolItems");
            AddToolbarCtrDict("tsToolMenuBar");
            AddToolbarCtrDict("EditMeshOfRegion");
		}
        private void AddToolbarCtrDict( string ctrlName )
        {
            // Controls.Find searches child controls recursively. The as-cast yields null when the
            // control of that name isn't a ToolStrip, and such a name is then skipped.
            ToolStrip ctrl = Controls.Find( ctrlName, true ).First() as ToolStrip;
            if ( ctrl == null ) return;
            _toolBarDict.Add( ctrl.Name, ctrl );
            AddDictToolButtonItem(ctrl);
        }
	    private void AddDictToolButtonItem( ToolStrip ctrl )
        {
            var items = ctrl.Items.OfType<ToolStripButton>();
	       foreach ( var targetButton in items )
	       {
               // Dictionary.Add throws ArgumentException on a repeated key, so button names must
               // be unique across all registered strips, not just within one strip.
               _toolMenuItemDict.Add( targetButton.Name, targetButton );
	       }
        }
		private void ChangeEditState( EditMode beforeState, EditMode afterState )
		{
			// 河道の描画中に他の作業へ切り替えたら、その描画は中止する
			if ( beforeState == EditMode.AddNewRiver && afterState != EditMode.AddNewRiver )
				CancelNewRiverEventTriger();
			// Becomes true whenever the display guide changes, which forces the redraw in the
			// mesh-drag early return below.
			bool onLoadingLayer = false;
			var beforeGuide = EditStateToDisplayGuideType( beforeState );
			var afterGuide = EditStateToDisplayGuideType( afterState );
			// Only a change between guide types resets the guide and empties the selected-item
			// list. Moving between modes that map to the same guide keeps the selection.
			if ( beforeGuide != afterGuide )
			{
				ChangeDisplayGuide( afterGuide );
				onLoadingLayer = true;
				_selectedItemsArray.Clear();
				DrawSelectedItem(_selectedItemsArray);
			}
			if ( beforeGuide == DisplayGuideType.DesignObnodorPumpAndSluice &&
			     _editState != EditMode.ObnodorPumpOnMap || _editState != EditMode.IxravioPumpOfWaterWayOnMap || _editState != EditMode.IxravioPumpOfSewageOnMap )
				SelectPump( null );
            //水路モードの他への切り替え
            if (_editState != EditMode.ObnodorWaterWayOnMap || _editState != EditMode.IxravioWaterWayOnMap || _editState != EditMode.IxravioSewageOnMap)
                ClearSelectedWaterWay(true);

            //ドラックの矩形を初期化する
 	        if ((_editState == EditMode.MeshRectangularDragMove)
                || (_editState == EditMode.BoundingBoxDragMove))
            {
                _drawedReversibleRect = Rectangle.Empty;
            }

			var meshLayer = (MeshLayer)MapView.Map.GetLayerByName( "Mesh" );
	        //Mesh領域ドラッグ選択モード
			if ( ( _editState == EditMode.MeshRectangularDecision ) ||
			     ( _editState == EditMode.MeshRectangularDragStart ) )
			{
                meshLayer.GridVisible = true;
		        ClearAllToolBarCheck(false);
		        tsbToolMenu_MapSelectItem.Checked = true;

		        if ( onLoadingLayer )
		        {
		            ReDrawMap(false);
		        }
				return;
			}
			// Under Obnodor2 the grid shows only in NullMeshEdit. Under any other engine it is
			// hidden.
			if ( _editManager.EngineClass == AnalyzeEngine.Obnodor2 )
				meshLayer.GridVisible = _editState == EditMode.NullMeshEdit;
			else
				meshLayer.GridVisible = false;
			// Clears the selection through the field rather than the property, because the
			// property setter would mark its new value as Selected.
			if ( _selectedFeatureDataRow != null )
			{
				_selectedFeatureDataRow["Selected"] = false;
				_selectedFeatureDataRow = null;
			}
			var riverSectionLayer = (RiverChannelGridLayer)MapView.Map.GetLayerByName( "RiverChannelGridLayer" );
			// Without the river channel layer the method returns before the final ReDrawMap.
			if ( riverSectionLayer == null )
				return;
			// Anchor points are drawn only while SetAnchorPoint is the active mode.
			riverSectionLayer.AnchorPointVisible = _editState == EditMode.SetAnchorPoint;

			// The section layer stays visible while river sections are selectable, and while
			// connecting rivers or setting anchor points. In any other mode it is hidden.
			if ( SelectableRiverObjects.In( SelectableObjectType.RiverSection ) || _editState == EditMode.ConnectRivers ||
			     _editState == EditMode.SetAnchorPoint )
			{
				RiverSectionLayerVisible = true;
				onLoadingLayer = true;
			}
			else
			{
				RiverSectionLayerVisible = false;
				onLoadingLayer = true;
			}

	        ReDrawMap(false);
		}

		public bool GridVisible
		{
			get
			{
				// Looks the layer up by name each time. Without a layer named Mesh the getter
				// reports false and the setter below does nothing.
				var meshLayer = MapView.Map.GetLayerByName( "Mesh" ) as MeshLayer;
				if (meshLayer == null)
					return false;

				return meshLayer.GridVisible;
			}
			set
			{
				var meshLayer = MapView.Map.GetLayerByName( "Mesh" ) as MeshLayer;
				if ( meshLayer == null )
					return;
				meshLayer.GridVisible = value;
			}
		}
		public EditMode EditStateRight { get; set; }
		public FormManagerTable FormManager { get { return _formManager; } set { _formManager = value; } }
		public DataManager EditManager
		{
			get { return _editManager; }
			private set { _editManager = value; }
		}
		public int SelectedDrainageWard { get; set; } // 結合条件等で選択した排水区画
		#endregion

		/// <summary>
		/// 起動時にファイルを開く
		/// </summary>
		private void ArgcFileOpen()
		{
			// GetCommandLineArgs puts the executable path first. That path is looped over as well
			// but never matches the project extensions. Every existing argument ending in .npj,
			// .cfpd or .cfp3 is opened in order, and DoEvents lets the form process pending
			// messages between files. The extension test is case-sensitive, so a name ending in
			// .NPJ is skipped.
			var cmdList = Environment.GetCommandLineArgs().ToList();
			if( cmdList.Count > 1 )
			{
				foreach ( var cmd in cmdList )
				{
					bool existFile = File.Exists( cmd );
					if ( existFile )
					{
						if ( Path.GetExtension( cmd ) == ".npj" || Path.GetExtension( cmd ) == ".cfpd" || Path.GetExtension( cmd ) == ".cfp3")
						{
							OpenFile( cmd );
                            Application.DoEvents();
						}
					}
				}
			}
		}

		/// <summary>
		/// 起動時の最近使用したファイルの設定
		/// </summary>
		private void InitFileHistory()
		{
			try
			{
				// Empties the history list back to front so that removing an entry doesn't shift
				// the indices still to visit, then binds the empty list to the menu. Any exception
				// is swallowed.
				for ( int n = _fileHistoryManager.Files.Count - 1; n >= 0; n-- )
				{
					_fileHistoryManager.Files.RemoveAt( n );
				}
				_fileHistoryManager.SetTo( Menu_File_History );
			}
			catch ( Exception )
			{
			}
		}

		/// <summary>
		/// デモバージョン処理
		/// </summary>
		public void GoActive()
		{
			// Inverts each tool item's Enabled flag, so two calls restore the original state.
			foreach ( ToolStripItem toolStripItem in tsToolItems.Items )
				toolStripItem.Enabled = !toolStripItem.Enabled;
		}

		/// <summary>
		/// デモ処理
		/// </summary>
		private void SetDemoOperation()
		{
			Menu_File_OpenDemoData.Visible = true;
		}

		/// <summary>
		/// 地図をスクショしてピクチャフォルダに保存
		/// </summary>
		private void GetMapCapture()
		{
			// Saves the map view's current image as a PNG in the user's Pictures folder, under a
			// name stamped to the second, then reports the folder and file name. Any failure is
			// ignored and shows no message.
			if ( MapView.Map != null )
			{
				try
				{
					string picDir = Environment.GetFolderPath( Environment.SpecialFolder.MyPictures );
					string fileName = "CapImg" + DateTime.Now.ToString( "yyyyMMdd HHmmss" ) + ".png";
					string path = Path.Combine( picDir, fileName );
					MapView.Image.Save( path, ImageFormat.Png );
					string formMessage =
						"スクリーンショットを作成しました。" + Environment.NewLine + "出力先:" + picDir + Environment.NewLine + "ファイル名:" + fileName;
					MessageBox.Show( formMessage, @"スクリーンショット", MessageBoxButtons.OK, MessageBoxIcon.Information );
				}
				catch ( Exception )
				{
				}
			}
		}

        /// <summary>
        /// 編集データの管理オブジェクトを取得する
        /// </summary>
        /// <param name="managerObj"></param>
		public void GetManagerObject( out DataManager managerObj )
		{
			managerObj = EditManager;
		}

        /// <summary>
        /// 終了時にメインウインドウの位置を保存
        /// </summary>
        private void SaveFormLocation()
        {
            var location = Properties.Settings.Default.FMainPos;
            // Only negative coordinates trigger the reset, and both are reset together: a stored
            // position of (-8, 120) becomes (0, 0), not (0, 120).
            if (location.X < 0 || location.Y < 0)
                Properties.Settings.Default.FMainPos = new Point(0, 0);
            Properties.Settings.Default.Save();
        }

        private void ShowSplashScreen()
        {
            string showSplash = ConfigurationManager.AppSettings["ShowSplash"];
            // Only the exact string 1 counts. A missing key or any other value skips the splash
            // form.
            if (showSplash == "1")
            {
                frmSplash flSp = new frmSplash();
            }
        }

		/// <summary>
		/// 解析種別を変更し、メニューの有効化を行う
		/// </summary>
        public void ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet editMode)
        {
            var state = EditManager.ProjectStat;
            // Each of the four recognised classes sets both the flow chart's mode and the project
            // state. Any other value leaves both unchanged, yet the function table and menus below
            // are still refreshed.
            switch (editMode)
            {
                case ProjectStatTable.AnalyzeClassSet.内水:
                    psdFlowChart.ChangeEditMode(PseudoFlow.EditModeState.内水);
                    state.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内水;
                    break;
                case ProjectStatTable.AnalyzeClassSet.外水:
                    psdFlowChart.ChangeEditMode(PseudoFlow.EditModeState.外水);
                    state.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.外水;
                    break;
                case ProjectStatTable.AnalyzeClassSet.内外水:
                    psdFlowChart.ChangeEditMode(PseudoFlow.EditModeState.内外水);
                    state.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内外水;
                    break;
                case ProjectStatTable.AnalyzeClassSet.河道水位:
                    psdFlowChart.ChangeEditMode(PseudoFlow.EditModeState.河道水位);
                    state.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.河道水位;
                    break;
            }

            // The function table is updated before ChangeMenuEnable, which reads its flags.
            FunctionsTable.GetInstance().Update(editMode);

            ChangeMenuEnable();
        }

        public void ChangeMenuEnable()
        {
            var functionState = FunctionsTable.GetInstance();

            // For X-Ixravio the drain, rain and depth-pond graph items are hidden and their
            // Enabled flags are left untouched. For other engines they are shown and enabled from
            // the function table.
            var visibleXIxravio = (EditManager.EngineClass == AnalyzeEngine.XIxravio);

            if( !visibleXIxravio )
            {
                Menu_Indication_ShowDuctLine.Enabled = functionState.DrainData;
            }
            Menu_Indication_ShowDuctLine.Visible = !visibleXIxravio;

            if( !visibleXIxravio )
            {
                Menu_Indication_ShowRainSphere.Enabled = functionState.RainData;
            }
            Menu_Indication_ShowRainSphere.Visible = !visibleXIxravio;
            Menu_Option_DuctSelectOnDrag.Visible = false;
            Menu_Indication_ShowManHoleCatchArea.Visible = visibleXIxravio;
            tsDepthPonding_Spliter002.Visible = !visibleXIxravio;

            PointerOftsDepthPonding.Visible = !visibleXIxravio;

            LayerViewState.Visible = false;
            ViewCurrentVelocityOnMap.Visible = visibleXIxravio;
            ViewCurrentDirectionOnMap.Visible = visibleXIxravio;

            Menu_Indication_ShowRainFall.Visible = false;

            if (!visibleXIxravio)
            {
                tsbDepthPond_MHWaterLvGraph.Enabled = functionState.DrainData;
            }
            tsbDepthPond_MHWaterLvGraph.Visible = !visibleXIxravio;
            if (!visibleXIxravio)
            {
                tsbDepthPond_DuctWaterLvGraph.Enabled = functionState.DrainData;
            }
            tsbDepthPond_DuctWaterLvGraph.Visible = !visibleXIxravio;
            PointerOftsDepthPonding.Enabled = !visibleXIxravio;

            tsbDepthPond_RiverWaterLvGraph.Visible = !visibleXIxravio;
            // Inland-water-only analysis hides the river level graph even when the engine would
            // show it.
            if (EditManager.ProjectStat.AnalyzeClass == ProjectStatTable.AnalyzeClassSet.内水)
            {
                tsbDepthPond_RiverWaterLvGraph.Visible = false;
            }
            tsbToolItems_RainObservation.Enabled = functionState.RainData;
            var engine = EditManager.EngineClass;
            // Only Obnodor2 and XIxravio are handled. Any other engine value throws
            // ArgumentOutOfRangeException after the menu changes above have already been applied.
            switch (engine)
            {
                case AnalyzeEngine.Obnodor2:
                    tsbToolItems_MapSeaSideMesh.Enabled = false;
                    tsbToolItems_MapSeaSideMesh.Visible = false;
                    tsbToolItems_Manhole.Enabled = functionState.DrainData;
                    tsbToolItems_MeshDrainWard.Enabled = functionState.DrainData;
                    tsbToolItems_DuctLine.Enabled = functionState.DrainData;
                    tsbToolItems_Enbankment.Enabled = functionState.EmbankmentData;
                    tsbToolItems_Pump.Enabled = functionState.PumpData;
                    tsbToolItems_WaterWay.Enabled = functionState.WaterWayData;
                    tsbToolItems_RiverChannel.Enabled = functionState.RiverChannelData;
                    break;

                case AnalyzeEngine.XIxravio:
                    var cond = EditManager.IxravioCalcConitions;
                    tsbToolItems_MapSeaSideMesh.Enabled = cond.UseSeaSide;
                    tsbToolItems_Manhole.Enabled = cond.UseSewage;
                    tsbToolItems_MeshDrainWard.Enabled = false;
                    tsbToolItems_DuctLine.Enabled = cond.UseSewage;
                    tsbToolItems_Enbankment.Enabled = cond.UseBank;
                    tsbToolItems_Pump.Enabled = false;
                    tsbToolItems_PumpIxravioSewage.Enabled = cond.UseSewage;
                    tsbToolItems_PumpIxravioWaterWay.Enabled = true;
                    tsbToolItems_WaterWay.Enabled = true;
                    tsbToolItems_RiverChannel.Enabled = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

        }

        /// <summary>
        /// プログレス初期化
        /// </summary>
        public void ProgressInit(int maxValue, int minValue, int initValue)
        {
            // Minimum is set before Maximum and Value last, so initValue must lie in the new
            // range; for example (100, 0, 0) gives an empty bar out of 100. Layout is suspended
            // during the changes, then resumed and refreshed in finally even if a setter throws.
            try
            {
                StatusMessage.SuspendLayout();
                tspbJobProgress.Minimum = minValue;
                tspbJobProgress.Maximum = maxValue;
                tspbJobProgress.Value = initValue;
            }
            finally
            {
                StatusMessage.ResumeLayout();
                StatusMessage.Refresh();
            }
        }

        /// <summary>
        /// プログレスアップデート
        /// </summary>
        public void ProgressUpdate(int addValue)
        {
            try
            {
                StatusMessage.SuspendLayout();
                // The new total must stay between Minimum and Maximum. With Maximum 100 and Value
                // 95, adding 10 makes the Value setter throw, though the finally block still
                // resumes layout.
                tspbJobProgress.Value += addValue;
            }
            finally
            {
                StatusMessage.ResumeLayout();
                StatusMessage.Refresh();
            }
        }

        /// <summary>
        /// プログレスのリセット
        /// </summary>
        public void ProgressReset()
        {
            tspbJobProgress.Value = 0;
        }

        /// <summary>
        /// Buttonをクリックした状態にして、他の要素をクリアするメソッド
        /// </summary>
        /// <param name="senderCtrl"></param>
        /// <param name="newState"></param>
        public void SetToolButtolCheckState(object senderCtrl, bool newState)
        {
            // Clearing every toolbar first leaves a single checked button. A sender that isn't a
            // ToolStripButton leaves all of them cleared.
            ClearAllToolBarCheck(false);
            var btn = senderCtrl as ToolStripButton;
            if (btn == null) return;
            btn.Checked = newState;
            btn.Invalidate();
        }

        public void AllToolBarHidden()
        {
            foreach (var strip in _toolBarDict.Values)
            {
                // The menu bar stays visible so the user can still pick another tool.
                if (strip.Name == "tsToolMenuBar") continue;
                strip.Visible = false;
            }
        }

		public void PushOnMapToolBar( EditMode clickButton )
		{
			// Hides every registered toolbar, then reproduces a user click on the button for the
			// given mode, so that button's own click handler sets up the mode. The modes grouped
			// at the end of the switch do nothing and leave all toolbars hidden.
			AllToolBarHidden();

			switch ( clickButton )
			{
					// マップを動かすのに利用
				case EditMode.EditBackLayerMap:
					tsbToolMenu_MapChoice.PerformClick();
					break;
					// Mesh領域選択
				case EditMode.MeshRectangularDragStart:
					EditMeshRectOfEditMeshArea.PerformClick();
					break;

					// 計算範囲設定モード
				case EditMode.UnCalculateAreaCreating:
					EditUnCalcMeshArea.Visible = true;
					var uncalcAreaLocation = EditUnCalcMeshArea.Location;
					// Places the attribute toolbar directly to the right of the uncalculated-area
					// toolbar. At X 10 and width 200, it starts at X 210 on the same row.
					int left = uncalcAreaLocation.X + EditUnCalcMeshArea.Width;
					EditMeshAttr.Location = new Point( left, uncalcAreaLocation.Y );
					EditMeshAttr.Visible = true;
					_toolbarMgr.SetToolBarViewState( ToolBarClass.EditMeshAttr );
					UnCalcMeshRangeOfEditUnCalcMeshArea.PerformClick();
					break;

				case EditMode.OutFlowBorderAuto:
					EditOutflowBorder.Visible = true;
					OutflowBorderAuto.PerformClick();
					break;

				case EditMode.OutFlowBorderCondition:
					EditOutflowBorder.Visible = true;
					OutflowBorderCondition.PerformClick();
					break;

				case EditMode.UnCalculationMeshEdit:
					UnCalcMeshOfEditMeshAttr.PerformClick();
					break;
				case EditMode.WeatherStationOnMap:
					EditObnodorWeatherStation.PerformClick();
					break;
				case EditMode.ObnodorManholeOnMap:
				case EditMode.IxravioManholeOnMap:
					EditManHoleOfEditDrainManHole.PerformClick();
					break;
				case EditMode.IxravioSewageOnMap:
				case EditMode.DuctLineChoiceStart:
					// Under Obnodor2 both modes pick the sewer link button. Otherwise the
					// X-Ixravio sewage toolbar is shown first so its select button is visible.
					if ( _editManager.EngineClass == AnalyzeEngine.Obnodor2 )
						LinkDuctLineOfEditObnodorSewage.PerformClick();
					else
					{
						EditIxravioSewage.Visible = true;
						MapSelectItemOfEditIxravioSewage.PerformClick();
					}
					break;
				case EditMode.DummyMeshOnMap:
					EditAntiLineOfEditObnodorAntiBorderLine.PerformClick();
					break;
				case EditMode.SigleEmbankmentOnMap:
					EditSingleLineOfEditEmBank.PerformClick();
					break;
				case EditMode.BulkEmbankmentOnMap:
					EditBulkLineOfEditEmBank.PerformClick();
					break;
				case EditMode.ObnodorPumpOnMap:
					EditObnodorPumpBaseOfEditObnodorPumpBase.PerformClick();
					break;
				case EditMode.IxravioPumpOfWaterWayOnMap:
					EditPumpBaseOfEditIxraVioWwPumpBase.PerformClick();
					break;
				case EditMode.IxravioPumpOfSewageOnMap:
					EditPumpBaseOfEditIxravioSgPumpBase.PerformClick();
					break;
				case EditMode.ObnodorWaterWayOnMap:
					MapSelectItemOfEditObnodorWaterWay.PerformClick();
					break;
				case EditMode.IxravioWaterWayOnMap:
					EditIxravioWaterWay.Visible = true;
					MapSelectItemOfEditIxravioWaterWay.PerformClick();
					break;
				case EditMode.IxravioEditSeaSideArea:
					SeaTideOfEditIxravioSeaTideMesh.PerformClick();
					break;
				case EditMode.RiversAndLakesMeshEdit:
					RiversAndLakesOfEditMeshAttr.PerformClick();
					break;
				case EditMode.DeleteManHoleOfRegion:
					EditManHoleDeleteOfRange.PerformClick();
					break;
				case EditMode.DeleteWaterWayOfRegion:
					EditIxravioWaterWayDelete.PerformClick();
					break;
				case EditMode.DeleteSewageOfRegion:
					EditIxravioSewageDelete.PerformClick();
					break;
				case EditMode.DeleteEmBankOfRegion:
					EditEmBankDelete.PerformClick();
					break;
				case EditMode.DeleteWaterWayPumpBaseOfRegion:
					EditIxraVioWwPumpBaseDelete.PerformClick();
					break;
				case EditMode.DeleteSewagePumpBaseOfRegion:
					EditIxravioSgPumpBaseDelete.PerformClick();
					break;
				case EditMode.ChangeMeshAltitudeOfRegion:
					EditMeshAltitudeOfRegion.PerformClick();
					break;
				case EditMode.ChangeMeshLandCategoryOfRegion:
					EditMeshLandCategoryOfRegion.PerformClick();
					break;
				case EditMode.ChangeMeshBuildingRateOfRegion:
					EditMeshBuildingRateOfRegion.PerformClick();
					break;
				case EditMode.ChangeMeshAttributeOfRegion:
				case EditMode.ChangeMeshAttributeOfRegionWithOutOutFlowBorder:
					EditMeshAttrOfRegion.PerformClick();
					break;
				case EditMode.MeshRectangularDragMove:
				case EditMode.MeshRectangularDragEnd:

				case EditMode.MeshRectangularDecision:
				case EditMode.BoundingBoxDragStart:
				case EditMode.BoundingBoxDragMove:
				case EditMode.CalculationMeshEdit:
				case EditMode.NullMeshEdit:
				case EditMode.RiversAndLakesMeshEditFixWaterLevel:
				case EditMode.ObnodorBulkWaterWayOnMap:
				case EditMode.IxravioBulkWaterWayOnMap:
				case EditMode.IxravioWaterWayCutLineOnMap:
				case EditMode.IxravioSewageCutLineOnMap:
				case EditMode.IxravioBulkInputWaterWay:
				case EditMode.IxravioBulkInputSewage:
				case EditMode.IxravioBulkSewageOnMap:
				case EditMode.IxravioCreateManHoleCatchAre:
				case EditMode.DuctLineChoiceMove:
				case EditMode.DuctLineChoiceEnd:
				case EditMode.DuctPumpDischargeRainSelect:
				case EditMode.DuctPumpDischargeFilthySelect:
				case EditMode.DuctPumpDischargeFreeSelect:

				case EditMode.SetAnchorPoint:
				case EditMode.ConnectRivers:
				case EditMode.AddNewRiver:
					break;
			}
		}

		/// <summary>
		/// 管渠の描画
		/// </summary>
		/// <param name="startPos"></param>
		/// <param name="endPos"></param>
		/// <param name="beforePos"></param>
		public void DrawDuctLine(Point startPos, Point endPos, Point beforePos)
		{
			// Draws one red segment straight onto the map control's surface. The segment isn't
			// kept in any layer, so the next repaint of the control wipes it.
			using ( Graphics g = MapView.CreateGraphics() )
			{
				using ( var pen = new Pen( Brushes.Red ) )
				{
					g.DrawLine( pen, startPos, endPos );
				}
			}
		}

		/// <summary>
		/// プロジェクト上書き保存をロックするか
		/// </summary>
		/// <param name="lockValue"></param>
		private void SetOverWriteSaveLockStat( bool lockValue )
		{
			// Passing true enables the overwrite-save menu item. A successful save sets it, and a
			// new or reset project clears it because there is no file name yet.
			Menu_File_OverWrite.Enabled = lockValue;
		}

		/// <summary>
		/// プロジェクト初期化メッセージ処理
		/// </summary>
		/// <returns></returns>
		private bool CheckInitProjectObnodorByMsg()
		{
			// No is the default button, so pressing Enter doesn't reset the project.
			DialogResult result = MessageBox.Show( @"プロジェクトを初期化しますか？", @"初期化確認", MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 );
			return ( result == DialogResult.Yes );
		}

/////////////////////////////////////////////////////////////////////////////////////
//////DATA MANAGEMENT
/////////////////////////////////////////////////////////////////////////////////////
		#region DATA MANAGEMENT

		private void ProjectInitialize()
		{
			// Forms are hidden before asking, even if the user then declines. On Yes the data
			// manager is replaced with an empty one and the app is reinitialised for Obnodor2 with
			// inland-and-outer water analysis.
			FormManager.AllFormHide();
			if (!CheckInitProjectObnodorByMsg())
				return;
			_editManager = null;
			_editManager = new DataManager();

			Init( AnalyzeEngine.Obnodor2 );

			InitMapView();
			InitMapViewSize();

			using ( VisibleState visible = new VisibleState( this ) )
			{
				visible.OnProjectInit();
			}

			EditManager.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内外水;

			psdFlowChart.ChangeEditMode( PseudoFlow.EditModeState.内外水 );
            SetOverWriteSaveLockStat(false);
			SetFileTitle( "" );

			tsbToolMenu_MapSelectItem.PerformClick();
			SetFileTitle( "" );
			ViewEngileClassToToolBar();

			Refresh();
		}

		/// <summary>
		/// タイトル設定
		/// </summary>
		/// <param name="fileName"></param>
		private void SetFileTitle( string fileName )
		{
			string nameTitle = "";
			// Blank or whitespace-only names give the bare application title. Otherwise the name
			// without folder or extension is prefixed, so river.cfp3 shows as river - followed by
			// the title.
			if ( fileName.Trim().Length > 0 )
			{
				nameTitle = Path.GetFileNameWithoutExtension( fileName ) + @" - ";
            }
			Text = nameTitle + @"氾濫解析 Version3";
		}
		/// <summary>
		/// プロジェクトを上書き保存する
		/// </summary>
		private void ProjectOverWriteSave()
		{			
			//　既存ファイル名の取得
			string fn = EditManager.ProjectStat.ProjectFileName;
			// Saves to the file name recorded in the project state, which ProjectSave keeps up to
			// date.
			ProjectSave( fn );
		}
		/// <summary>
		/// プロジェクトを新しいファイル名で保存する
		/// </summary>
		private void ProjectReNameSave()
		{
			frmCreateProject frmCrePrj = new frmCreateProject( this );
			// Only on OK are the save folders created, the project written and the name added to
			// the recent-files menu.
			if ( frmCrePrj.ShowDialog( this ) == DialogResult.OK )
			{
				string fn = frmCrePrj.CreatingProjectFileName;

				CreateSaveFolders( fn );
				ProjectSave( fn );

				// 保存したプロジェクトファイルを履歴追加する
				_fileHistoryManager.Add( fn );
				_fileHistoryManager.SetTo( Menu_File_History );
			}
		}




		/// <summary>
		/// プロジェクトを保存するメソッド
		/// </summary>
		/// <param name="fileName"></param>
		private void ProjectSave(string fileName)
		{
		    try
		    {
		        var ext = Path.GetExtension(fileName);
                // Older .npj and .cfpd names are redirected to a .cfp3 file in the same folder, so
                // river.npj is saved as river.cfp3. Other extensions are kept.
                if (ext == ".npj" || ext == ".cfpd")
				{
					ShowPopup("氾濫解析 Ver3ファイル形式で保存します。");
					var dir = Path.GetDirectoryName(fileName);
					var path = Path.GetFileNameWithoutExtension(fileName);
					var newPath = dir + "\\" + path + ".cfp3";
					fileName = newPath;
				}
				// The name, map center and zoom are stored in the project state before
				// serializing, so they are written with it. The name is recorded before the write
				// itself is attempted.
				var state = _editManager.ProjectStat;
		        state.ProjectFileName = fileName;
		        state.SaveCenterLocation = MapView.Map.Center;
		        state.SaveZoomRate = MapView.Map.Zoom;
		        
				Utils.ForceGarbageCollect();
				Thread.Sleep(200);
				// Serializes into a .tmp file beside the target, for example river.cfp3.tmp, and
				// replaces or moves it into place only after the write completes. A failure during
				// serialization therefore leaves any previous project file as it was.
				var tmpFileName = fileName + ".tmp";
				using ( var fs = new FileStream( tmpFileName, FileMode.Create, FileAccess.Write ) )
				{
					var f = new BinaryFormatter();
					f.Serialize( fs, _editManager );
				}
				if ( File.Exists( fileName ) )
					File.Replace( tmpFileName, fileName, null );
				else
					File.Move( tmpFileName, fileName );
				// After a successful save the overwrite menu is enabled and the title shows the
				// saved name.
				SetOverWriteSaveLockStat( true );
				SetFileTitle( fileName );
				ViewEngileClassToToolBar();
				PopupHelper.ShowPopupCenter("プロジェクトファイルに保存しました。", MapView);
			}
			catch ( ArgumentException argumentException )
			{
				// Each listed exception type shows an error message and returns. Exceptions of
				// other types propagate to the caller.
				MessageBox.Show( @"無効な値が設定されました。", @"ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch ( IOException ioException )
			{
				MessageBox.Show( @"ファイルを書き込む事ができません。", @"ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch ( System.Security.SecurityException securityException )
			{
				MessageBox.Show( @"セキュリティにより書き込みできません。", @"ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch ( InvalidOperationException invalidOpericalException )
			{
				MessageBox.Show( @"無効なデータ形式です、処理できません。", @"ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			catch ( System.Runtime.Serialization.SerializationException serializationException )
			{
				MessageBox.Show( @"無効なデータ形式です、処理できません。", @"ファイルエラー", MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
		}
		#endregion
        #endregion
    }
}
