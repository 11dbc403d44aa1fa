/*
 * Holds the state of the main map-editing form: the map view, its menus and toolbars, dialogs, and
 * the maker and manager objects it keeps in fields. Most members are plain fields exposed through
 * get or get/set properties, so other classes read or replace click positions, selected items,
 * rubber-band and polyline providers and the layer manager directly on the form. River-section
 * editing is exposed as events; AddingNewRiverEventTriger and CancelNewRiverEventTriger raise two
 * of them only when a handler is attached, passing the rubber band's points or EventArgs.Empty. A
 * static Instance field gives process-wide access to the form, and GDI's BitBlt is imported for
 * copying pixels between device contexts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ObdeLin.Class;
using ObdeLin.Class.LayerMaker;
using ObdeLin.Data;
using ObdeLin.Layers;

namespace ObdeLin
{
    public partial class frmMain : Form
    {
        #region private field

        /// <summary>
        /// Exposed through the get-only WaterWayMaker property, so only code inside frmMain can
        /// assign it; like every reference field without an initializer it is null until then.
        /// </summary>
        private WaterWayMaker _waterWayMaker;    //!< 水路作成処理
        /// <summary>
        /// Read through the get-only EmbankMaker property; outside code can use the instance but
        /// cannot replace it.
        /// </summary>
        private EmbankmentMaker _embankMaker; //!< 堤防作成処理
        /// <summary>
        /// Read through the get-only CurrentVelocityMaker property, following the same pattern as
        /// the two maker fields above.
        /// </summary>
        private CurrentVelocityMaker _currentVelocityMaker; //流向・流速作成処理

        private DataManager _editManager;         //!< データ管理
        private FormManagerTable _formManager;             //!< フォーム管理
        /// <summary>
        /// Unlike the maker fields, this one is exposed through MapLayerManager with a setter, so
        /// outside code can swap the layer manager and every later read of the property returns the
        /// replacement.
        /// </summary>
        private LayerManager _layerManager;       //!< レイヤ管理


        /// <summary>
        /// These three handler objects are readonly, so they can be assigned only in an initializer
        /// or a constructor and the same instances stay in place for the life of the form.
        /// </summary>
        private readonly Class.Events.MapViewEvents _mapViewEvents;   //!< マップビュー関連のイベントハンドラ
        private readonly Class.Events.MapViewPreviewKeyDownEvents _mapViewKeyPreviewEvents;        //!< マップビューのショートカットキー
        private readonly Class.Events.FormKeyDownEvents _formKeyDownEvents;   //!< メイン画面のショートカットキー

        private Class.ToolBarAssist.ToolBarManager _toolbarMgr;  //!< ツールバー管理

        /// <summary>
        /// Backs the get-only RubberBandProvider property, and its Points are what
        /// AddingNewRiverEventTriger hands to AddingNewRiver subscribers, so it must be set before
        /// that trigger runs.
        /// </summary>
        private SharpMap.Layers.PolygonRubberBandProvider _rubberBand;
        /// <summary>
        /// Static, so one slot is shared by the whole process and reads null until something
        /// assigns it; if two frmMain objects were assigned here, only the later one would remain
        /// reachable through it.
        /// </summary>
        public static frmMain Instance;     //!< フォームのインスタンス
        /// <summary>
        /// Set through IxravioCatchAreaManHoleNumber; it holds the number last assigned.
        /// </summary>
        private int _ixravioCatchAreaManHoleNumber;// 岡部市街地モデルのマンホール№
        private frmSplash SplashForm;

        #endregion

        #region 各種レイヤの表示をコントロールするフラグ

        /// <summary>
        /// Each of these six visibility flags starts false, as bool fields do without an
        /// initializer, so every such layer counts as hidden until a flag is set.
        /// </summary>
        private bool _depthIsVisible;
        private bool _maxDepthIsVisible;
        private bool _currentVelocityIsVisible;
        private bool _currentDirectionIsVisible;
        private bool _maxCurrentVelocityIsVisible;
        private bool _maxCurrentDirectionIsVisible;
        #endregion

        #region Layerの着色をコントロールする変数

        /// <summary>浸水深をレイヤに表示するためのMaker</summary>
        private DepthPondingMaker _depthLayerMkr;

        /// <summary>タイル画像レイヤのMaker</summary>
        private TileLayerMaker _tileLayerMkr;

        /// <summary>GDALラスタレイヤの名前</summary>
        private const string DRAMEFENGdalRasterLayerName = "DramefenGdalRasterLayer";

        #endregion

        #region ツールメニュー用変数

        /// <summary>
        /// ツールバーのポインタ選択
        /// </summary>
        private readonly Class.ToolBarAssist.ToolBarPointerSelecter _tbSelecter;

        #endregion

        #region designerで扱う変数

        private System.ComponentModel.IContainer components;
        private StatusStrip StatusMessage;
        private SplitContainer MainFrame;

        private ToolStripStatusLabel PositionInfo;
        private OpenFileDialog ofdTempFileLoad;
        private SaveFileDialog ofdTempFileSave;
        //PseudoFlow
        private PseudoFlow.PseudoFlowChart psdFlowChart;
        // MapControl
        private SharpMap.Forms.ExMapImage MapView;
        // ツールチップ
        private ToolTip ToolTips;


        #endregion

        #region CommonDialogのそれぞれのFormの初期位置を決定する

        /// <summary>
        /// サブ窓表示位置の既定値を取得する
        /// </summary>
        /// <returns></returns>
        /// <remarks>既定はマップビュー右上角とする。</remarks>
        public Point GetDefaultSubFormLocation()
        {
            // PointToScreen turns the client point (Width, 0), the view's top-right corner, into
            // screen coordinates; for a view 800 pixels wide whose client origin is at screen
            // (100, 50), the result is (900, 50). It is recomputed on every call, so moving or
            // resizing the form changes the returned point.
            return this.MapView.PointToScreen(new Point(MapView.Width, 0));
        }

        #endregion

        #region コントロール

        /// <summary>
        /// Menu, toolbar and dialog controls from here on have no initializer, so each holds null
        /// until it is assigned.
        /// </summary>
        private ToolStripContainer TopToolBarContainer;
        private MenuStrip FileMenuBar;
        private ToolStripMenuItem Menu_File;
        private ToolStripMenuItem Menu_File_NewFile;
        private ToolStripMenuItem Menu_File_Open;
        private ToolStripMenuItem Menu_File_OverWrite;
        private ToolStripMenuItem Menu_File_ReNameWrite;
        private ToolStripSeparator Menu_File_Spliter001;
        private ToolStripMenuItem Menu_File_AppEnd;
        private ToolStripMenuItem Menu_Flow;
        private ToolStripMenuItem Menu_Flow_Basic;
        private ToolStripMenuItem Menu_Flow_Basic_Analyze;
        private ToolStripMenuItem Menu_Flow_Basic_Map;
        private ToolStripMenuItem Menu_Flow_Basic_Mesh;
        private ToolStripMenuItem Menu_Flow_Basic_TimeOrder;
        private ToolStripMenuItem Menu_Flow_River;
        private ToolStripMenuItem Menu_Flow_Flood;
        private ToolStripMenuItem Menu_Flow_Flood_Rain;
        private ToolStripMenuItem Menu_Flow_Flood_DmyMesh;
        private ToolStripMenuItem Menu_Flow_Flood_Soil;
        private ToolStripMenuItem Menu_Flow_Flood_Pump;
        private ToolStripMenuItem Menu_Flow_Flood_WtrWay;
        private ToolStripMenuItem Menu_Flow_Flood_WtrPump;
        private ToolStripMenuItem Menu_Flow_Sewer;
        private ToolStripMenuItem Menu_Flow_Sewer_Manhole;
        private ToolStripMenuItem Menu_Flow_Sewer_DuctLine;
        private ToolStripMenuItem Menu_Flow_Sewer_DrainageWard;
        private ToolStripMenuItem Menu_Flow_Calc;
        private ToolStripMenuItem Menu_Flow_Calc_TimeDefine;
        private ToolStripMenuItem Menu_Flow_Calc_SaveFolder;
        private ToolStripMenuItem Menu_Flow_Calc_AnalyzeStart;
        private ToolStripMenuItem Menu_Option;
        private ToolStripMenuItem Menu_Option_InitFormPos;
        private ToolStripMenuItem Menu_Help;
        private ToolStripMenuItem Menu_Help_VerInfo;
        private ToolStripButton tsbToolMenu_MapZoomToExtents;
        private ToolStripSeparator tsbToolMenu_Spliter001;
        private ToolStripButton tsbToolMenu_MapSelectItem;
        private ToolStripButton tsbToolMenu_MapChoice;
        private ToolStripButton tsbToolMenu_MapMove;
        private ToolStripButton tsbToolMenu_ZoomToBox;
        private ToolStripProgressBar tspbJobProgress;
        private ToolStripMenuItem Menu_Flow_Basic_Analyze_InlandWaters;
        private ToolStripMenuItem Menu_Flow_Basic_Analyze_OutsideWater;
        private ToolStripMenuItem Menu_Flow_Basic_Analyze_InOutsideWater;
        private ToolStripMenuItem Menu_Flow_Basic_Analyze_RiverChannelWaterLv;
        /// <summary>
        /// tsToolMenuBar is the only control field declared public, so other classes can reach this
        /// toolbar directly instead of through a property.
        /// </summary>
        public ToolStrip tsToolMenuBar;
        private ToolStripMenuItem Menu_Help_DebugLog;
        private ToolStrip tsToolItems;
        private ToolStripButton tsbToolItems_MapDrawMesh;
        private ToolStripButton tsbToolItems_MapUnCalcMesh;
        private ToolStripButton tsbToolItems_MapOrigin;
        private ToolStripSeparator tsToolItems_Spliter001;
        private ToolStripButton tsbToolItems_RainObservation;
        private ToolStripButton tsbToolItems_Manhole;
        private ToolStripButton tsbToolItems_DuctLine;
        private ToolStripSeparator tsToolItems_Spliter002;
        private ToolStripMenuItem Menu_Option_DuctSelectOnDrag;
        private ToolStripSeparator tsToolItems_Spliter003;
        private FolderBrowserDialog fbdFwToolsInstPath;
        private PrintPreviewDialog ppdPrintPreview;
        private ToolStripMenuItem Menu_File_PageSetting;
        private ToolStripMenuItem Menu_File_Print;
        private ToolStripSeparator Menu_File_Spliter002;
        private System.Drawing.Printing.PrintDocument pdPrintDocument;
        private PageSetupDialog psdPageSetup;

        private ToolStripSeparator tsbToolMenu_Spliter002;

        private ToolStripLabel ToolBarEngineClassTitle;

        private ToolStripMenuItem Menu_Indication;
        private ToolStripSeparator tsToolItems_Spliter004;
        private ToolStripButton tsbToolMenu_ChoiceMapMeshArea;

        private ToolStripButton tsbToolItems_DummyMesh;
        private ToolStripButton tsbToolItems_Enbankment;
        private ToolStripButton tsbToolItems_Pump;
        private ToolStripButton tsbToolItems_WaterWay;
        private ToolStripButton tsbToolItems_MeshDrainWard;

        private ToolStripMenuItem Menu_File_History;

        private ToolStripSeparator Menu_File_Spliter003;

        private ToolStrip tsDepthPonding;
        private ToolStripButton tsbDepthPond_MoveFirst;
        private ToolStripButton tsbDepthPond_MovePrevious;
        private ToolStripComboBox tscDepthPond_MoveOrder;
        private ToolStripButton tsbDepthPond_MoveNext;
        private ToolStripButton tsbDepthPond_MoveLast;
        private ToolStripSeparator tsDepthPonding_Spliter001;
        private ToolStripButton ViewStateOfObnodorMaxDepthPond;
        private ToolStripMenuItem ViewShowDepthPond;
        private ToolStripMenuItem Menu_Option_DepthPondingDisplaySetting;
        private ToolStripSeparator Menu_Indication_Spliter001;
        private ToolStripMenuItem Menu_Indication_ShowRainFall;

        private SaveFileDialog ofdAviFileSave;

        private ToolStripButton tsbDepthPond_MakeAviFile;

        private ToolStripSeparator tsDepthPonding_Spliter002;
        private ToolStripButton tsbDepthPond_MHWaterLvGraph;
        private ToolStripButton tsbToolItems_MapUnCalcMeshArea;
        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton tsbToolItems_MapDrawMesh2;

        private ToolStripMenuItem Menu_Indication_ShowRainSphere;

        private ToolStripButton tsbDepthPond_DuctWaterLvGraph;

        private ToolStripMenuItem Menu_Indication_ShowUnCalcArea;

        private ToolStripMenuItem Menu_Indication_ShowBackImage;

        /// <summary>
        /// Timer resolves to System.Windows.Forms.Timer here, because neither System.Threading nor
        /// System.Timers is imported; its Tick fires on the UI thread, so handlers can touch
        /// controls without Invoke.
        /// </summary>
        private Timer timer1;
        private ToolStripMenuItem Menu_Help_Splash;

        private ToolStripMenuItem Menu_Help_Manual;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem Menu_Help_Portal;
        private ToolStripMenuItem Menu_Help_Support;
        private ToolStripMenuItem Menu_Help_Tech;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem Menu_Indication_ShowGrid;
        private ToolStripMenuItem Menu_Indication_ShowManHoleNumber;
        private ToolStripMenuItem Menu_File_Import;
        private ToolStripSeparator Menu_File_Spliter004;
        private ToolStripMenuItem Menu_Indication_ShowDuctLine;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem Menu_Indication_ShowDuctlineGroupNo;
        private ToolStripMenuItem ViewDepthPandOnMap;
        private ToolStripMenuItem ViewFloodingVolumeOnMap;
        private ToolStripSeparator tsbToolMenu_Spliter003;
        private ToolStripButton tsbToolMenu_ImageCapture;

        #endregion

        /// <summary>
        /// Imports GDI's BitBlt, which copies an nWidth by nHeight block of pixels from the source
        /// device context at (nXSrc, nYSrc) to the destination at (nXDest, nYDest); dwRop chooses
        /// how source and destination pixels combine, SRCCOPY copying the source unchanged, and the
        /// call returns false when the copy fails.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "BitBlt")]
        private static extern bool BitBlt(
            IntPtr hdcDest, int nXDest, int nYDest,
            int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc,
            int dwRop
        );
        /// <summary>BitBltの表示モード</summary>
        private const int SRCCOPY = 0x00CC0020;

        private Button button1;
        private ContextMenuStrip editRiverPointContextMenuStrip;
        private ToolStripMenuItem releaseEndPointToolStripMenuItem;
        private Button button2;
        private ToolStripMenuItem addLeftBrakenPointToolStripMenuItem;
        private ToolStripMenuItem addRightBrakenPointToolStripMenuItem;
        private ToolStripMenuItem addRegulatingReservoirPointToolStripMenuItem;
        private Button button3;
        private ToolStripMenuItem setEndPointToolStripMenuItem;
        private ToolStripMenuItem connectRiversToolStripMenuItem;
        private ToolStripMenuItem unconnectRiverToolStripMenuItem;

        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private ToolStripButton tsbToolItems_RiverChannel;
        /// <summary>
        /// Starts false; _pushedKeyCode below starts as Keys.None, the zero value of the Keys enum.
        /// </summary>
        private bool _eventStopFlg;
        /// <summary>
        /// Fully qualified but the same Windows Forms timer type as timer1, so its Tick also runs
        /// on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer riverSectionTimer;
        private ToolStripButton tsbDepthPond_RiverWaterLvGraph;
        private ToolStripMenuItem Menu_Indication_ShowLegend;
        private Keys _pushedKeyCode;

        private Button button9;
        private ToolStripMenuItem Menu_File_OpenDemoData;
        private ToolStripMenuItem OpenDemoFileOfObnodorInFlow;
        private ToolStripMenuItem OpenDemoFileOfObnodorOutFlow;

        private ToolStripMenuItem Menu_Option_IniFileHistory;
        private ContextMenuStrip WaterWayDownStreamContextMenu;
        private ToolStripMenuItem WWDrainSurface;
        private ToolStripMenuItem WWDrainSewage;
        private ToolStripMenuItem WWFixedWaterLevel;
        private ToolStripMenuItem WWNoFlow;
        private ToolStripMenuItem Menu_Indication_ShowManHoleCatchArea;
        private ToolStripButton tsbToolItems_PumpIxravioWaterWay;
        private ToolStripButton tsbToolItems_PumpIxravioSewage;
        private ToolStripButton tsbToolItems_MapSeaSideMesh;
        private Button button8;
        private SimpleButton simpleButton1;
        /// <summary>
        /// These fields start as Rectangle.Empty, null, Point (0, 0), 0 and 0 respectively, since
        /// none has an initializer.
        /// </summary>
        private Rectangle drawArea;
        private Bitmap saveImage;
        private Point mp;
        private int frameIndex;
        private int radius;
        private ToolStripMenuItem Menu_File_DataConvert;
        private ToolStripMenuItem MenuFileExportCad;
        private ToolStripSeparator Menu_File_Spliter005;
        private Class.AssistEdit.OutflowBorderBuilder _ofbBlder;

        #region Toolbar用

        private ToolStrip EditObnodorRiver;
        private ToolStripButton RiverChannelOfEditObnodorRiver;
        private ToolStrip EditWeatherStation;
        private ToolStripButton MapSelectItemOfEditObnodorWStation;
        private ToolStripButton EditObnodorWeatherStation;
        private ToolStrip EditEmBank;
        private ToolStripButton MapSelectItemOfEditEmBank;
        private ToolStripButton EditSingleLineOfEditEmBank;
        private ToolStripButton EditBulkLineOfEditEmBank;
        private ToolStrip EditObnodorPumpBase;
        private ToolStripButton MapSelectItemOfEditObnodorPumpBase;
        private ToolStripButton EditObnodorPumpBaseOfEditObnodorPumpBase;
        private ToolStrip EditIxravioWaterWay;
        private ToolStripButton MapSelectItemOfEditIxravioWaterWay;
        private ToolStrip EditDrainManHole;
        private ToolStripButton MapSelectItemOfEditDrainManHole;
        private ToolStripButton EditManHoleOfEditDrainManHole;
        private ToolStripButton EditWaterWayOfEditIxravioWaterWay;
        #endregion

        private ToolStripMenuItem Menu_Indication_ShowMeshGrid;

        private ToolStripMenuItem Menu_Indication_ShowOnMapItems;

        private ToolStripButton EditObnodorInOutAntiBorderOfOfEditObnodorRiver;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton EditBulkLineOfEditIxravioWaterWay;
        private ToolStripButton EditCutLineOfEditIxravioWaterWay;
        private ToolStripButton BulkInputOfEditIxravioWaterWay;
        private ToolStrip EditIxravioSewage;
        private ToolStripButton MapSelectItemOfEditIxravioSewage;

        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton EditSewageOfEditIxravioSewage;
        private ToolStripButton EditBulkLineOfEditIxravioSewage;
        private ToolStripButton EditCutLineOfEditIxravioSewage;
        private ToolStripButton BulkInputOfEditIxravioSewage;
        private ToolStrip EditIxraVioWwPumpBase;
        private ToolStripButton MapSelectItemOfEditIxraVioWwPumpBase;
        private ToolStripButton EditPumpBaseOfEditIxraVioWwPumpBase;
        private ToolStrip EditIxraVioSgPumpBase;
        private ToolStripButton MapSelectItemOfEditIxraVioSgPumpBase;
        private ToolStripButton EditPumpBaseOfEditIxravioSgPumpBase;
        private SplitContainer SubFrame;
        private ToolStripContainer SubToolBarPanel;
        private ToolStrip EditObnodorSewage;
        private ToolStripButton MapSelectItemOfEditObnodorSewage;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripButton LinkDuctLineOfEditObnodorSewage;
        private ToolStrip EditObnodorWaterWay;
        private ToolStripButton MapSelectItemOfEditObnodorWaterWay;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton EditWaterWayOfEditObnodorWaterWay;
        private ToolStrip EditMeshAttr;
        private ToolStripButton CalcMeshRectOfEditMeshAttr;
        private ToolStripButton UnCalcMeshOfEditMeshAttr;
        private ToolStripButton NullMeshOfEditMeshAttr;
        private ToolStripButton RiversAndLakesOfEditMeshAttr;
        private ToolStrip EditObnodorAntiBorderLine;
        private ToolStripButton EditAntiLineOfEditObnodorAntiBorderLine;
        private ToolStrip EditMeshArea;
        private ToolStripButton EditMeshRectOfEditMeshArea;
        private ToolStripButton SelectMeshBLOfEditMeshArea;
        private ToolStrip EditUnCalcMeshArea;
        private ToolStripButton UnCalcMeshRangeOfEditUnCalcMeshArea;
        private ToolStrip EditIxravioSeaTideMesh;
        private ToolStripButton SeaTideOfEditIxravioSeaTideMesh;

        private ToolStripButton EditConnetWaterWayOfEditObnodorWaterWay;
        private ToolStripPanel BottomToolStripPanel;
        private ToolStripPanel TopToolStripPanel;
        private ToolStripPanel RightToolStripPanel;
        private ToolStripPanel LeftToolStripPanel;
        private ToolStripContentPanel ContentPanel;
        private ToolStripButton PointerOftsDepthPonding;
        private Button button10;
        private ToolStripMenuItem ViewCurrentVelocityOnMap;
        private ToolStripMenuItem ViewCurrentDirectionOnMap;

        #region [add] Layerの表示状態設定ツールバー
        private ToolStrip LayerViewState;
        private ToolStripButton ViewStateOfDepth;
        private ToolStripButton ViewStateOfCurrentVelocity;
        private ToolStripButton ViewStateOfCurrentDirection;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton ViewStateOfMaxDepth;
        private ToolStripButton ViewStateOfMaxCurrentVelocity;
        private ToolStripButton ViewStateOfMaxCurrentDirection;
        #endregion

        private ToolStripButton ExportCadFile;
        private ToolStripMenuItem OpenDemoFileOfIxravioInFlow;
        private ToolStripMenuItem OpenDemoFileOfIxravioOutFlow; 

        private ToolStripMenuItem CheckNewUpdateExists;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripButton ExportCsv;
        private ToolStrip EditOutflowBorder;
        private ToolStripButton OutflowBorderAuto;
        private ToolStripButton OutflowBorderCondition;
        private Button button11;
        private ToolStripButton EditManHoleDeleteOfRange;

        #region Mesh attribute edit toolbar
        private ToolStrip EditMeshOfRegion;
        private ToolStripButton EditMeshAltitudeOfRegion;
        private ToolStripButton EditMeshLandCategoryOfRegion;
        private ToolStripButton EditMeshBuildingRateOfRegion;
        private ToolStripButton EditMeshAttrOfRegion;
        #endregion

        private ToolStripButton EditIxravioWaterWayDelete;

        private ToolStripButton EditIxravioSewageDelete;

        private ToolStripButton EditEmBankDelete;

        private ToolStripButton EditIxraVioWwPumpBaseDelete;

        private ToolStripButton EditIxravioSgPumpBaseDelete;

        private ToolStripButton EditMeshAttrOfRiversAndLakes;
        private ToolStripMenuItem Menu_Indication_ShowRuler;

        #region Const and Static

        /// <summary>
        /// Being const, the value 2 is copied into each use at compile time, so changing it
        /// requires rebuilding every place that reads it.
        /// </summary>
        private const double DrawDuctLinwWidth = 2;// ﾏﾝﾎｰﾙ間ラインの描画時の太さ

        /// <summary>ドラッグ時にダクトを選択するか否か
        /// false:非選択,true:選択</summary>
        private const bool _ductLineSelectOnDragFlg = false;
        #endregion

        #region メインフレーム

        #region [public,ReadOnly,Property] マップビュー関連

        /// <summary>
        /// マップビューのイベントハンドラ
        /// </summary>
        public Class.Events.MapViewEvents MapViewEventsMgr
        {
            // Returns the readonly field, so every caller gets the same handler object for the
            // form's whole lifetime.
            get { return _mapViewEvents; }
        }

        #endregion

        #region クリック地点

        /// <summary>
        /// クリック地点
        /// </summary>
        private Class.PosTable _clickPosInfo;

        /// <summary>
        /// クリック地点の取得
        /// </summary>
        public Class.PosTable ClickPosInfo
        {
            // Plain pass-through with no check: assigning null is accepted and later reads return
            // null.
            get { return _clickPosInfo; }
            set { _clickPosInfo = value; }
        }

        /// <summary>
        /// 中ボタンのクリック地点
        /// </summary>
        private Class.PosTable _middleClickPosInfo;

        /// <summary>
        /// 中ボタンのクリック地点の取得
        /// </summary>
        public Class.PosTable MiddleClickPosInfo
        {
            // Held in its own field, so setting the middle-button position leaves ClickPosInfo
            // untouched and vice versa.
            get { return _middleClickPosInfo; }
            set { _middleClickPosInfo = value; }
        }

        #endregion

        #region マップビュー用ツールバークラス関連

        #region 選択アイテム情報

        /// <summary>
        /// 選択アイテム情報
        /// </summary>
        private List<Class.SelectedItemInMap> _selectedItemsArray;

        /// <summary>
        /// The setter stores the list reference itself rather than a copy, so the caller and the
        /// form then share one list and items added through either reference are seen through both.
        /// </summary>
        public List<Class.SelectedItemInMap> SelectedItemsArray
        {
            set { _selectedItemsArray = value; }
            get { return _selectedItemsArray; }
        }
        #endregion

        #region マンホール

        /// <summary>[Point]ダクト作成用マンホール配列</summary>
        private Data.ManHoleRecord[] _ductManhole;

        #endregion

        #endregion

        #region ツールバーボタン

        private List<ToolStripButton> _tsbArrays;            //!< ツールバー用ボタン配列
        private List<ToolStripButton> _tsbOnMapArrays;       //!< ツールバー用ボタン配列

        #region 再描画処理に関する座標情報

        /// <summary>
        /// マウスにかかわる矩形座標を返す
        /// </summary>
        public Rectangle DrawedReversibleRect
        {
            // Rectangle is a struct, so this getter returns a copy; changing members of the
            // returned value does not change the stored rectangle, and a whole new Rectangle must
            // be assigned instead.
            get { return _drawedReversibleRect; }
            set { _drawedReversibleRect = value; }
        }

        /// <summary>
        /// 水路作成の開始点を返す
        /// </summary>
        public Point WaterWayStart
        {
            // Point is a struct too, so WaterWayStart.X = 5 does not compile on a property; assign
            // a complete new Point to move the start.
            get { return _waterWayStart; }
            set { _waterWayStart = value; }
        }

        /// <summary>
        /// 水路作成の終了点を返す
        /// </summary>
        public Point WaterWayEnd
        {
            // Start and end are stored independently; nothing here checks that both have been set
            // or that they differ.
            get { return _waterWayEnd; }
            set { _waterWayEnd = value; }
        }

        #endregion
        #endregion

        #region プロパティ

        /// <summary>
        /// RubberBandProvider矩形選択ツールのプロバイダー
        /// </summary>
        public SharpMap.Layers.PolygonRubberBandProvider RubberBandProvider
        {
            // Get-only: callers may use the rubber-band provider but cannot replace it through
            // this property.
            get { return _rubberBand; }
        }

        public SharpMap.Layers.PolylineBandProvider PolyLineProvider
        {
            // Returns the same _polyLine field that PolyLine reads and writes, so a provider
            // stored through PolyLine is exactly what PolyLineProvider returns next.
            get { return _polyLine; }
        }

        public SharpMap.Layers.PolylineBandProvider PolyLine
        {
            get { return _polyLine; }
            // The only way to replace the polyline provider from outside; both properties reflect
            // the change at once because they share one field.
            set { _polyLine = value; }
        }

        public int MeshNumberAtPointer
        {
            // Stores whatever mesh number a caller assigns, with no range or sign check.
            get { return _meshNumberAtPointer; }
            set { _meshNumberAtPointer = value; }
        }

        /// <summary>
        /// 岡部市街地モデルのマンホール№
        /// </summary>
        public int IxravioCatchAreaManHoleNumber
        {
           // Like the other pass-through properties, it accepts any int, including zero or
           // negative values.
           get { return _ixravioCatchAreaManHoleNumber; }
           set { _ixravioCatchAreaManHoleNumber = value; }
        }

        #endregion

        #region - ファイル履歴関連 -

        /// <summary>
        /// ファイル履歴管理クラス
        /// </summary>
        private RenvoZa.Forms.FileHistoryManager _fileHistoryManager;

        #endregion

        #endregion

        #region エディットマップビュー

        // フィーチャーデータ
        private SharpMap.Data.FeatureDataRow _connectingRiverSectionFeatureDataRow;
        private SharpMap.Data.FeatureDataRow _selectedFeatureDataRow;

        /// <summary>現在河川区界線をつなげようとしている点</summary>
        public SharpMap.Data.FeatureDataRow ConnectingRiverSectionFeatureDataRow
        {
            get
            {
                // Plain wrapper over the field: no event is raised and no check is made when the
                // row changes, so assigning null simply clears the connecting point.
                return this._connectingRiverSectionFeatureDataRow;
            }
            set
            {
                this._connectingRiverSectionFeatureDataRow = value;
            }
        }



        /// <summary>河川構造物追加で設定用操作の中止フラグ</summary>
        public bool CancelCommand
        {
            // Auto-implemented, so it starts false and any code holding the form can set or clear
            // it.
            get;
            set;
        }

        // 河川区界線
        private RiverChannelDataTable _rcTable;                 //!< 河道境界線属性
        private RiverChannelGridDataTable _rcGridTable;         //!< 河道縦属性
        private BrokenPointDataTable _brokenPointTable;         //!< 破堤点属性
        private RegulatingReservoirDataTable _reservoirTable;   //!< 調整池属性
        private RiverArrowDataTable _riverArrowTable;           //!< 河道区間矢印属性

        #region 河川区界線　イベントハンドラ

        /// <summary>
        /// 通常の河川区界線をクリックされたときのイベント
        /// </summary>
        public event SelectedFeatureRowEventHandler SelectedRiverChannelObject;

        /// <summary>破堤点地物を選択したときのイベント</summary>
        public event SelectedFeatureRowEventHandler SelectedBrokenPointObject;

        /// <summary>調整池地物を選択したときのイベント</summary>
        public event SelectedFeatureRowEventHandler SelectedRegulatingReservoirObject;

        /// <summary>
        /// 河川区界線作成用イベント
        /// </summary>
        public event AddNewRiverEventHandler AddingNewRiver;
        
        /// <summary>
        /// 河川区界線作成用イベントが未登録か
        /// </summary>
        public bool AddingNewRiverIsNull
        {
            // Outside frmMain an event may appear only on the left of += or -=, so this property
            // is how other classes learn whether AddingNewRiver has any subscriber.
            get { return this.AddingNewRiver == null; }
        }

        /// <summary>
        /// 河川区界線作成の中止イベント
        /// </summary>
        public event CancelAddNewRiverEventHandler CancelNewRiver;

        /// <summary>
        /// 河川区界線作成の中止イベントが未登録か
        /// </summary>
        public bool CancelNewRiverIsNull
        {
            // Serves the same purpose for CancelNewRiver, which outside code likewise cannot
            // compare to null directly.
            get { return this.CancelNewRiver == null; }
        }

        /// <summary>破堤点地物を追加したときのイベント</summary>
        public event AddBrokenPointEventHandler AddingBrokenPoint;

        /// <summary>調整池を追加したときのイベント</summary>
        public event AddReguratingReservoirEventHandler AddingReguratingReservoir;

        /// <summary>
        /// 河川区界線作成用イベントトリガー
        /// </summary>
        public void AddingNewRiverEventTriger()
        {
            // Checking for a subscriber first keeps a null delegate from being invoked; with no
            // handler attached the call does nothing.
            if (!this.AddingNewRiverIsNull)
            {
                // Invokes every attached handler in the order they were added, each receiving the
                // rubber band's Points; if one handler throws, the ones after it are not called.
                this.AddingNewRiver(_rubberBand.Points);
            }
        }

        /// <summary>
        /// 河川区界線作成中にほかの作業に切り替えたときのイベントトリガ
        /// </summary>
        public void CancelNewRiverEventTriger()
        {
            // Same guard as AddingNewRiverEventTriger, so cancelling with nobody listening does
            // nothing.
            if (!this.CancelNewRiverIsNull)
            {
                // Passes the shared EventArgs.Empty instance, since no data goes with the cancel.
                this.CancelNewRiver(EventArgs.Empty);
            }
        }

        #endregion

        #endregion

        #region 地物編集状態ﾌﾗｸﾞ

        /// <summary>
        /// 現在の編集ステート
        /// </summary>
        private EditMode _editState = EditMode.Pointer;

        #endregion

        #region ツールメニュー用変数

        /// <summary>
        /// ツールバーのそれぞれのメニュー識別用の辞書
        /// </summary>
        private Dictionary<string, ToolStripButton> _toolMenuItemDict;

        /// <summary>
        /// ツールバーのそれぞれのメニュー識別用の辞書（フォームの各Toolbar）
        /// </summary>
        private Dictionary<string, ToolStrip> _toolBarDict;

        #endregion

        #region フォーム固有のイベント

        /// <summary>
        /// 雨量観測所を選択したときのイベント
        /// </summary>
        public event SelectedWeatherStationEventHandler SelectedWeatherStation;

        /// <summary>
        /// ポンプを選択したときのイベント
        /// </summary>
        public event SelectedPumpEventHandler SelectedPump;

        /// <summary>
        /// マンホールを選択したときのイベント
        /// </summary>
        public event SelectedMonholeEventHandler SelectedManhole;

        /// <summary>
        /// ダクトラインを選択したときのイベント
        /// </summary>
        public event SelectedDuctlineEventHandler SelectedDuctline;


        #endregion

        #region -- 移動ボタン用関連 --

        /// <summary>次ボタンが押されているか</summary>
        private bool hasMouseDownedMoveNextButton = false;
        /// <summary>前ボタンが押されているか</summary>
        private bool hasMouseDownedMovePrevButton = false;

        /// <summary>ボタン押下1回目の待ち時間(ms)</summary>
        const int MoveButtonIntervalAtFirst = 1000;

        /// <summary>ボタン押下2回目以降の待ち時間(ms)</summary>
        const int MoveButtonInterval = 500;

        #endregion

        #region マウスイベント

        /// <summary>格子上でマウスを押したときのイベント</summary>
        public event MouseDownOnMeshEventHandler MouseDownOnMesh;

        /// <summary>河川区界線上でマウスを押したときのイベント</summary>
        public event MouseDownOnRiverSectionHandler MouseDownOnRiverSection;

        #endregion

        #region 機能設定インスタンス

        /// <summary>水路作成処理</summary>
        public Class.LayerMaker.WaterWayMaker WaterWayMaker
        {
            // Get-only accessor: the maker can be used from outside but not replaced.
            get { return this._waterWayMaker; }
        }

        /// <summary>堤防作成処理</summary>
        public Class.LayerMaker.EmbankmentMaker EmbankMaker
        {
            get { return this._embankMaker; }
        }

        /// <summary>
        /// レイヤー管理クラス
        /// </summary>
        public Class.LayerManager MapLayerManager
        {
            // The setter allows the layer manager to be swapped from outside, while the maker
            // properties around it expose only getters.
            set { this._layerManager = value; }
            get { return this._layerManager; }
        }

        public Class.LayerMaker.CurrentVelocityMaker CurrentVelocityMaker
        {
            // Get-only, matching WaterWayMaker and EmbankMaker; the field can be assigned only by
            // code inside frmMain.
            get { return this._currentVelocityMaker; }
        }
        #endregion
    }
}
