using System;
using System.Collections.Generic;

namespace ObdeLin
{
    partial class frmMain
    {
        /// <summary>
        /// Windows フォーム デザイナーで使用します。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.StatusMessage = new System.Windows.Forms.StatusStrip();
            this.tspbJobProgress = new System.Windows.Forms.ToolStripProgressBar();
            this.PositionInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.ofdTempFileLoad = new System.Windows.Forms.OpenFileDialog();
            this.ofdTempFileSave = new System.Windows.Forms.SaveFileDialog();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.TopToolBarContainer = new System.Windows.Forms.ToolStripContainer();
            this.MainFrame = new System.Windows.Forms.SplitContainer();
            this.psdFlowChart = new PseudoFlow.PseudoFlowChart();
            this.SubFrame = new System.Windows.Forms.SplitContainer();
            this.SubToolBarPanel = new System.Windows.Forms.ToolStripContainer();
            this.EditOutflowBorder = new System.Windows.Forms.ToolStrip();
            this.OutflowBorderAuto = new System.Windows.Forms.ToolStripButton();
            this.OutflowBorderCondition = new System.Windows.Forms.ToolStripButton();
            this.EditMeshAttrOfRiversAndLakes = new System.Windows.Forms.ToolStripButton();
            this.EditMeshOfRegion = new System.Windows.Forms.ToolStrip();
            this.EditMeshAltitudeOfRegion = new System.Windows.Forms.ToolStripButton();
            this.EditMeshLandCategoryOfRegion = new System.Windows.Forms.ToolStripButton();
            this.EditMeshBuildingRateOfRegion = new System.Windows.Forms.ToolStripButton();
            this.EditMeshAttr = new System.Windows.Forms.ToolStrip();
            this.CalcMeshRectOfEditMeshAttr = new System.Windows.Forms.ToolStripButton();
            this.UnCalcMeshOfEditMeshAttr = new System.Windows.Forms.ToolStripButton();
            this.NullMeshOfEditMeshAttr = new System.Windows.Forms.ToolStripButton();
            this.RiversAndLakesOfEditMeshAttr = new System.Windows.Forms.ToolStripButton();
            this.EditMeshAttrOfRegion = new System.Windows.Forms.ToolStripButton();
            this.EditMeshArea = new System.Windows.Forms.ToolStrip();
            this.EditMeshRectOfEditMeshArea = new System.Windows.Forms.ToolStripButton();
            this.SelectMeshBLOfEditMeshArea = new System.Windows.Forms.ToolStripButton();
            this.EditUnCalcMeshArea = new System.Windows.Forms.ToolStrip();
            this.UnCalcMeshRangeOfEditUnCalcMeshArea = new System.Windows.Forms.ToolStripButton();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.button9 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.MapView = new SharpMap.Forms.ExMapImage(this.components);
            this.FileMenuBar = new System.Windows.Forms.MenuStrip();
            this.Menu_File = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_NewFile = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Open = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_OverWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_ReNameWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_OpenDemoData = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenDemoFileOfObnodorInFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenDemoFileOfObnodorOutFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenDemoFileOfIxravioInFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenDemoFileOfIxravioOutFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Spliter001 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_File_PageSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Spliter002 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_File_DataConvert = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFileExportCad = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Spliter003 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_File_History = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Spliter004 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_File_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_File_Spliter005 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_File_AppEnd = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewShowDepthPond = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewDepthPandOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewFloodingVolumeOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewCurrentVelocityOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewCurrentDirectionOnMap = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowRainFall = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_Spliter001 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Indication_ShowMeshGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowOnMapItems = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowBackImage = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowDuctLine = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowManHoleNumber = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowDuctlineGroupNo = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowRainSphere = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowManHoleCatchArea = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Indication_ShowGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowUnCalcArea = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowLegend = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Indication_ShowRuler = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Option = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Option_InitFormPos = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Option_DuctSelectOnDrag = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Option_DepthPondingDisplaySetting = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Option_IniFileHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Analyze = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Analyze_InlandWaters = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Analyze_OutsideWater = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Analyze_InOutsideWater = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Map = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_Mesh = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Basic_TimeOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_River = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_Rain = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_DmyMesh = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_Soil = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_Pump = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_WtrWay = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Flood_WtrPump = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Sewer = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Sewer_Manhole = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Sewer_DuctLine = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Sewer_DrainageWard = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Calc = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Calc_TimeDefine = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Calc_SaveFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Flow_Calc_AnalyzeStart = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_DebugLog = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_Splash = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_Manual = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Help_Portal = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_Support = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Help_Tech = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.CheckNewUpdateExists = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Help_VerInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.EditObnodorPumpBase = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditObnodorPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorPumpBaseOfEditObnodorPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorAntiBorderLine = new System.Windows.Forms.ToolStrip();
            this.EditAntiLineOfEditObnodorAntiBorderLine = new System.Windows.Forms.ToolStripButton();
            this.EditEmBank = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditEmBank = new System.Windows.Forms.ToolStripButton();
            this.EditSingleLineOfEditEmBank = new System.Windows.Forms.ToolStripButton();
            this.EditBulkLineOfEditEmBank = new System.Windows.Forms.ToolStripButton();
            this.EditEmBankDelete = new System.Windows.Forms.ToolStripButton();
            this.EditIxraVioSgPumpBase = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditIxraVioSgPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditPumpBaseOfEditIxravioSgPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioSgPumpBaseDelete = new System.Windows.Forms.ToolStripButton();
            this.EditDrainManHole = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditDrainManHole = new System.Windows.Forms.ToolStripButton();
            this.EditManHoleOfEditDrainManHole = new System.Windows.Forms.ToolStripButton();
            this.EditManHoleDeleteOfRange = new System.Windows.Forms.ToolStripButton();
            this.EditWeatherStation = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditObnodorWStation = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorWeatherStation = new System.Windows.Forms.ToolStripButton();
            this.EditIxraVioWwPumpBase = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditIxraVioWwPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditPumpBaseOfEditIxraVioWwPumpBase = new System.Windows.Forms.ToolStripButton();
            this.EditIxraVioWwPumpBaseDelete = new System.Windows.Forms.ToolStripButton();
            this.tsToolMenuBar = new System.Windows.Forms.ToolStrip();
            this.ToolBarEngineClassTitle = new System.Windows.Forms.ToolStripLabel();
            this.tsbToolMenu_Spliter002 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolMenu_MapSelectItem = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_MapMove = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_Spliter001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolMenu_ZoomToBox = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_MapZoomToExtents = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_ChoiceMapMeshArea = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_MapChoice = new System.Windows.Forms.ToolStripButton();
            this.tsbToolMenu_Spliter003 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolMenu_ImageCapture = new System.Windows.Forms.ToolStripButton();
            this.ExportCadFile = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorSewage = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditObnodorSewage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.LinkDuctLineOfEditObnodorSewage = new System.Windows.Forms.ToolStripButton();
            this.tsDepthPonding = new System.Windows.Forms.ToolStrip();
            this.tsbDepthPond_MoveFirst = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_MovePrevious = new System.Windows.Forms.ToolStripButton();
            this.tscDepthPond_MoveOrder = new System.Windows.Forms.ToolStripComboBox();
            this.tsbDepthPond_MoveNext = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_MoveLast = new System.Windows.Forms.ToolStripButton();
            this.tsDepthPonding_Spliter001 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewStateOfObnodorMaxDepthPond = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_MakeAviFile = new System.Windows.Forms.ToolStripButton();
            this.tsDepthPonding_Spliter002 = new System.Windows.Forms.ToolStripSeparator();
            this.PointerOftsDepthPonding = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_MHWaterLvGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_DuctWaterLvGraph = new System.Windows.Forms.ToolStripButton();
            this.tsbDepthPond_RiverWaterLvGraph = new System.Windows.Forms.ToolStripButton();
            this.LayerViewState = new System.Windows.Forms.ToolStrip();
            this.ViewStateOfDepth = new System.Windows.Forms.ToolStripButton();
            this.ViewStateOfCurrentVelocity = new System.Windows.Forms.ToolStripButton();
            this.ViewStateOfCurrentDirection = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewStateOfMaxDepth = new System.Windows.Forms.ToolStripButton();
            this.ViewStateOfMaxCurrentVelocity = new System.Windows.Forms.ToolStripButton();
            this.ViewStateOfMaxCurrentDirection = new System.Windows.Forms.ToolStripButton();
            this.ExportCsv = new System.Windows.Forms.ToolStripButton();
            this.tsToolItems = new System.Windows.Forms.ToolStrip();
            this.tsbToolItems_MapDrawMesh = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_MapDrawMesh2 = new System.Windows.Forms.ToolStripButton();
            this.tsToolItems_Spliter001 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolItems_MapUnCalcMeshArea = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_MapUnCalcMesh = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_MapSeaSideMesh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolItems_MapOrigin = new System.Windows.Forms.ToolStripButton();
            this.tsToolItems_Spliter002 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolItems_RainObservation = new System.Windows.Forms.ToolStripButton();
            this.tsToolItems_Spliter003 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolItems_Manhole = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_MeshDrainWard = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_DuctLine = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_WaterWay = new System.Windows.Forms.ToolStripButton();
            this.tsToolItems_Spliter004 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbToolItems_DummyMesh = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_Enbankment = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_Pump = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_PumpIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_PumpIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.tsbToolItems_RiverChannel = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorRiver = new System.Windows.Forms.ToolStrip();
            this.RiverChannelOfEditObnodorRiver = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioWaterWay = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.EditWaterWayOfEditIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.EditBulkLineOfEditIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.EditCutLineOfEditIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.BulkInputOfEditIxravioWaterWay = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioWaterWayDelete = new System.Windows.Forms.ToolStripButton();
            this.EditObnodorWaterWay = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditObnodorWaterWay = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.EditWaterWayOfEditObnodorWaterWay = new System.Windows.Forms.ToolStripButton();
            this.EditConnetWaterWayOfEditObnodorWaterWay = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioSeaTideMesh = new System.Windows.Forms.ToolStrip();
            this.SeaTideOfEditIxravioSeaTideMesh = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioSewage = new System.Windows.Forms.ToolStrip();
            this.MapSelectItemOfEditIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.EditSewageOfEditIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.EditBulkLineOfEditIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.EditCutLineOfEditIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.BulkInputOfEditIxravioSewage = new System.Windows.Forms.ToolStripButton();
            this.EditIxravioSewageDelete = new System.Windows.Forms.ToolStripButton();
            this.fbdFwToolsInstPath = new System.Windows.Forms.FolderBrowserDialog();
            this.ppdPrintPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.pdPrintDocument = new System.Drawing.Printing.PrintDocument();
            this.psdPageSetup = new System.Windows.Forms.PageSetupDialog();
            this.ofdAviFileSave = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.editRiverPointContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.setEndPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.releaseEndPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addLeftBrakenPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRightBrakenPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addRegulatingReservoirPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectRiversToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unconnectRiverToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.riverSectionTimer = new System.Windows.Forms.Timer(this.components);
            this.WaterWayDownStreamContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.WWDrainSurface = new System.Windows.Forms.ToolStripMenuItem();
            this.WWDrainSewage = new System.Windows.Forms.ToolStripMenuItem();
            this.WWFixedWaterLevel = new System.Windows.Forms.ToolStripMenuItem();
            this.WWNoFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.BottomToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.TopToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.RightToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.LeftToolStripPanel = new System.Windows.Forms.ToolStripPanel();
            this.ContentPanel = new System.Windows.Forms.ToolStripContentPanel();
            this.StatusMessage.SuspendLayout();
            this.TopToolBarContainer.ContentPanel.SuspendLayout();
            this.TopToolBarContainer.TopToolStripPanel.SuspendLayout();
            this.TopToolBarContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainFrame)).BeginInit();
            this.MainFrame.Panel1.SuspendLayout();
            this.MainFrame.Panel2.SuspendLayout();
            this.MainFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SubFrame)).BeginInit();
            this.SubFrame.Panel1.SuspendLayout();
            this.SubFrame.Panel2.SuspendLayout();
            this.SubFrame.SuspendLayout();
            this.SubToolBarPanel.ContentPanel.SuspendLayout();
            this.SubToolBarPanel.TopToolStripPanel.SuspendLayout();
            this.SubToolBarPanel.SuspendLayout();
            this.EditOutflowBorder.SuspendLayout();
            this.EditMeshOfRegion.SuspendLayout();
            this.EditMeshAttr.SuspendLayout();
            this.EditMeshArea.SuspendLayout();
            this.EditUnCalcMeshArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapView)).BeginInit();
            this.FileMenuBar.SuspendLayout();
            this.EditObnodorPumpBase.SuspendLayout();
            this.EditObnodorAntiBorderLine.SuspendLayout();
            this.EditEmBank.SuspendLayout();
            this.EditIxraVioSgPumpBase.SuspendLayout();
            this.EditDrainManHole.SuspendLayout();
            this.EditWeatherStation.SuspendLayout();
            this.EditIxraVioWwPumpBase.SuspendLayout();
            this.tsToolMenuBar.SuspendLayout();
            this.EditObnodorSewage.SuspendLayout();
            this.tsDepthPonding.SuspendLayout();
            this.LayerViewState.SuspendLayout();
            this.tsToolItems.SuspendLayout();
            this.EditObnodorRiver.SuspendLayout();
            this.EditIxravioWaterWay.SuspendLayout();
            this.EditObnodorWaterWay.SuspendLayout();
            this.EditIxravioSeaTideMesh.SuspendLayout();
            this.EditIxravioSewage.SuspendLayout();
            this.editRiverPointContextMenuStrip.SuspendLayout();
            this.WaterWayDownStreamContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // StatusMessage
            // 
            this.StatusMessage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspbJobProgress,
            this.PositionInfo});
            this.StatusMessage.Location = new System.Drawing.Point(0, 668);
            this.StatusMessage.Name = "StatusMessage";
            this.StatusMessage.Size = new System.Drawing.Size(1004, 22);
            this.StatusMessage.TabIndex = 0;
            // 
            // tspbJobProgress
            // 
            this.tspbJobProgress.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tspbJobProgress.Name = "tspbJobProgress";
            this.tspbJobProgress.Size = new System.Drawing.Size(100, 16);
            this.tspbJobProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // PositionInfo
            // 
            this.PositionInfo.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PositionInfo.Name = "PositionInfo";
            this.PositionInfo.Size = new System.Drawing.Size(28, 17);
            this.PositionInfo.Text = "0,0";
            // 
            // ofdTempFileLoad
            // 
            this.ofdTempFileLoad.DefaultExt = "cfpd";
            this.ofdTempFileLoad.Filter = "AllFile(*.*)|*.*|氾濫解析 Project(*.cfpd,*.npj)|*.cfpd;*.npj|氾濫解析 Project(*.cfpd" +
    ")|*.cfpd|都市氾濫 Project(*.npj)|*.npj";
            this.ofdTempFileLoad.FilterIndex = 2;
            this.ofdTempFileLoad.Title = "ファイルを開く";
            // 
            // ofdTempFileSave
            // 
            this.ofdTempFileSave.DefaultExt = "cfpd";
            this.ofdTempFileSave.FileName = "*.cfpd";
            this.ofdTempFileSave.Filter = "AllFile(*.*)|*.*|氾濫解析 Project(*.cfpd)|*.cfpd";
            this.ofdTempFileSave.Title = "名前をつけて保存";
            // 
            // TopToolBarContainer
            // 
            this.TopToolBarContainer.BottomToolStripPanelVisible = false;
            // 
            // TopToolBarContainer.ContentPanel
            // 
            this.TopToolBarContainer.ContentPanel.Controls.Add(this.MainFrame);
            this.TopToolBarContainer.ContentPanel.Size = new System.Drawing.Size(1004, 609);
            this.TopToolBarContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TopToolBarContainer.LeftToolStripPanelVisible = false;
            this.TopToolBarContainer.Location = new System.Drawing.Point(0, 0);
            this.TopToolBarContainer.Name = "TopToolBarContainer";
            this.TopToolBarContainer.RightToolStripPanelVisible = false;
            this.TopToolBarContainer.Size = new System.Drawing.Size(1004, 668);
            this.TopToolBarContainer.TabIndex = 6;
            this.TopToolBarContainer.Text = "toolStripContainer1";
            // 
            // TopToolBarContainer.TopToolStripPanel
            // 
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.FileMenuBar);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditObnodorSewage);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditIxraVioWwPumpBase);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditWeatherStation);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditDrainManHole);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.tsToolMenuBar);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditEmBank);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditObnodorAntiBorderLine);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditObnodorPumpBase);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditIxraVioSgPumpBase);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.tsDepthPonding);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.LayerViewState);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.tsToolItems);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditObnodorRiver);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditIxravioWaterWay);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditObnodorWaterWay);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditIxravioSeaTideMesh);
            this.TopToolBarContainer.TopToolStripPanel.Controls.Add(this.EditIxravioSewage);
            this.TopToolBarContainer.TopToolStripPanel.Enter += new System.EventHandler(this.ToolbarEnter);
            // 
            // MainFrame
            // 
            this.MainFrame.BackColor = System.Drawing.Color.White;
            this.MainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainFrame.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainFrame.IsSplitterFixed = true;
            this.MainFrame.Location = new System.Drawing.Point(0, 0);
            this.MainFrame.Name = "MainFrame";
            // 
            // MainFrame.Panel1
            // 
            this.MainFrame.Panel1.Controls.Add(this.psdFlowChart);
            // 
            // MainFrame.Panel2
            // 
            this.MainFrame.Panel2.Controls.Add(this.SubFrame);
            this.MainFrame.Size = new System.Drawing.Size(1004, 609);
            this.MainFrame.SplitterDistance = 142;
            this.MainFrame.TabIndex = 2;
            this.MainFrame.TabStop = false;
            // 
            // psdFlowChart
            // 
            this.psdFlowChart.AutoScroll = true;
            this.psdFlowChart.BackColor = System.Drawing.Color.Transparent;
            this.psdFlowChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.psdFlowChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.psdFlowChart.EditMode = PseudoFlow.EditModeState.内水;
            this.psdFlowChart.EngineClass = ObdeLin.Class.AnalyzeEngine.XIxravio;
            this.psdFlowChart.IsUseIxravioBankPhase = false;
            this.psdFlowChart.IsUseIxravioSeaTidePhase = false;
            this.psdFlowChart.IsUseIxravioSewagePhase = false;
            this.psdFlowChart.Location = new System.Drawing.Point(0, 0);
            this.psdFlowChart.Name = "psdFlowChart";
            this.psdFlowChart.Size = new System.Drawing.Size(142, 609);
            this.psdFlowChart.TabIndex = 4;
            this.psdFlowChart.UseMeshDrainWard = false;
            // 
            // SubFrame
            // 
            this.SubFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SubFrame.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SubFrame.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.SubFrame.IsSplitterFixed = true;
            this.SubFrame.Location = new System.Drawing.Point(0, 0);
            this.SubFrame.Name = "SubFrame";
            this.SubFrame.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SubFrame.Panel1
            // 
            this.SubFrame.Panel1.BackColor = System.Drawing.Color.Cornsilk;
            this.SubFrame.Panel1.Controls.Add(this.SubToolBarPanel);
            this.SubFrame.Panel1MinSize = 0;
            // 
            // SubFrame.Panel2
            // 
            this.SubFrame.Panel2.Controls.Add(this.button11);
            this.SubFrame.Panel2.Controls.Add(this.button10);
            this.SubFrame.Panel2.Controls.Add(this.simpleButton1);
            this.SubFrame.Panel2.Controls.Add(this.button9);
            this.SubFrame.Panel2.Controls.Add(this.button8);
            this.SubFrame.Panel2.Controls.Add(this.button5);
            this.SubFrame.Panel2.Controls.Add(this.button6);
            this.SubFrame.Panel2.Controls.Add(this.button4);
            this.SubFrame.Panel2.Controls.Add(this.button7);
            this.SubFrame.Panel2.Controls.Add(this.button3);
            this.SubFrame.Panel2.Controls.Add(this.button1);
            this.SubFrame.Panel2.Controls.Add(this.button2);
            this.SubFrame.Panel2.Controls.Add(this.MapView);
            this.SubFrame.Size = new System.Drawing.Size(858, 636);
            this.SubFrame.SplitterDistance = 47;
            this.SubFrame.TabIndex = 13;
            // 
            // SubToolBarPanel
            // 
            // 
            // SubToolBarPanel.BottomToolStripPanel
            // 
            this.SubToolBarPanel.BottomToolStripPanel.BackColor = System.Drawing.Color.White;
            this.SubToolBarPanel.BottomToolStripPanelVisible = false;
            // 
            // SubToolBarPanel.ContentPanel
            // 
            this.SubToolBarPanel.ContentPanel.BackColor = System.Drawing.Color.Cornsilk;
            this.SubToolBarPanel.ContentPanel.Controls.Add(this.EditOutflowBorder);
            this.SubToolBarPanel.ContentPanel.Controls.Add(this.EditMeshOfRegion);
            this.SubToolBarPanel.ContentPanel.Size = new System.Drawing.Size(858, 47);
            this.SubToolBarPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // SubToolBarPanel.LeftToolStripPanel
            // 
            this.SubToolBarPanel.LeftToolStripPanel.BackColor = System.Drawing.Color.White;
            this.SubToolBarPanel.LeftToolStripPanelVisible = false;
            this.SubToolBarPanel.Location = new System.Drawing.Point(0, 0);
            this.SubToolBarPanel.Name = "SubToolBarPanel";
            // 
            // SubToolBarPanel.RightToolStripPanel
            // 
            this.SubToolBarPanel.RightToolStripPanel.BackColor = System.Drawing.Color.White;
            this.SubToolBarPanel.RightToolStripPanelVisible = false;
            this.SubToolBarPanel.Size = new System.Drawing.Size(858, 47);
            this.SubToolBarPanel.TabIndex = 0;
            this.SubToolBarPanel.Text = "toolStripContainer1";
            // 
            // SubToolBarPanel.TopToolStripPanel
            // 
            this.SubToolBarPanel.TopToolStripPanel.BackColor = System.Drawing.Color.Cornsilk;
            this.SubToolBarPanel.TopToolStripPanel.Controls.Add(this.EditUnCalcMeshArea);
            this.SubToolBarPanel.TopToolStripPanel.Controls.Add(this.EditMeshArea);
            this.SubToolBarPanel.TopToolStripPanel.Controls.Add(this.EditMeshAttr);
            // 
            // EditOutflowBorder
            // 
            this.EditOutflowBorder.BackColor = System.Drawing.SystemColors.Control;
            this.EditOutflowBorder.Dock = System.Windows.Forms.DockStyle.None;
            this.EditOutflowBorder.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditOutflowBorder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OutflowBorderAuto,
            this.OutflowBorderCondition,
            this.EditMeshAttrOfRiversAndLakes});
            this.EditOutflowBorder.Location = new System.Drawing.Point(0, 8);
            this.EditOutflowBorder.Name = "EditOutflowBorder";
            this.EditOutflowBorder.Size = new System.Drawing.Size(122, 41);
            this.EditOutflowBorder.TabIndex = 22;
            this.EditOutflowBorder.Visible = false;
            // 
            // OutflowBorderAuto
            // 
            this.OutflowBorderAuto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OutflowBorderAuto.Image = ((System.Drawing.Image)(resources.GetObject("OutflowBorderAuto.Image")));
            this.OutflowBorderAuto.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OutflowBorderAuto.Name = "OutflowBorderAuto";
            this.OutflowBorderAuto.Size = new System.Drawing.Size(36, 38);
            this.OutflowBorderAuto.Text = "外周部を流出境界に設定します";
            this.OutflowBorderAuto.Click += new System.EventHandler(this.OutflowBorderAuto_Click);
            // 
            // OutflowBorderCondition
            // 
            this.OutflowBorderCondition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OutflowBorderCondition.Image = ((System.Drawing.Image)(resources.GetObject("OutflowBorderCondition.Image")));
            this.OutflowBorderCondition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OutflowBorderCondition.Name = "OutflowBorderCondition";
            this.OutflowBorderCondition.Size = new System.Drawing.Size(36, 38);
            this.OutflowBorderCondition.Text = "地盤高が指定位置以下の箇所を流出境界に設定します";
            this.OutflowBorderCondition.Click += new System.EventHandler(this.OutflowBorderCondition_Click);
            // 
            // EditMeshAttrOfRiversAndLakes
            // 
            this.EditMeshAttrOfRiversAndLakes.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshAttrOfRiversAndLakes.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshAttrOfRiversAndLakes.Image")));
            this.EditMeshAttrOfRiversAndLakes.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshAttrOfRiversAndLakes.Name = "EditMeshAttrOfRiversAndLakes";
            this.EditMeshAttrOfRiversAndLakes.Padding = new System.Windows.Forms.Padding(1);
            this.EditMeshAttrOfRiversAndLakes.Size = new System.Drawing.Size(38, 38);
            this.EditMeshAttrOfRiversAndLakes.Text = "指定範囲内のメッシュ属性を一括変更します";
            this.EditMeshAttrOfRiversAndLakes.ToolTipText = "指定範囲内のメッシュ属性を一括変更します";
            this.EditMeshAttrOfRiversAndLakes.Click += new System.EventHandler(this.EditMeshAttrOfRiversAndLakes_Click);
            // 
            // EditMeshOfRegion
            // 
            this.EditMeshOfRegion.Dock = System.Windows.Forms.DockStyle.None;
            this.EditMeshOfRegion.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditMeshOfRegion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMeshAltitudeOfRegion,
            this.EditMeshLandCategoryOfRegion,
            this.EditMeshBuildingRateOfRegion});
            this.EditMeshOfRegion.Location = new System.Drawing.Point(0, 0);
            this.EditMeshOfRegion.Name = "EditMeshOfRegion";
            this.EditMeshOfRegion.Size = new System.Drawing.Size(120, 39);
            this.EditMeshOfRegion.TabIndex = 15;
            // 
            // EditMeshAltitudeOfRegion
            // 
            this.EditMeshAltitudeOfRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshAltitudeOfRegion.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshAltitudeOfRegion.Image")));
            this.EditMeshAltitudeOfRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshAltitudeOfRegion.Name = "EditMeshAltitudeOfRegion";
            this.EditMeshAltitudeOfRegion.Size = new System.Drawing.Size(36, 36);
            this.EditMeshAltitudeOfRegion.Text = "指定範囲内の地盤高を一括変更します";
            this.EditMeshAltitudeOfRegion.Click += new System.EventHandler(this.EditMeshAltitudeOfRegion_Click);
            // 
            // EditMeshLandCategoryOfRegion
            // 
            this.EditMeshLandCategoryOfRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshLandCategoryOfRegion.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshLandCategoryOfRegion.Image")));
            this.EditMeshLandCategoryOfRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshLandCategoryOfRegion.Name = "EditMeshLandCategoryOfRegion";
            this.EditMeshLandCategoryOfRegion.Size = new System.Drawing.Size(36, 36);
            this.EditMeshLandCategoryOfRegion.Text = "指定範囲内の地目を一括変更します";
            this.EditMeshLandCategoryOfRegion.Click += new System.EventHandler(this.EditMeshLandCategoryOfRegion_Click);
            // 
            // EditMeshBuildingRateOfRegion
            // 
            this.EditMeshBuildingRateOfRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshBuildingRateOfRegion.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshBuildingRateOfRegion.Image")));
            this.EditMeshBuildingRateOfRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshBuildingRateOfRegion.Name = "EditMeshBuildingRateOfRegion";
            this.EditMeshBuildingRateOfRegion.Size = new System.Drawing.Size(36, 36);
            this.EditMeshBuildingRateOfRegion.Text = "指定範囲内の建物占有率を一括変更します";
            this.EditMeshBuildingRateOfRegion.Click += new System.EventHandler(this.EditMeshBuildingRateOfRegion_Click);
            // 
            // EditMeshAttr
            // 
            this.EditMeshAttr.Dock = System.Windows.Forms.DockStyle.None;
            this.EditMeshAttr.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditMeshAttr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CalcMeshRectOfEditMeshAttr,
            this.UnCalcMeshOfEditMeshAttr,
            this.NullMeshOfEditMeshAttr,
            this.RiversAndLakesOfEditMeshAttr,
            this.EditMeshAttrOfRegion});
            this.EditMeshAttr.Location = new System.Drawing.Point(3, 0);
            this.EditMeshAttr.Name = "EditMeshAttr";
            this.EditMeshAttr.Size = new System.Drawing.Size(200, 41);
            this.EditMeshAttr.TabIndex = 11;
            this.EditMeshAttr.Visible = false;
            this.EditMeshAttr.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // CalcMeshRectOfEditMeshAttr
            // 
            this.CalcMeshRectOfEditMeshAttr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CalcMeshRectOfEditMeshAttr.Image = ((System.Drawing.Image)(resources.GetObject("CalcMeshRectOfEditMeshAttr.Image")));
            this.CalcMeshRectOfEditMeshAttr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CalcMeshRectOfEditMeshAttr.Name = "CalcMeshRectOfEditMeshAttr";
            this.CalcMeshRectOfEditMeshAttr.Padding = new System.Windows.Forms.Padding(1);
            this.CalcMeshRectOfEditMeshAttr.Size = new System.Drawing.Size(38, 38);
            this.CalcMeshRectOfEditMeshAttr.Text = "メッシュを計算対象状態に変更します。";
            this.CalcMeshRectOfEditMeshAttr.ToolTipText = "メッシュを計算対象に編集します。";
            this.CalcMeshRectOfEditMeshAttr.Click += new System.EventHandler(this.CalcMeshOfEditMeshAttr_Click);
            // 
            // UnCalcMeshOfEditMeshAttr
            // 
            this.UnCalcMeshOfEditMeshAttr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UnCalcMeshOfEditMeshAttr.Image = ((System.Drawing.Image)(resources.GetObject("UnCalcMeshOfEditMeshAttr.Image")));
            this.UnCalcMeshOfEditMeshAttr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UnCalcMeshOfEditMeshAttr.Name = "UnCalcMeshOfEditMeshAttr";
            this.UnCalcMeshOfEditMeshAttr.Padding = new System.Windows.Forms.Padding(1);
            this.UnCalcMeshOfEditMeshAttr.Size = new System.Drawing.Size(38, 38);
            this.UnCalcMeshOfEditMeshAttr.Text = "メッシュを計算対象外状態に変更します。";
            this.UnCalcMeshOfEditMeshAttr.ToolTipText = "メッシュを計算対象外に編集します。";
            this.UnCalcMeshOfEditMeshAttr.Click += new System.EventHandler(this.UnCalcMeshOfEditMeshAttr_Click);
            // 
            // NullMeshOfEditMeshAttr
            // 
            this.NullMeshOfEditMeshAttr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NullMeshOfEditMeshAttr.Image = ((System.Drawing.Image)(resources.GetObject("NullMeshOfEditMeshAttr.Image")));
            this.NullMeshOfEditMeshAttr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NullMeshOfEditMeshAttr.Name = "NullMeshOfEditMeshAttr";
            this.NullMeshOfEditMeshAttr.Padding = new System.Windows.Forms.Padding(1);
            this.NullMeshOfEditMeshAttr.Size = new System.Drawing.Size(38, 38);
            this.NullMeshOfEditMeshAttr.Text = "メッシュを削除状態に変更します。";
            this.NullMeshOfEditMeshAttr.ToolTipText = "メッシュを出力外に編集します。";
            this.NullMeshOfEditMeshAttr.Click += new System.EventHandler(this.NullMeshOfEditMeshAttr_Click);
            // 
            // RiversAndLakesOfEditMeshAttr
            // 
            this.RiversAndLakesOfEditMeshAttr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RiversAndLakesOfEditMeshAttr.Image = ((System.Drawing.Image)(resources.GetObject("RiversAndLakesOfEditMeshAttr.Image")));
            this.RiversAndLakesOfEditMeshAttr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RiversAndLakesOfEditMeshAttr.Name = "RiversAndLakesOfEditMeshAttr";
            this.RiversAndLakesOfEditMeshAttr.Padding = new System.Windows.Forms.Padding(1);
            this.RiversAndLakesOfEditMeshAttr.Size = new System.Drawing.Size(38, 38);
            this.RiversAndLakesOfEditMeshAttr.Text = "メッシュを河川・湖沼状態に変更します。";
            this.RiversAndLakesOfEditMeshAttr.ToolTipText = "メッシュを河川・湖沼に編集します。";
            this.RiversAndLakesOfEditMeshAttr.Click += new System.EventHandler(this.RiversAndLakesOfEditMeshAttr_Click);
            // 
            // EditMeshAttrOfRegion
            // 
            this.EditMeshAttrOfRegion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshAttrOfRegion.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshAttrOfRegion.Image")));
            this.EditMeshAttrOfRegion.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshAttrOfRegion.Name = "EditMeshAttrOfRegion";
            this.EditMeshAttrOfRegion.Size = new System.Drawing.Size(36, 38);
            this.EditMeshAttrOfRegion.Text = "指定範囲内のメッシュ属性を一括変更します";
            this.EditMeshAttrOfRegion.Click += new System.EventHandler(this.EditMeshAttrOfRegion_Click);
            // 
            // EditMeshArea
            // 
            this.EditMeshArea.Dock = System.Windows.Forms.DockStyle.None;
            this.EditMeshArea.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EditMeshArea.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditMeshArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMeshRectOfEditMeshArea,
            this.SelectMeshBLOfEditMeshArea});
            this.EditMeshArea.Location = new System.Drawing.Point(3, 0);
            this.EditMeshArea.Name = "EditMeshArea";
            this.EditMeshArea.Size = new System.Drawing.Size(88, 41);
            this.EditMeshArea.TabIndex = 21;
            this.EditMeshArea.Visible = false;
            // 
            // EditMeshRectOfEditMeshArea
            // 
            this.EditMeshRectOfEditMeshArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditMeshRectOfEditMeshArea.Image = ((System.Drawing.Image)(resources.GetObject("EditMeshRectOfEditMeshArea.Image")));
            this.EditMeshRectOfEditMeshArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditMeshRectOfEditMeshArea.Name = "EditMeshRectOfEditMeshArea";
            this.EditMeshRectOfEditMeshArea.Padding = new System.Windows.Forms.Padding(1);
            this.EditMeshRectOfEditMeshArea.Size = new System.Drawing.Size(38, 38);
            this.EditMeshRectOfEditMeshArea.Text = "地図上にメッシュ範囲を指定します。";
            this.EditMeshRectOfEditMeshArea.Click += new System.EventHandler(this.EditMeshRectOfEditMeshAreaClick);
            // 
            // SelectMeshBLOfEditMeshArea
            // 
            this.SelectMeshBLOfEditMeshArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SelectMeshBLOfEditMeshArea.Image = ((System.Drawing.Image)(resources.GetObject("SelectMeshBLOfEditMeshArea.Image")));
            this.SelectMeshBLOfEditMeshArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SelectMeshBLOfEditMeshArea.Name = "SelectMeshBLOfEditMeshArea";
            this.SelectMeshBLOfEditMeshArea.Padding = new System.Windows.Forms.Padding(1);
            this.SelectMeshBLOfEditMeshArea.Size = new System.Drawing.Size(38, 38);
            this.SelectMeshBLOfEditMeshArea.Text = "地図上にメッシュ範囲を指定します。（メッシュ数入力）";
            this.SelectMeshBLOfEditMeshArea.Click += new System.EventHandler(this.tsbToolItems_MapDrawMesh2_Click);
            // 
            // EditUnCalcMeshArea
            // 
            this.EditUnCalcMeshArea.Dock = System.Windows.Forms.DockStyle.None;
            this.EditUnCalcMeshArea.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EditUnCalcMeshArea.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditUnCalcMeshArea.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UnCalcMeshRangeOfEditUnCalcMeshArea});
            this.EditUnCalcMeshArea.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.EditUnCalcMeshArea.Location = new System.Drawing.Point(3, 0);
            this.EditUnCalcMeshArea.Name = "EditUnCalcMeshArea";
            this.EditUnCalcMeshArea.Size = new System.Drawing.Size(50, 41);
            this.EditUnCalcMeshArea.TabIndex = 21;
            this.EditUnCalcMeshArea.Visible = false;
            // 
            // UnCalcMeshRangeOfEditUnCalcMeshArea
            // 
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Image = ((System.Drawing.Image)(resources.GetObject("UnCalcMeshRangeOfEditUnCalcMeshArea.Image")));
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Name = "UnCalcMeshRangeOfEditUnCalcMeshArea";
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Padding = new System.Windows.Forms.Padding(1);
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Size = new System.Drawing.Size(38, 38);
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Text = "地図上に計算エリアを作成します。";
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.ToolTipText = "地図上に計算エリアを作成します。";
            this.UnCalcMeshRangeOfEditUnCalcMeshArea.Click += new System.EventHandler(this.tsbToolItems_MapUnCalcMeshArea_Click);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(756, 73);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(90, 28);
            this.button11.TabIndex = 14;
            this.button11.Text = "Test";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(17, 15);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(82, 25);
            this.button10.TabIndex = 13;
            this.button10.Text = "流速表示";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Visible = false;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(659, 44);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(82, 21);
            this.simpleButton1.TabIndex = 12;
            this.simpleButton1.Text = "ツールバー表示";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(756, 44);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(107, 23);
            this.button9.TabIndex = 10;
            this.button9.Text = "エンジン切り替え";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Visible = false;
            this.button9.Click += new System.EventHandler(this.ShowSelectEngineForm);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(756, 15);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(107, 23);
            this.button8.TabIndex = 11;
            this.button8.Text = "メッシュ位置リカバリ";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Visible = false;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(479, 44);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(56, 23);
            this.button5.TabIndex = 7;
            this.button5.Text = "点追加";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(541, 44);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(61, 23);
            this.button6.TabIndex = 8;
            this.button6.Text = "点追加";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Visible = false;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(156, 15);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(126, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "河道新規追加モード";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(396, 15);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(126, 23);
            this.button7.TabIndex = 9;
            this.button7.Text = "河道接続状態";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(541, 15);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(103, 23);
            this.button3.TabIndex = 5;
            this.button3.Text = "グリッド選択Test";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(288, 15);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.TabIndex = 3;
            this.button1.Text = "河道編集モード";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(659, 15);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "サンプルデータ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button2_MouseDown);
            // 
            // MapView
            // 
            this.MapView.ActiveTool = SharpMap.Forms.MapImage.Tools.None;
            this.MapView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MapView.BackColor = System.Drawing.Color.White;
            this.MapView.Cursor = System.Windows.Forms.Cursors.Cross;
            this.MapView.FineZoomFactor = 10D;
            this.MapView.Location = new System.Drawing.Point(2, 3);
            this.MapView.Name = "MapView";
            this.MapView.QueryLayerIndex = 0;
            this.MapView.Size = new System.Drawing.Size(852, 548);
            this.MapView.TabIndex = 3;
            this.MapView.TabStop = false;
            this.MapView.WheelZoomMagnitude = -2D;
            this.MapView.MouseMove += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapView_MouseMove);
            this.MapView.MouseDown += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapView_MouseDown);
            this.MapView.MouseUp += new SharpMap.Forms.MapImage.MouseEventHandler(this.MapView_MouseUp);
            this.MapView.MapZoomChanged += new SharpMap.Forms.MapImage.MapZoomHandler(this.MapView_MapZoomChanged);
            this.MapView.Paint += new System.Windows.Forms.PaintEventHandler(this.MapView_Paint);
            this.MapView.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MapView_PreviewKeyDown);
            // 
            // FileMenuBar
            // 
            this.FileMenuBar.BackColor = System.Drawing.Color.Transparent;
            this.FileMenuBar.Dock = System.Windows.Forms.DockStyle.None;
            this.FileMenuBar.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FileMenuBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.FileMenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File,
            this.Menu_Indication,
            this.Menu_Option,
            this.Menu_Flow,
            this.Menu_Help});
            this.FileMenuBar.Location = new System.Drawing.Point(0, 0);
            this.FileMenuBar.Name = "FileMenuBar";
            this.FileMenuBar.Size = new System.Drawing.Size(1004, 24);
            this.FileMenuBar.TabIndex = 7;
            // 
            // Menu_File
            // 
            this.Menu_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_File_NewFile,
            this.Menu_File_Open,
            this.Menu_File_OverWrite,
            this.Menu_File_ReNameWrite,
            this.Menu_File_OpenDemoData,
            this.Menu_File_Spliter001,
            this.Menu_File_PageSetting,
            this.Menu_File_Print,
            this.Menu_File_Spliter002,
            this.Menu_File_DataConvert,
            this.Menu_File_Spliter003,
            this.Menu_File_History,
            this.Menu_File_Spliter004,
            this.Menu_File_Import,
            this.Menu_File_Spliter005,
            this.Menu_File_AppEnd});
            this.Menu_File.Name = "Menu_File";
            this.Menu_File.Size = new System.Drawing.Size(51, 20);
            this.Menu_File.Text = "ファイル";
            // 
            // Menu_File_NewFile
            // 
            this.Menu_File_NewFile.Name = "Menu_File_NewFile";
            this.Menu_File_NewFile.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_NewFile.Text = "新規作成";
            this.Menu_File_NewFile.Click += new System.EventHandler(this.Menu_File_NewFile_Click);
            // 
            // Menu_File_Open
            // 
            this.Menu_File_Open.Name = "Menu_File_Open";
            this.Menu_File_Open.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_Open.Text = "開く";
            this.Menu_File_Open.Click += new System.EventHandler(this.tsmMenu_File_Open_Click);
            // 
            // Menu_File_OverWrite
            // 
            this.Menu_File_OverWrite.Enabled = false;
            this.Menu_File_OverWrite.Name = "Menu_File_OverWrite";
            this.Menu_File_OverWrite.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_OverWrite.Text = "上書き保存";
            this.Menu_File_OverWrite.Click += new System.EventHandler(this.Menu_File_OverWrite_Click);
            // 
            // Menu_File_ReNameWrite
            // 
            this.Menu_File_ReNameWrite.Name = "Menu_File_ReNameWrite";
            this.Menu_File_ReNameWrite.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_ReNameWrite.Text = "名前を付けて保存";
            this.Menu_File_ReNameWrite.Click += new System.EventHandler(this.tsmMenu_File_ReNameWrite_Click);
            // 
            // Menu_File_OpenDemoData
            // 
            this.Menu_File_OpenDemoData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenDemoFileOfObnodorInFlow,
            this.OpenDemoFileOfObnodorOutFlow,
            this.OpenDemoFileOfIxravioInFlow,
            this.OpenDemoFileOfIxravioOutFlow});
            this.Menu_File_OpenDemoData.Name = "Menu_File_OpenDemoData";
            this.Menu_File_OpenDemoData.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_OpenDemoData.Text = "デモデータ";
            this.Menu_File_OpenDemoData.Visible = false;
            // 
            // OpenDemoFileOfObnodorInFlow
            // 
            this.OpenDemoFileOfObnodorInFlow.Name = "OpenDemoFileOfObnodorInFlow";
            this.OpenDemoFileOfObnodorInFlow.Size = new System.Drawing.Size(209, 22);
            this.OpenDemoFileOfObnodorInFlow.Text = "OBNODOR2 内水サンプルデータ";
            this.OpenDemoFileOfObnodorInFlow.Click += new System.EventHandler(this.MenuFileClickOpenDemoFileOfObnodorInFlood);
            // 
            // OpenDemoFileOfObnodorOutFlow
            // 
            this.OpenDemoFileOfObnodorOutFlow.Name = "OpenDemoFileOfObnodorOutFlow";
            this.OpenDemoFileOfObnodorOutFlow.Size = new System.Drawing.Size(209, 22);
            this.OpenDemoFileOfObnodorOutFlow.Text = "OBNODOR2 外水サンプルデータ";
            this.OpenDemoFileOfObnodorOutFlow.Click += new System.EventHandler(this.MenuFileClickOpenDemoFileOfObnodorOutFlood);
            // 
            // OpenDemoFileOfIxravioInFlow
            // 
            this.OpenDemoFileOfIxravioInFlow.Name = "OpenDemoFileOfIxravioInFlow";
            this.OpenDemoFileOfIxravioInFlow.Size = new System.Drawing.Size(209, 22);
            this.OpenDemoFileOfIxravioInFlow.Text = "X-Ixravio 内水サンプルデータ";
            this.OpenDemoFileOfIxravioInFlow.Click += new System.EventHandler(this.MenuFileClickOpenDemoFileOfIxravioInFlood);
            // 
            // OpenDemoFileOfIxravioOutFlow
            // 
            this.OpenDemoFileOfIxravioOutFlow.Name = "OpenDemoFileOfIxravioOutFlow";
            this.OpenDemoFileOfIxravioOutFlow.Size = new System.Drawing.Size(209, 22);
            this.OpenDemoFileOfIxravioOutFlow.Text = "X-Ixravio 外水サンプルデータ";
            this.OpenDemoFileOfIxravioOutFlow.Click += new System.EventHandler(this.MenuFileClickOpenDemoFileOfIxravioOutFlood);
            // 
            // Menu_File_Spliter001
            // 
            this.Menu_File_Spliter001.Name = "Menu_File_Spliter001";
            this.Menu_File_Spliter001.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_File_PageSetting
            // 
            this.Menu_File_PageSetting.Name = "Menu_File_PageSetting";
            this.Menu_File_PageSetting.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_PageSetting.Text = "ページ設定";
            this.Menu_File_PageSetting.Click += new System.EventHandler(this.Menu_File_PageSetting_Click);
            // 
            // Menu_File_Print
            // 
            this.Menu_File_Print.Name = "Menu_File_Print";
            this.Menu_File_Print.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_Print.Text = "印刷";
            this.Menu_File_Print.Click += new System.EventHandler(this.Menu_File_Print_Click);
            // 
            // Menu_File_Spliter002
            // 
            this.Menu_File_Spliter002.Name = "Menu_File_Spliter002";
            this.Menu_File_Spliter002.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_File_DataConvert
            // 
            this.Menu_File_DataConvert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFileExportCad});
            this.Menu_File_DataConvert.Name = "Menu_File_DataConvert";
            this.Menu_File_DataConvert.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_DataConvert.Text = "データ変換";
            // 
            // MenuFileExportCad
            // 
            this.MenuFileExportCad.Name = "MenuFileExportCad";
            this.MenuFileExportCad.Size = new System.Drawing.Size(118, 22);
            this.MenuFileExportCad.Text = "CAD出力";
            this.MenuFileExportCad.Click += new System.EventHandler(this.MenuFileExportCad_Click);
            // 
            // Menu_File_Spliter003
            // 
            this.Menu_File_Spliter003.Name = "Menu_File_Spliter003";
            this.Menu_File_Spliter003.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_File_History
            // 
            this.Menu_File_History.Name = "Menu_File_History";
            this.Menu_File_History.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_History.Text = "最近使ったファイル";
            // 
            // Menu_File_Spliter004
            // 
            this.Menu_File_Spliter004.Name = "Menu_File_Spliter004";
            this.Menu_File_Spliter004.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_File_Import
            // 
            this.Menu_File_Import.Name = "Menu_File_Import";
            this.Menu_File_Import.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_Import.Text = "OBNODOR ﾃﾞｰﾀｲﾝﾎﾟｰﾄ";
            this.Menu_File_Import.Click += new System.EventHandler(this.Menu_File_Import_Click);
            // 
            // Menu_File_Spliter005
            // 
            this.Menu_File_Spliter005.Name = "Menu_File_Spliter005";
            this.Menu_File_Spliter005.Size = new System.Drawing.Size(163, 6);
            // 
            // Menu_File_AppEnd
            // 
            this.Menu_File_AppEnd.Name = "Menu_File_AppEnd";
            this.Menu_File_AppEnd.Size = new System.Drawing.Size(166, 22);
            this.Menu_File_AppEnd.Text = "終了";
            this.Menu_File_AppEnd.Click += new System.EventHandler(this.tsmMenu_File_AppEnd_Click);
            // 
            // Menu_Indication
            // 
            this.Menu_Indication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewShowDepthPond,
            this.Menu_Indication_ShowRainFall,
            this.Menu_Indication_Spliter001,
            this.Menu_Indication_ShowMeshGrid,
            this.Menu_Indication_ShowOnMapItems,
            this.Menu_Indication_ShowBackImage,
            this.Menu_Indication_ShowDuctLine,
            this.Menu_Indication_ShowManHoleNumber,
            this.Menu_Indication_ShowRainSphere,
            this.Menu_Indication_ShowManHoleCatchArea,
            this.toolStripMenuItem4,
            this.Menu_Indication_ShowGrid,
            this.Menu_Indication_ShowUnCalcArea,
            this.Menu_Indication_ShowLegend,
            this.Menu_Indication_ShowRuler});
            this.Menu_Indication.Name = "Menu_Indication";
            this.Menu_Indication.Size = new System.Drawing.Size(41, 20);
            this.Menu_Indication.Text = "表示";
            // 
            // ViewShowDepthPond
            // 
            this.ViewShowDepthPond.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewDepthPandOnMap,
            this.ViewFloodingVolumeOnMap,
            this.ViewCurrentVelocityOnMap,
            this.ViewCurrentDirectionOnMap});
            this.ViewShowDepthPond.Name = "ViewShowDepthPond";
            this.ViewShowDepthPond.Size = new System.Drawing.Size(194, 22);
            this.ViewShowDepthPond.Text = "湛水深図の表示";
            this.ViewShowDepthPond.Click += new System.EventHandler(this.ViewShowDepthPond_Click);
            // 
            // ViewDepthPandOnMap
            // 
            this.ViewDepthPandOnMap.Checked = true;
            this.ViewDepthPandOnMap.CheckOnClick = true;
            this.ViewDepthPandOnMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewDepthPandOnMap.Name = "ViewDepthPandOnMap";
            this.ViewDepthPandOnMap.Size = new System.Drawing.Size(140, 22);
            this.ViewDepthPandOnMap.Text = "湛水深の表示";
            this.ViewDepthPandOnMap.Click += new System.EventHandler(this.ViewDepthPandOnMap_Click);
            // 
            // ViewFloodingVolumeOnMap
            // 
            this.ViewFloodingVolumeOnMap.Checked = true;
            this.ViewFloodingVolumeOnMap.CheckOnClick = true;
            this.ViewFloodingVolumeOnMap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewFloodingVolumeOnMap.Name = "ViewFloodingVolumeOnMap";
            this.ViewFloodingVolumeOnMap.Size = new System.Drawing.Size(140, 22);
            this.ViewFloodingVolumeOnMap.Text = "湛水量の表示";
            this.ViewFloodingVolumeOnMap.Click += new System.EventHandler(this.ViewFloodingVolumeOnMap_Click);
            // 
            // ViewCurrentVelocityOnMap
            // 
            this.ViewCurrentVelocityOnMap.CheckOnClick = true;
            this.ViewCurrentVelocityOnMap.Name = "ViewCurrentVelocityOnMap";
            this.ViewCurrentVelocityOnMap.Size = new System.Drawing.Size(140, 22);
            this.ViewCurrentVelocityOnMap.Text = "流速の表示";
            this.ViewCurrentVelocityOnMap.Click += new System.EventHandler(this.ViewCurrentVelocityOnMap_Click);
            // 
            // ViewCurrentDirectionOnMap
            // 
            this.ViewCurrentDirectionOnMap.CheckOnClick = true;
            this.ViewCurrentDirectionOnMap.Name = "ViewCurrentDirectionOnMap";
            this.ViewCurrentDirectionOnMap.Size = new System.Drawing.Size(140, 22);
            this.ViewCurrentDirectionOnMap.Text = "流向の表示";
            this.ViewCurrentDirectionOnMap.Click += new System.EventHandler(this.ViewCurrentDirectionOnMap_Click);
            // 
            // Menu_Indication_ShowRainFall
            // 
            this.Menu_Indication_ShowRainFall.Name = "Menu_Indication_ShowRainFall";
            this.Menu_Indication_ShowRainFall.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowRainFall.Text = "雨量グラフの表示";
            this.Menu_Indication_ShowRainFall.Visible = false;
            this.Menu_Indication_ShowRainFall.Click += new System.EventHandler(this.Menu_Indication_ShowRainFall_Click);
            // 
            // Menu_Indication_Spliter001
            // 
            this.Menu_Indication_Spliter001.Name = "Menu_Indication_Spliter001";
            this.Menu_Indication_Spliter001.Size = new System.Drawing.Size(191, 6);
            // 
            // Menu_Indication_ShowMeshGrid
            // 
            this.Menu_Indication_ShowMeshGrid.Checked = true;
            this.Menu_Indication_ShowMeshGrid.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowMeshGrid.Name = "Menu_Indication_ShowMeshGrid";
            this.Menu_Indication_ShowMeshGrid.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowMeshGrid.Text = "メッシュの表示";
            this.Menu_Indication_ShowMeshGrid.Click += new System.EventHandler(this.Menu_Indication_ShowMeshGrid_Click);
            // 
            // Menu_Indication_ShowOnMapItems
            // 
            this.Menu_Indication_ShowOnMapItems.Checked = true;
            this.Menu_Indication_ShowOnMapItems.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowOnMapItems.Name = "Menu_Indication_ShowOnMapItems";
            this.Menu_Indication_ShowOnMapItems.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowOnMapItems.Text = "地図配置項目を表示する";
            this.Menu_Indication_ShowOnMapItems.Click += new System.EventHandler(this.Menu_Indication_ShowOnMapItems_Click);
            // 
            // Menu_Indication_ShowBackImage
            // 
            this.Menu_Indication_ShowBackImage.Checked = true;
            this.Menu_Indication_ShowBackImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowBackImage.Name = "Menu_Indication_ShowBackImage";
            this.Menu_Indication_ShowBackImage.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowBackImage.Text = "背景地図の表示";
            this.Menu_Indication_ShowBackImage.Click += new System.EventHandler(this.Menu_Indication_ShowBackImage_Click);
            // 
            // Menu_Indication_ShowDuctLine
            // 
            this.Menu_Indication_ShowDuctLine.Checked = true;
            this.Menu_Indication_ShowDuctLine.CheckOnClick = true;
            this.Menu_Indication_ShowDuctLine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowDuctLine.Enabled = false;
            this.Menu_Indication_ShowDuctLine.Name = "Menu_Indication_ShowDuctLine";
            this.Menu_Indication_ShowDuctLine.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowDuctLine.Text = "管路・人孔の表示";
            this.Menu_Indication_ShowDuctLine.Visible = false;
            this.Menu_Indication_ShowDuctLine.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowDuctLine_CheckedChanged);
            this.Menu_Indication_ShowDuctLine.Click += new System.EventHandler(this.Menu_Indication_ShowDuctLine_Click);
            // 
            // Menu_Indication_ShowManHoleNumber
            // 
            this.Menu_Indication_ShowManHoleNumber.CheckOnClick = true;
            this.Menu_Indication_ShowManHoleNumber.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Indication_ShowDuctlineGroupNo});
            this.Menu_Indication_ShowManHoleNumber.Enabled = false;
            this.Menu_Indication_ShowManHoleNumber.Name = "Menu_Indication_ShowManHoleNumber";
            this.Menu_Indication_ShowManHoleNumber.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowManHoleNumber.Text = "人孔番号の表示";
            this.Menu_Indication_ShowManHoleNumber.Visible = false;
            this.Menu_Indication_ShowManHoleNumber.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowManHoleNumber_CheckedChanged);
            // 
            // Menu_Indication_ShowDuctlineGroupNo
            // 
            this.Menu_Indication_ShowDuctlineGroupNo.Checked = true;
            this.Menu_Indication_ShowDuctlineGroupNo.CheckOnClick = true;
            this.Menu_Indication_ShowDuctlineGroupNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowDuctlineGroupNo.Name = "Menu_Indication_ShowDuctlineGroupNo";
            this.Menu_Indication_ShowDuctlineGroupNo.Size = new System.Drawing.Size(164, 22);
            this.Menu_Indication_ShowDuctlineGroupNo.Text = "排水区番号の表示";
            this.Menu_Indication_ShowDuctlineGroupNo.Click += new System.EventHandler(this.Menu_Indication_ShowDuctlineGroupNo_Click);
            // 
            // Menu_Indication_ShowRainSphere
            // 
            this.Menu_Indication_ShowRainSphere.CheckOnClick = true;
            this.Menu_Indication_ShowRainSphere.Enabled = false;
            this.Menu_Indication_ShowRainSphere.Name = "Menu_Indication_ShowRainSphere";
            this.Menu_Indication_ShowRainSphere.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowRainSphere.Text = "雨量適用域の表示";
            this.Menu_Indication_ShowRainSphere.Visible = false;
            this.Menu_Indication_ShowRainSphere.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowRainSphere_CheckedChanged);
            // 
            // Menu_Indication_ShowManHoleCatchArea
            // 
            this.Menu_Indication_ShowManHoleCatchArea.CheckOnClick = true;
            this.Menu_Indication_ShowManHoleCatchArea.Name = "Menu_Indication_ShowManHoleCatchArea";
            this.Menu_Indication_ShowManHoleCatchArea.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowManHoleCatchArea.Text = "人孔集水領域の表示";
            this.Menu_Indication_ShowManHoleCatchArea.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowManHoleCatchArea_CheckedChanged);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(191, 6);
            this.toolStripMenuItem4.Visible = false;
            // 
            // Menu_Indication_ShowGrid
            // 
            this.Menu_Indication_ShowGrid.Enabled = false;
            this.Menu_Indication_ShowGrid.Name = "Menu_Indication_ShowGrid";
            this.Menu_Indication_ShowGrid.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowGrid.Text = "グリッドの表示";
            this.Menu_Indication_ShowGrid.Visible = false;
            this.Menu_Indication_ShowGrid.Click += new System.EventHandler(this.Menu_Indication_Grid_Click);
            // 
            // Menu_Indication_ShowUnCalcArea
            // 
            this.Menu_Indication_ShowUnCalcArea.Checked = true;
            this.Menu_Indication_ShowUnCalcArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowUnCalcArea.Name = "Menu_Indication_ShowUnCalcArea";
            this.Menu_Indication_ShowUnCalcArea.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowUnCalcArea.Text = "計算対象外エリアの表示";
            this.Menu_Indication_ShowUnCalcArea.Visible = false;
            this.Menu_Indication_ShowUnCalcArea.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowUnCalcArea_CheckedChanged);
            this.Menu_Indication_ShowUnCalcArea.Click += new System.EventHandler(this.Menu_Indication_ShowUnCalcArea_Click);
            // 
            // Menu_Indication_ShowLegend
            // 
            this.Menu_Indication_ShowLegend.Checked = true;
            this.Menu_Indication_ShowLegend.CheckOnClick = true;
            this.Menu_Indication_ShowLegend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowLegend.Name = "Menu_Indication_ShowLegend";
            this.Menu_Indication_ShowLegend.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowLegend.Text = "凡例の表示";
            this.Menu_Indication_ShowLegend.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowLegend_CheckedChanged);
            // 
            // Menu_Indication_ShowRuler
            // 
            this.Menu_Indication_ShowRuler.Checked = true;
            this.Menu_Indication_ShowRuler.CheckOnClick = true;
            this.Menu_Indication_ShowRuler.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Indication_ShowRuler.Name = "Menu_Indication_ShowRuler";
            this.Menu_Indication_ShowRuler.Size = new System.Drawing.Size(194, 22);
            this.Menu_Indication_ShowRuler.Text = "縮尺の表示";
            this.Menu_Indication_ShowRuler.CheckedChanged += new System.EventHandler(this.Menu_Indication_ShowRuler_CheckedChanged);
            // 
            // Menu_Option
            // 
            this.Menu_Option.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Option_InitFormPos,
            this.Menu_Option_DuctSelectOnDrag,
            this.Menu_Option_DepthPondingDisplaySetting,
            this.Menu_Option_IniFileHistory});
            this.Menu_Option.Name = "Menu_Option";
            this.Menu_Option.Size = new System.Drawing.Size(60, 20);
            this.Menu_Option.Text = "オプション";
            // 
            // Menu_Option_InitFormPos
            // 
            this.Menu_Option_InitFormPos.Name = "Menu_Option_InitFormPos";
            this.Menu_Option_InitFormPos.Size = new System.Drawing.Size(221, 22);
            this.Menu_Option_InitFormPos.Text = "画面表示位置を初期化する";
            this.Menu_Option_InitFormPos.Click += new System.EventHandler(this.Menu_Option_InitFormPos_Click);
            // 
            // Menu_Option_DuctSelectOnDrag
            // 
            this.Menu_Option_DuctSelectOnDrag.Checked = true;
            this.Menu_Option_DuctSelectOnDrag.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Menu_Option_DuctSelectOnDrag.Enabled = false;
            this.Menu_Option_DuctSelectOnDrag.Name = "Menu_Option_DuctSelectOnDrag";
            this.Menu_Option_DuctSelectOnDrag.Size = new System.Drawing.Size(221, 22);
            this.Menu_Option_DuctSelectOnDrag.Text = "管路選択をドラッグで行う";
            this.Menu_Option_DuctSelectOnDrag.Visible = false;
            this.Menu_Option_DuctSelectOnDrag.Click += new System.EventHandler(this.Menu_Option_DuctSelectOnDrag_Click);
            // 
            // Menu_Option_DepthPondingDisplaySetting
            // 
            this.Menu_Option_DepthPondingDisplaySetting.Name = "Menu_Option_DepthPondingDisplaySetting";
            this.Menu_Option_DepthPondingDisplaySetting.Size = new System.Drawing.Size(221, 22);
            this.Menu_Option_DepthPondingDisplaySetting.Text = "湛水深表示設定";
            this.Menu_Option_DepthPondingDisplaySetting.Click += new System.EventHandler(this.Menu_Option_DepthPondingDisplaySetting_Click);
            // 
            // Menu_Option_IniFileHistory
            // 
            this.Menu_Option_IniFileHistory.Name = "Menu_Option_IniFileHistory";
            this.Menu_Option_IniFileHistory.Size = new System.Drawing.Size(221, 22);
            this.Menu_Option_IniFileHistory.Text = "最近使ったファイルを初期化する";
            this.Menu_Option_IniFileHistory.Click += new System.EventHandler(this.Menu_Option_IniFileHistory_Click);
            // 
            // Menu_Flow
            // 
            this.Menu_Flow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Basic,
            this.Menu_Flow_River,
            this.Menu_Flow_Flood,
            this.Menu_Flow_Sewer,
            this.Menu_Flow_Calc});
            this.Menu_Flow.Enabled = false;
            this.Menu_Flow.Name = "Menu_Flow";
            this.Menu_Flow.Size = new System.Drawing.Size(44, 20);
            this.Menu_Flow.Text = "フロー";
            this.Menu_Flow.Visible = false;
            // 
            // Menu_Flow_Basic
            // 
            this.Menu_Flow_Basic.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Basic_Analyze,
            this.Menu_Flow_Basic_Map,
            this.Menu_Flow_Basic_Mesh,
            this.Menu_Flow_Basic_TimeOrder});
            this.Menu_Flow_Basic.Name = "Menu_Flow_Basic";
            this.Menu_Flow_Basic.Size = new System.Drawing.Size(122, 22);
            this.Menu_Flow_Basic.Text = "基本データ";
            // 
            // Menu_Flow_Basic_Analyze
            // 
            this.Menu_Flow_Basic_Analyze.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Basic_Analyze_InlandWaters,
            this.Menu_Flow_Basic_Analyze_OutsideWater,
            this.Menu_Flow_Basic_Analyze_InOutsideWater,
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv});
            this.Menu_Flow_Basic_Analyze.Name = "Menu_Flow_Basic_Analyze";
            this.Menu_Flow_Basic_Analyze.Size = new System.Drawing.Size(134, 22);
            this.Menu_Flow_Basic_Analyze.Text = "解析種別";
            // 
            // Menu_Flow_Basic_Analyze_InlandWaters
            // 
            this.Menu_Flow_Basic_Analyze_InlandWaters.Name = "Menu_Flow_Basic_Analyze_InlandWaters";
            this.Menu_Flow_Basic_Analyze_InlandWaters.Size = new System.Drawing.Size(118, 22);
            this.Menu_Flow_Basic_Analyze_InlandWaters.Tag = "2";
            this.Menu_Flow_Basic_Analyze_InlandWaters.Text = "内水";
            this.Menu_Flow_Basic_Analyze_InlandWaters.Click += new System.EventHandler(this.Menu_Flow_Basic_Analyze_ClassClick);
            // 
            // Menu_Flow_Basic_Analyze_OutsideWater
            // 
            this.Menu_Flow_Basic_Analyze_OutsideWater.Name = "Menu_Flow_Basic_Analyze_OutsideWater";
            this.Menu_Flow_Basic_Analyze_OutsideWater.Size = new System.Drawing.Size(118, 22);
            this.Menu_Flow_Basic_Analyze_OutsideWater.Tag = "1";
            this.Menu_Flow_Basic_Analyze_OutsideWater.Text = "外水";
            this.Menu_Flow_Basic_Analyze_OutsideWater.Click += new System.EventHandler(this.Menu_Flow_Basic_Analyze_ClassClick);
            // 
            // Menu_Flow_Basic_Analyze_InOutsideWater
            // 
            this.Menu_Flow_Basic_Analyze_InOutsideWater.Name = "Menu_Flow_Basic_Analyze_InOutsideWater";
            this.Menu_Flow_Basic_Analyze_InOutsideWater.Size = new System.Drawing.Size(118, 22);
            this.Menu_Flow_Basic_Analyze_InOutsideWater.Tag = "0";
            this.Menu_Flow_Basic_Analyze_InOutsideWater.Text = "内外水";
            this.Menu_Flow_Basic_Analyze_InOutsideWater.Click += new System.EventHandler(this.Menu_Flow_Basic_Analyze_ClassClick);
            // 
            // Menu_Flow_Basic_Analyze_RiverChannelWaterLv
            // 
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv.Name = "Menu_Flow_Basic_Analyze_RiverChannelWaterLv";
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv.Size = new System.Drawing.Size(118, 22);
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv.Tag = "3";
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv.Text = "河道水位";
            this.Menu_Flow_Basic_Analyze_RiverChannelWaterLv.Click += new System.EventHandler(this.Menu_Flow_Basic_Analyze_ClassClick);
            // 
            // Menu_Flow_Basic_Map
            // 
            this.Menu_Flow_Basic_Map.Name = "Menu_Flow_Basic_Map";
            this.Menu_Flow_Basic_Map.Size = new System.Drawing.Size(134, 22);
            this.Menu_Flow_Basic_Map.Text = "背景地図";
            // 
            // Menu_Flow_Basic_Mesh
            // 
            this.Menu_Flow_Basic_Mesh.Name = "Menu_Flow_Basic_Mesh";
            this.Menu_Flow_Basic_Mesh.Size = new System.Drawing.Size(134, 22);
            this.Menu_Flow_Basic_Mesh.Text = "メッシュ";
            // 
            // Menu_Flow_Basic_TimeOrder
            // 
            this.Menu_Flow_Basic_TimeOrder.Name = "Menu_Flow_Basic_TimeOrder";
            this.Menu_Flow_Basic_TimeOrder.Size = new System.Drawing.Size(134, 22);
            this.Menu_Flow_Basic_TimeOrder.Text = "時系列データ";
            // 
            // Menu_Flow_River
            // 
            this.Menu_Flow_River.Name = "Menu_Flow_River";
            this.Menu_Flow_River.Size = new System.Drawing.Size(122, 22);
            this.Menu_Flow_River.Text = "河道";
            this.Menu_Flow_River.Visible = false;
            // 
            // Menu_Flow_Flood
            // 
            this.Menu_Flow_Flood.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Flood_Rain,
            this.Menu_Flow_Flood_DmyMesh,
            this.Menu_Flow_Flood_Soil,
            this.Menu_Flow_Flood_Pump,
            this.Menu_Flow_Flood_WtrWay,
            this.Menu_Flow_Flood_WtrPump});
            this.Menu_Flow_Flood.Name = "Menu_Flow_Flood";
            this.Menu_Flow_Flood.Size = new System.Drawing.Size(122, 22);
            this.Menu_Flow_Flood.Text = "氾濫原";
            // 
            // Menu_Flow_Flood_Rain
            // 
            this.Menu_Flow_Flood_Rain.Name = "Menu_Flow_Flood_Rain";
            this.Menu_Flow_Flood_Rain.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_Rain.Text = "降雨";
            // 
            // Menu_Flow_Flood_DmyMesh
            // 
            this.Menu_Flow_Flood_DmyMesh.Name = "Menu_Flow_Flood_DmyMesh";
            this.Menu_Flow_Flood_DmyMesh.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_DmyMesh.Text = "ダミーメッシュ";
            // 
            // Menu_Flow_Flood_Soil
            // 
            this.Menu_Flow_Flood_Soil.Name = "Menu_Flow_Flood_Soil";
            this.Menu_Flow_Flood_Soil.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_Soil.Text = "盛土";
            // 
            // Menu_Flow_Flood_Pump
            // 
            this.Menu_Flow_Flood_Pump.Name = "Menu_Flow_Flood_Pump";
            this.Menu_Flow_Flood_Pump.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_Pump.Text = "ポンプ";
            // 
            // Menu_Flow_Flood_WtrWay
            // 
            this.Menu_Flow_Flood_WtrWay.Name = "Menu_Flow_Flood_WtrWay";
            this.Menu_Flow_Flood_WtrWay.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_WtrWay.Text = "水路";
            // 
            // Menu_Flow_Flood_WtrPump
            // 
            this.Menu_Flow_Flood_WtrPump.Name = "Menu_Flow_Flood_WtrPump";
            this.Menu_Flow_Flood_WtrPump.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Flood_WtrPump.Text = "水路ポンプ";
            // 
            // Menu_Flow_Sewer
            // 
            this.Menu_Flow_Sewer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Sewer_Manhole,
            this.Menu_Flow_Sewer_DuctLine,
            this.Menu_Flow_Sewer_DrainageWard});
            this.Menu_Flow_Sewer.Name = "Menu_Flow_Sewer";
            this.Menu_Flow_Sewer.Size = new System.Drawing.Size(122, 22);
            this.Menu_Flow_Sewer.Text = "下水道";
            // 
            // Menu_Flow_Sewer_Manhole
            // 
            this.Menu_Flow_Sewer_Manhole.Name = "Menu_Flow_Sewer_Manhole";
            this.Menu_Flow_Sewer_Manhole.Size = new System.Drawing.Size(106, 22);
            this.Menu_Flow_Sewer_Manhole.Text = "人孔";
            // 
            // Menu_Flow_Sewer_DuctLine
            // 
            this.Menu_Flow_Sewer_DuctLine.Name = "Menu_Flow_Sewer_DuctLine";
            this.Menu_Flow_Sewer_DuctLine.Size = new System.Drawing.Size(106, 22);
            this.Menu_Flow_Sewer_DuctLine.Text = "管路";
            // 
            // Menu_Flow_Sewer_DrainageWard
            // 
            this.Menu_Flow_Sewer_DrainageWard.Name = "Menu_Flow_Sewer_DrainageWard";
            this.Menu_Flow_Sewer_DrainageWard.Size = new System.Drawing.Size(106, 22);
            this.Menu_Flow_Sewer_DrainageWard.Text = "排水区";
            // 
            // Menu_Flow_Calc
            // 
            this.Menu_Flow_Calc.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Flow_Calc_TimeDefine,
            this.Menu_Flow_Calc_SaveFolder,
            this.Menu_Flow_Calc_AnalyzeStart});
            this.Menu_Flow_Calc.Name = "Menu_Flow_Calc";
            this.Menu_Flow_Calc.Size = new System.Drawing.Size(122, 22);
            this.Menu_Flow_Calc.Text = "計算";
            // 
            // Menu_Flow_Calc_TimeDefine
            // 
            this.Menu_Flow_Calc_TimeDefine.Name = "Menu_Flow_Calc_TimeDefine";
            this.Menu_Flow_Calc_TimeDefine.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Calc_TimeDefine.Text = "時間定義";
            // 
            // Menu_Flow_Calc_SaveFolder
            // 
            this.Menu_Flow_Calc_SaveFolder.Name = "Menu_Flow_Calc_SaveFolder";
            this.Menu_Flow_Calc_SaveFolder.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Calc_SaveFolder.Text = "保存フォルダ";
            this.Menu_Flow_Calc_SaveFolder.Click += new System.EventHandler(this.Menu_Flow_Calc_SaveFolder_Click);
            // 
            // Menu_Flow_Calc_AnalyzeStart
            // 
            this.Menu_Flow_Calc_AnalyzeStart.Name = "Menu_Flow_Calc_AnalyzeStart";
            this.Menu_Flow_Calc_AnalyzeStart.Size = new System.Drawing.Size(129, 22);
            this.Menu_Flow_Calc_AnalyzeStart.Text = "処理開始";
            // 
            // Menu_Help
            // 
            this.Menu_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Help_DebugLog,
            this.Menu_Help_Splash,
            this.Menu_Help_Manual,
            this.toolStripMenuItem2,
            this.Menu_Help_Portal,
            this.Menu_Help_Support,
            this.Menu_Help_Tech,
            this.toolStripMenuItem1,
            this.CheckNewUpdateExists,
            this.toolStripMenuItem3,
            this.Menu_Help_VerInfo});
            this.Menu_Help.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Menu_Help.Name = "Menu_Help";
            this.Menu_Help.Size = new System.Drawing.Size(46, 20);
            this.Menu_Help.Text = "ヘルプ";
            // 
            // Menu_Help_DebugLog
            // 
            this.Menu_Help_DebugLog.Name = "Menu_Help_DebugLog";
            this.Menu_Help_DebugLog.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_DebugLog.Text = "テスト画面";
            this.Menu_Help_DebugLog.Visible = false;
            this.Menu_Help_DebugLog.Click += new System.EventHandler(this.Menu_Help_DebugLog_Click);
            // 
            // Menu_Help_Splash
            // 
            this.Menu_Help_Splash.Name = "Menu_Help_Splash";
            this.Menu_Help_Splash.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_Splash.Text = "スプラッシュ";
            this.Menu_Help_Splash.Visible = false;
            this.Menu_Help_Splash.Click += new System.EventHandler(this.Menu_Help_Splash_Click);
            // 
            // Menu_Help_Manual
            // 
            this.Menu_Help_Manual.Name = "Menu_Help_Manual";
            this.Menu_Help_Manual.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_Manual.Text = "取り扱い説明書（PDF）";
            this.Menu_Help_Manual.Click += new System.EventHandler(this.Menu_Help_Manual_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(224, 6);
            // 
            // Menu_Help_Portal
            // 
            this.Menu_Help_Portal.Name = "Menu_Help_Portal";
            this.Menu_Help_Portal.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_Portal.Text = "氾濫解析ポータルサイト";
            this.Menu_Help_Portal.Click += new System.EventHandler(this.Menu_Help_Portal_Click);
            // 
            // Menu_Help_Support
            // 
            this.Menu_Help_Support.Name = "Menu_Help_Support";
            this.Menu_Help_Support.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_Support.Text = "サポートページ";
            this.Menu_Help_Support.Click += new System.EventHandler(this.Menu_Help_Support_Click);
            // 
            // Menu_Help_Tech
            // 
            this.Menu_Help_Tech.Name = "Menu_Help_Tech";
            this.Menu_Help_Tech.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_Tech.Text = "土木情報サービス「いさぼうネット」";
            this.Menu_Help_Tech.Click += new System.EventHandler(this.Menu_Help_Tech_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(224, 6);
            // 
            // CheckNewUpdateExists
            // 
            this.CheckNewUpdateExists.Name = "CheckNewUpdateExists";
            this.CheckNewUpdateExists.Size = new System.Drawing.Size(227, 22);
            this.CheckNewUpdateExists.Text = "アップデート確認";
            this.CheckNewUpdateExists.Click += new System.EventHandler(this.CheckNewUpdateExists_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(224, 6);
            // 
            // Menu_Help_VerInfo
            // 
            this.Menu_Help_VerInfo.Name = "Menu_Help_VerInfo";
            this.Menu_Help_VerInfo.Size = new System.Drawing.Size(227, 22);
            this.Menu_Help_VerInfo.Text = "バージョン情報";
            this.Menu_Help_VerInfo.Click += new System.EventHandler(this.tsmMenu_Help_VerInfo_Click);
            // 
            // EditObnodorPumpBase
            // 
            this.EditObnodorPumpBase.Dock = System.Windows.Forms.DockStyle.None;
            this.EditObnodorPumpBase.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditObnodorPumpBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditObnodorPumpBase,
            this.EditObnodorPumpBaseOfEditObnodorPumpBase});
            this.EditObnodorPumpBase.Location = new System.Drawing.Point(3, 24);
            this.EditObnodorPumpBase.Name = "EditObnodorPumpBase";
            this.EditObnodorPumpBase.Size = new System.Drawing.Size(88, 41);
            this.EditObnodorPumpBase.TabIndex = 16;
            this.EditObnodorPumpBase.Visible = false;
            this.EditObnodorPumpBase.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditObnodorPumpBase
            // 
            this.MapSelectItemOfEditObnodorPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditObnodorPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditObnodorPumpBase.Image")));
            this.MapSelectItemOfEditObnodorPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditObnodorPumpBase.Name = "MapSelectItemOfEditObnodorPumpBase";
            this.MapSelectItemOfEditObnodorPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditObnodorPumpBase.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditObnodorPumpBase.Text = "雨水ポンプ場を選択します。";
            this.MapSelectItemOfEditObnodorPumpBase.Visible = false;
            this.MapSelectItemOfEditObnodorPumpBase.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditObnodorPumpBaseOfEditObnodorPumpBase
            // 
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("EditObnodorPumpBaseOfEditObnodorPumpBase.Image")));
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Name = "EditObnodorPumpBaseOfEditObnodorPumpBase";
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Size = new System.Drawing.Size(38, 38);
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Text = "地図上に雨水ポンプ場を配置します。";
            this.EditObnodorPumpBaseOfEditObnodorPumpBase.Click += new System.EventHandler(this.tsbToolItems_Pump_Click);
            // 
            // EditObnodorAntiBorderLine
            // 
            this.EditObnodorAntiBorderLine.Dock = System.Windows.Forms.DockStyle.None;
            this.EditObnodorAntiBorderLine.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditObnodorAntiBorderLine.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditAntiLineOfEditObnodorAntiBorderLine});
            this.EditObnodorAntiBorderLine.Location = new System.Drawing.Point(3, 24);
            this.EditObnodorAntiBorderLine.Name = "EditObnodorAntiBorderLine";
            this.EditObnodorAntiBorderLine.Size = new System.Drawing.Size(50, 41);
            this.EditObnodorAntiBorderLine.TabIndex = 13;
            this.EditObnodorAntiBorderLine.Visible = false;
            // 
            // EditAntiLineOfEditObnodorAntiBorderLine
            // 
            this.EditAntiLineOfEditObnodorAntiBorderLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditAntiLineOfEditObnodorAntiBorderLine.Image = ((System.Drawing.Image)(resources.GetObject("EditAntiLineOfEditObnodorAntiBorderLine.Image")));
            this.EditAntiLineOfEditObnodorAntiBorderLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditAntiLineOfEditObnodorAntiBorderLine.Name = "EditAntiLineOfEditObnodorAntiBorderLine";
            this.EditAntiLineOfEditObnodorAntiBorderLine.Padding = new System.Windows.Forms.Padding(1);
            this.EditAntiLineOfEditObnodorAntiBorderLine.Size = new System.Drawing.Size(38, 38);
            this.EditAntiLineOfEditObnodorAntiBorderLine.Text = "流入出防止境界線を編集します";
            this.EditAntiLineOfEditObnodorAntiBorderLine.Click += new System.EventHandler(this.tsbToolItems_DummyMesh_Click);
            // 
            // EditEmBank
            // 
            this.EditEmBank.Dock = System.Windows.Forms.DockStyle.None;
            this.EditEmBank.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditEmBank.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditEmBank,
            this.EditSingleLineOfEditEmBank,
            this.EditBulkLineOfEditEmBank,
            this.EditEmBankDelete});
            this.EditEmBank.Location = new System.Drawing.Point(3, 24);
            this.EditEmBank.Name = "EditEmBank";
            this.EditEmBank.Size = new System.Drawing.Size(162, 41);
            this.EditEmBank.TabIndex = 15;
            this.EditEmBank.Visible = false;
            this.EditEmBank.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditEmBank
            // 
            this.MapSelectItemOfEditEmBank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditEmBank.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditEmBank.Image")));
            this.MapSelectItemOfEditEmBank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditEmBank.Name = "MapSelectItemOfEditEmBank";
            this.MapSelectItemOfEditEmBank.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditEmBank.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditEmBank.Text = "盛り土を選択します。";
            this.MapSelectItemOfEditEmBank.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditSingleLineOfEditEmBank
            // 
            this.EditSingleLineOfEditEmBank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditSingleLineOfEditEmBank.Image = ((System.Drawing.Image)(resources.GetObject("EditSingleLineOfEditEmBank.Image")));
            this.EditSingleLineOfEditEmBank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditSingleLineOfEditEmBank.Name = "EditSingleLineOfEditEmBank";
            this.EditSingleLineOfEditEmBank.Padding = new System.Windows.Forms.Padding(1);
            this.EditSingleLineOfEditEmBank.Size = new System.Drawing.Size(38, 38);
            this.EditSingleLineOfEditEmBank.Text = "盛土を配置します。";
            this.EditSingleLineOfEditEmBank.Click += new System.EventHandler(this.EditSingleLineOfEditEmBank_Click);
            // 
            // EditBulkLineOfEditEmBank
            // 
            this.EditBulkLineOfEditEmBank.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditBulkLineOfEditEmBank.Image = ((System.Drawing.Image)(resources.GetObject("EditBulkLineOfEditEmBank.Image")));
            this.EditBulkLineOfEditEmBank.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditBulkLineOfEditEmBank.Name = "EditBulkLineOfEditEmBank";
            this.EditBulkLineOfEditEmBank.Padding = new System.Windows.Forms.Padding(1);
            this.EditBulkLineOfEditEmBank.Size = new System.Drawing.Size(38, 38);
            this.EditBulkLineOfEditEmBank.Text = "盛土を連続配置します。";
            this.EditBulkLineOfEditEmBank.Click += new System.EventHandler(this.EditBulkLineOfEditEmBank_Click);
            // 
            // EditEmBankDelete
            // 
            this.EditEmBankDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditEmBankDelete.Image = ((System.Drawing.Image)(resources.GetObject("EditEmBankDelete.Image")));
            this.EditEmBankDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditEmBankDelete.Name = "EditEmBankDelete";
            this.EditEmBankDelete.Size = new System.Drawing.Size(36, 38);
            this.EditEmBankDelete.Text = "盛土を削除します。";
            this.EditEmBankDelete.Click += new System.EventHandler(this.EditEmBankDelete_Click);
            // 
            // EditIxraVioSgPumpBase
            // 
            this.EditIxraVioSgPumpBase.Dock = System.Windows.Forms.DockStyle.None;
            this.EditIxraVioSgPumpBase.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditIxraVioSgPumpBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditIxraVioSgPumpBase,
            this.EditPumpBaseOfEditIxravioSgPumpBase,
            this.EditIxravioSgPumpBaseDelete});
            this.EditIxraVioSgPumpBase.Location = new System.Drawing.Point(3, 24);
            this.EditIxraVioSgPumpBase.Name = "EditIxraVioSgPumpBase";
            this.EditIxraVioSgPumpBase.Size = new System.Drawing.Size(124, 41);
            this.EditIxraVioSgPumpBase.TabIndex = 19;
            this.EditIxraVioSgPumpBase.Visible = false;
            this.EditIxraVioSgPumpBase.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditIxraVioSgPumpBase
            // 
            this.MapSelectItemOfEditIxraVioSgPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditIxraVioSgPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditIxraVioSgPumpBase.Image")));
            this.MapSelectItemOfEditIxraVioSgPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditIxraVioSgPumpBase.Name = "MapSelectItemOfEditIxraVioSgPumpBase";
            this.MapSelectItemOfEditIxraVioSgPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditIxraVioSgPumpBase.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditIxraVioSgPumpBase.Text = "排水機場(下水路)を選択します。";
            this.MapSelectItemOfEditIxraVioSgPumpBase.Visible = false;
            this.MapSelectItemOfEditIxraVioSgPumpBase.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditPumpBaseOfEditIxravioSgPumpBase
            // 
            this.EditPumpBaseOfEditIxravioSgPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditPumpBaseOfEditIxravioSgPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("EditPumpBaseOfEditIxravioSgPumpBase.Image")));
            this.EditPumpBaseOfEditIxravioSgPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditPumpBaseOfEditIxravioSgPumpBase.Name = "EditPumpBaseOfEditIxravioSgPumpBase";
            this.EditPumpBaseOfEditIxravioSgPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.EditPumpBaseOfEditIxravioSgPumpBase.Size = new System.Drawing.Size(38, 38);
            this.EditPumpBaseOfEditIxravioSgPumpBase.Text = "地図上に排水機場(下水路)を配置します。";
            this.EditPumpBaseOfEditIxravioSgPumpBase.Click += new System.EventHandler(this.tsbToolItems_PumpIxravioSewage_Click);
            // 
            // EditIxravioSgPumpBaseDelete
            // 
            this.EditIxravioSgPumpBaseDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditIxravioSgPumpBaseDelete.Image = ((System.Drawing.Image)(resources.GetObject("EditIxravioSgPumpBaseDelete.Image")));
            this.EditIxravioSgPumpBaseDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditIxravioSgPumpBaseDelete.Name = "EditIxravioSgPumpBaseDelete";
            this.EditIxravioSgPumpBaseDelete.Size = new System.Drawing.Size(36, 38);
            this.EditIxravioSgPumpBaseDelete.Text = "地図上の排水機場(下水路)を削除します。";
            this.EditIxravioSgPumpBaseDelete.Click += new System.EventHandler(this.EditIxravioSgPumpBaseDelete_Click);
            // 
            // EditDrainManHole
            // 
            this.EditDrainManHole.Dock = System.Windows.Forms.DockStyle.None;
            this.EditDrainManHole.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditDrainManHole.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditDrainManHole,
            this.EditManHoleOfEditDrainManHole,
            this.EditManHoleDeleteOfRange});
            this.EditDrainManHole.Location = new System.Drawing.Point(3, 24);
            this.EditDrainManHole.Name = "EditDrainManHole";
            this.EditDrainManHole.Size = new System.Drawing.Size(124, 41);
            this.EditDrainManHole.TabIndex = 18;
            this.EditDrainManHole.Visible = false;
            this.EditDrainManHole.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditDrainManHole
            // 
            this.MapSelectItemOfEditDrainManHole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditDrainManHole.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditDrainManHole.Image")));
            this.MapSelectItemOfEditDrainManHole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditDrainManHole.Name = "MapSelectItemOfEditDrainManHole";
            this.MapSelectItemOfEditDrainManHole.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditDrainManHole.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditDrainManHole.Text = "人孔を選択します";
            this.MapSelectItemOfEditDrainManHole.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditManHoleOfEditDrainManHole
            // 
            this.EditManHoleOfEditDrainManHole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditManHoleOfEditDrainManHole.Image = ((System.Drawing.Image)(resources.GetObject("EditManHoleOfEditDrainManHole.Image")));
            this.EditManHoleOfEditDrainManHole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditManHoleOfEditDrainManHole.Name = "EditManHoleOfEditDrainManHole";
            this.EditManHoleOfEditDrainManHole.Padding = new System.Windows.Forms.Padding(1);
            this.EditManHoleOfEditDrainManHole.Size = new System.Drawing.Size(38, 38);
            this.EditManHoleOfEditDrainManHole.Text = "地図上に人孔を配置します。";
            this.EditManHoleOfEditDrainManHole.Click += new System.EventHandler(this.EditManHoleOfEditDrainManHole_Click);
            // 
            // EditManHoleDeleteOfRange
            // 
            this.EditManHoleDeleteOfRange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditManHoleDeleteOfRange.Image = ((System.Drawing.Image)(resources.GetObject("EditManHoleDeleteOfRange.Image")));
            this.EditManHoleDeleteOfRange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditManHoleDeleteOfRange.Name = "EditManHoleDeleteOfRange";
            this.EditManHoleDeleteOfRange.Size = new System.Drawing.Size(36, 38);
            this.EditManHoleDeleteOfRange.Text = "地図上の人孔を削除します。";
            this.EditManHoleDeleteOfRange.Click += new System.EventHandler(this.EditManHoleDeleteOfRange_Click);
            // 
            // EditWeatherStation
            // 
            this.EditWeatherStation.Dock = System.Windows.Forms.DockStyle.None;
            this.EditWeatherStation.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditWeatherStation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditObnodorWStation,
            this.EditObnodorWeatherStation});
            this.EditWeatherStation.Location = new System.Drawing.Point(3, 24);
            this.EditWeatherStation.Name = "EditWeatherStation";
            this.EditWeatherStation.Size = new System.Drawing.Size(88, 41);
            this.EditWeatherStation.TabIndex = 13;
            this.EditWeatherStation.Visible = false;
            this.EditWeatherStation.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditObnodorWStation
            // 
            this.MapSelectItemOfEditObnodorWStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditObnodorWStation.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditObnodorWStation.Image")));
            this.MapSelectItemOfEditObnodorWStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditObnodorWStation.Name = "MapSelectItemOfEditObnodorWStation";
            this.MapSelectItemOfEditObnodorWStation.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditObnodorWStation.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditObnodorWStation.Text = "降雨観測所を選択します";
            this.MapSelectItemOfEditObnodorWStation.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditObnodorWeatherStation
            // 
            this.EditObnodorWeatherStation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditObnodorWeatherStation.Image = ((System.Drawing.Image)(resources.GetObject("EditObnodorWeatherStation.Image")));
            this.EditObnodorWeatherStation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditObnodorWeatherStation.Name = "EditObnodorWeatherStation";
            this.EditObnodorWeatherStation.Padding = new System.Windows.Forms.Padding(1);
            this.EditObnodorWeatherStation.Size = new System.Drawing.Size(38, 38);
            this.EditObnodorWeatherStation.Text = "降雨観測所を編集します";
            this.EditObnodorWeatherStation.Click += new System.EventHandler(this.tsbToolItems_RainObservation_Click);
            // 
            // EditIxraVioWwPumpBase
            // 
            this.EditIxraVioWwPumpBase.Dock = System.Windows.Forms.DockStyle.None;
            this.EditIxraVioWwPumpBase.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditIxraVioWwPumpBase.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditIxraVioWwPumpBase,
            this.EditPumpBaseOfEditIxraVioWwPumpBase,
            this.EditIxraVioWwPumpBaseDelete});
            this.EditIxraVioWwPumpBase.Location = new System.Drawing.Point(3, 24);
            this.EditIxraVioWwPumpBase.Name = "EditIxraVioWwPumpBase";
            this.EditIxraVioWwPumpBase.Size = new System.Drawing.Size(124, 41);
            this.EditIxraVioWwPumpBase.TabIndex = 19;
            this.EditIxraVioWwPumpBase.Visible = false;
            this.EditIxraVioWwPumpBase.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditIxraVioWwPumpBase
            // 
            this.MapSelectItemOfEditIxraVioWwPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditIxraVioWwPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditIxraVioWwPumpBase.Image")));
            this.MapSelectItemOfEditIxraVioWwPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditIxraVioWwPumpBase.Name = "MapSelectItemOfEditIxraVioWwPumpBase";
            this.MapSelectItemOfEditIxraVioWwPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditIxraVioWwPumpBase.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditIxraVioWwPumpBase.Text = "排水機場(開水路)を選択します。";
            this.MapSelectItemOfEditIxraVioWwPumpBase.Visible = false;
            this.MapSelectItemOfEditIxraVioWwPumpBase.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditPumpBaseOfEditIxraVioWwPumpBase
            // 
            this.EditPumpBaseOfEditIxraVioWwPumpBase.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Image = ((System.Drawing.Image)(resources.GetObject("EditPumpBaseOfEditIxraVioWwPumpBase.Image")));
            this.EditPumpBaseOfEditIxraVioWwPumpBase.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Name = "EditPumpBaseOfEditIxraVioWwPumpBase";
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Padding = new System.Windows.Forms.Padding(1);
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Size = new System.Drawing.Size(38, 38);
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Text = "地図上に排水機場(開水路)を配置します。";
            this.EditPumpBaseOfEditIxraVioWwPumpBase.Click += new System.EventHandler(this.tsbToolItems_PumpIxravioWaterWay_Click);
            // 
            // EditIxraVioWwPumpBaseDelete
            // 
            this.EditIxraVioWwPumpBaseDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditIxraVioWwPumpBaseDelete.Image = ((System.Drawing.Image)(resources.GetObject("EditIxraVioWwPumpBaseDelete.Image")));
            this.EditIxraVioWwPumpBaseDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditIxraVioWwPumpBaseDelete.Name = "EditIxraVioWwPumpBaseDelete";
            this.EditIxraVioWwPumpBaseDelete.Size = new System.Drawing.Size(36, 38);
            this.EditIxraVioWwPumpBaseDelete.Text = "地図上の排水機場(開水路)を削除します。";
            this.EditIxraVioWwPumpBaseDelete.Click += new System.EventHandler(this.EditIxraVioWwPumpBaseDelete_Click);
            // 
            // tsToolMenuBar
            // 
            this.tsToolMenuBar.CanOverflow = false;
            this.tsToolMenuBar.Dock = System.Windows.Forms.DockStyle.None;
            this.tsToolMenuBar.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsToolMenuBar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsToolMenuBar.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tsToolMenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolBarEngineClassTitle,
            this.tsbToolMenu_Spliter002,
            this.tsbToolMenu_MapSelectItem,
            this.tsbToolMenu_MapMove,
            this.tsbToolMenu_Spliter001,
            this.tsbToolMenu_ZoomToBox,
            this.tsbToolMenu_MapZoomToExtents,
            this.tsbToolMenu_ChoiceMapMeshArea,
            this.tsbToolMenu_MapChoice,
            this.tsbToolMenu_Spliter003,
            this.tsbToolMenu_ImageCapture,
            this.ExportCadFile});
            this.tsToolMenuBar.Location = new System.Drawing.Point(3, 24);
            this.tsToolMenuBar.Name = "tsToolMenuBar";
            this.tsToolMenuBar.Padding = new System.Windows.Forms.Padding(1);
            this.tsToolMenuBar.Size = new System.Drawing.Size(283, 33);
            this.tsToolMenuBar.TabIndex = 6;
            this.tsToolMenuBar.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // ToolBarEngineClassTitle
            // 
            this.ToolBarEngineClassTitle.BackColor = System.Drawing.Color.Black;
            this.ToolBarEngineClassTitle.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ToolBarEngineClassTitle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ToolBarEngineClassTitle.Name = "ToolBarEngineClassTitle";
            this.ToolBarEngineClassTitle.Size = new System.Drawing.Size(90, 28);
            this.ToolBarEngineClassTitle.Text = "X-Ixravio";
            // 
            // tsbToolMenu_Spliter002
            // 
            this.tsbToolMenu_Spliter002.Name = "tsbToolMenu_Spliter002";
            this.tsbToolMenu_Spliter002.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbToolMenu_MapSelectItem
            // 
            this.tsbToolMenu_MapSelectItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_MapSelectItem.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_MapSelectItem.Image")));
            this.tsbToolMenu_MapSelectItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_MapSelectItem.Name = "tsbToolMenu_MapSelectItem";
            this.tsbToolMenu_MapSelectItem.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_MapSelectItem.Text = "地図上の項目を選択します。";
            this.tsbToolMenu_MapSelectItem.Visible = false;
            this.tsbToolMenu_MapSelectItem.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // tsbToolMenu_MapMove
            // 
            this.tsbToolMenu_MapMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_MapMove.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_MapMove.Image")));
            this.tsbToolMenu_MapMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_MapMove.Name = "tsbToolMenu_MapMove";
            this.tsbToolMenu_MapMove.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_MapMove.Text = "地図をドラッグ移動します。";
            this.tsbToolMenu_MapMove.Visible = false;
            this.tsbToolMenu_MapMove.Click += new System.EventHandler(this.tsbToolMenu_MapMove_Click);
            // 
            // tsbToolMenu_Spliter001
            // 
            this.tsbToolMenu_Spliter001.Name = "tsbToolMenu_Spliter001";
            this.tsbToolMenu_Spliter001.Size = new System.Drawing.Size(6, 31);
            this.tsbToolMenu_Spliter001.Visible = false;
            // 
            // tsbToolMenu_ZoomToBox
            // 
            this.tsbToolMenu_ZoomToBox.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_ZoomToBox.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_ZoomToBox.Image")));
            this.tsbToolMenu_ZoomToBox.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_ZoomToBox.Name = "tsbToolMenu_ZoomToBox";
            this.tsbToolMenu_ZoomToBox.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_ZoomToBox.Text = "地図上の指定範囲を拡大表示します。";
            this.tsbToolMenu_ZoomToBox.Click += new System.EventHandler(this.tsbToolMenu_ZoomToBox_Click);
            // 
            // tsbToolMenu_MapZoomToExtents
            // 
            this.tsbToolMenu_MapZoomToExtents.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_MapZoomToExtents.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_MapZoomToExtents.Image")));
            this.tsbToolMenu_MapZoomToExtents.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_MapZoomToExtents.Name = "tsbToolMenu_MapZoomToExtents";
            this.tsbToolMenu_MapZoomToExtents.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_MapZoomToExtents.Text = "地図全体を表示";
            this.tsbToolMenu_MapZoomToExtents.ToolTipText = "地図全体を表示";
            this.tsbToolMenu_MapZoomToExtents.Click += new System.EventHandler(this.tsbToolMenu_MapZoomToExtents_Click);
            // 
            // tsbToolMenu_ChoiceMapMeshArea
            // 
            this.tsbToolMenu_ChoiceMapMeshArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_ChoiceMapMeshArea.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_ChoiceMapMeshArea.Image")));
            this.tsbToolMenu_ChoiceMapMeshArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_ChoiceMapMeshArea.Name = "tsbToolMenu_ChoiceMapMeshArea";
            this.tsbToolMenu_ChoiceMapMeshArea.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_ChoiceMapMeshArea.Text = "地図上のメッシュを表示します。";
            this.tsbToolMenu_ChoiceMapMeshArea.Click += new System.EventHandler(this.tsbToolMenu_ChoiceMapMeshArea_Click);
            // 
            // tsbToolMenu_MapChoice
            // 
            this.tsbToolMenu_MapChoice.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_MapChoice.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_MapChoice.Image")));
            this.tsbToolMenu_MapChoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_MapChoice.Name = "tsbToolMenu_MapChoice";
            this.tsbToolMenu_MapChoice.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_MapChoice.Text = "背景地図を選択します。";
            this.tsbToolMenu_MapChoice.Click += new System.EventHandler(this.tsbToolMenu_MapChoice_Click);
            // 
            // tsbToolMenu_Spliter003
            // 
            this.tsbToolMenu_Spliter003.Name = "tsbToolMenu_Spliter003";
            this.tsbToolMenu_Spliter003.Size = new System.Drawing.Size(6, 31);
            // 
            // tsbToolMenu_ImageCapture
            // 
            this.tsbToolMenu_ImageCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolMenu_ImageCapture.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolMenu_ImageCapture.Image")));
            this.tsbToolMenu_ImageCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolMenu_ImageCapture.Name = "tsbToolMenu_ImageCapture";
            this.tsbToolMenu_ImageCapture.Size = new System.Drawing.Size(28, 28);
            this.tsbToolMenu_ImageCapture.Text = "地図を画像出力します。";
            this.tsbToolMenu_ImageCapture.Click += new System.EventHandler(this.tsbToolMenu_ImageCapture_Click);
            // 
            // ExportCadFile
            // 
            this.ExportCadFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExportCadFile.Image = ((System.Drawing.Image)(resources.GetObject("ExportCadFile.Image")));
            this.ExportCadFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportCadFile.Name = "ExportCadFile";
            this.ExportCadFile.Size = new System.Drawing.Size(28, 28);
            this.ExportCadFile.Text = "背景地図、湛水深等をCADファイル出力します、";
            this.ExportCadFile.Click += new System.EventHandler(this.ExportCadFile_Click);
            // 
            // EditObnodorSewage
            // 
            this.EditObnodorSewage.Dock = System.Windows.Forms.DockStyle.None;
            this.EditObnodorSewage.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditObnodorSewage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditObnodorSewage,
            this.toolStripSeparator5,
            this.LinkDuctLineOfEditObnodorSewage});
            this.EditObnodorSewage.Location = new System.Drawing.Point(3, 24);
            this.EditObnodorSewage.Name = "EditObnodorSewage";
            this.EditObnodorSewage.Size = new System.Drawing.Size(94, 41);
            this.EditObnodorSewage.TabIndex = 17;
            this.EditObnodorSewage.Visible = false;
            this.EditObnodorSewage.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditObnodorSewage
            // 
            this.MapSelectItemOfEditObnodorSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditObnodorSewage.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditObnodorSewage.Image")));
            this.MapSelectItemOfEditObnodorSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditObnodorSewage.Name = "MapSelectItemOfEditObnodorSewage";
            this.MapSelectItemOfEditObnodorSewage.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditObnodorSewage.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditObnodorSewage.Text = "下水路を選択します";
            this.MapSelectItemOfEditObnodorSewage.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 41);
            // 
            // LinkDuctLineOfEditObnodorSewage
            // 
            this.LinkDuctLineOfEditObnodorSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.LinkDuctLineOfEditObnodorSewage.Image = ((System.Drawing.Image)(resources.GetObject("LinkDuctLineOfEditObnodorSewage.Image")));
            this.LinkDuctLineOfEditObnodorSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.LinkDuctLineOfEditObnodorSewage.Name = "LinkDuctLineOfEditObnodorSewage";
            this.LinkDuctLineOfEditObnodorSewage.Padding = new System.Windows.Forms.Padding(1);
            this.LinkDuctLineOfEditObnodorSewage.Size = new System.Drawing.Size(38, 38);
            this.LinkDuctLineOfEditObnodorSewage.Text = "地図上の人孔を繋ぎ管路を配置します。";
            this.LinkDuctLineOfEditObnodorSewage.Click += new System.EventHandler(this.tsbToolItems_DuctLine_Click);
            // 
            // tsDepthPonding
            // 
            this.tsDepthPonding.Dock = System.Windows.Forms.DockStyle.None;
            this.tsDepthPonding.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsDepthPonding.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tsDepthPonding.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tsDepthPonding.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbDepthPond_MoveFirst,
            this.tsbDepthPond_MovePrevious,
            this.tscDepthPond_MoveOrder,
            this.tsbDepthPond_MoveNext,
            this.tsbDepthPond_MoveLast,
            this.tsDepthPonding_Spliter001,
            this.ViewStateOfObnodorMaxDepthPond,
            this.tsbDepthPond_MakeAviFile,
            this.tsDepthPonding_Spliter002,
            this.PointerOftsDepthPonding,
            this.tsbDepthPond_MHWaterLvGraph,
            this.tsbDepthPond_DuctWaterLvGraph,
            this.tsbDepthPond_RiverWaterLvGraph});
            this.tsDepthPonding.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsDepthPonding.Location = new System.Drawing.Point(286, 24);
            this.tsDepthPonding.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsDepthPonding.Name = "tsDepthPonding";
            this.tsDepthPonding.Size = new System.Drawing.Size(483, 31);
            this.tsDepthPonding.TabIndex = 10;
            this.tsDepthPonding.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // tsbDepthPond_MoveFirst
            // 
            this.tsbDepthPond_MoveFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MoveFirst.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MoveFirst.Image")));
            this.tsbDepthPond_MoveFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MoveFirst.Name = "tsbDepthPond_MoveFirst";
            this.tsbDepthPond_MoveFirst.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MoveFirst.ToolTipText = "計算開始時刻の湛水深図を表示します。";
            this.tsbDepthPond_MoveFirst.Click += new System.EventHandler(this.tsbDepthPond_MoveFirst_Click);
            // 
            // tsbDepthPond_MovePrevious
            // 
            this.tsbDepthPond_MovePrevious.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MovePrevious.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MovePrevious.Image")));
            this.tsbDepthPond_MovePrevious.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MovePrevious.Name = "tsbDepthPond_MovePrevious";
            this.tsbDepthPond_MovePrevious.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MovePrevious.ToolTipText = "1つ前の湛水深図を表示します。";
            this.tsbDepthPond_MovePrevious.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbDepthPond_MovePrevious_MouseDown);
            this.tsbDepthPond_MovePrevious.MouseLeave += new System.EventHandler(this.tsbDepthPond_MovePrevious_MouseLeave);
            this.tsbDepthPond_MovePrevious.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsbDepthPond_MovePrevious_MouseUp);
            // 
            // tscDepthPond_MoveOrder
            // 
            this.tscDepthPond_MoveOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscDepthPond_MoveOrder.DropDownWidth = 200;
            this.tscDepthPond_MoveOrder.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tscDepthPond_MoveOrder.MaxDropDownItems = 20;
            this.tscDepthPond_MoveOrder.Name = "tscDepthPond_MoveOrder";
            this.tscDepthPond_MoveOrder.Size = new System.Drawing.Size(205, 31);
            this.tscDepthPond_MoveOrder.ToolTipText = "湛水深図の計算時刻を表示します。";
            this.tscDepthPond_MoveOrder.SelectedIndexChanged += new System.EventHandler(this.tscDepthPond_MoveOrder_SelectedIndexChanged);
            // 
            // tsbDepthPond_MoveNext
            // 
            this.tsbDepthPond_MoveNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MoveNext.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MoveNext.Image")));
            this.tsbDepthPond_MoveNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MoveNext.Name = "tsbDepthPond_MoveNext";
            this.tsbDepthPond_MoveNext.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MoveNext.ToolTipText = "1つ後の湛水深図を表示します。";
            this.tsbDepthPond_MoveNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbDepthPond_MoveNext_MouseDown);
            this.tsbDepthPond_MoveNext.MouseLeave += new System.EventHandler(this.tsbDepthPond_MoveNext_MouseLeave);
            this.tsbDepthPond_MoveNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsbDepthPond_MoveNext_MouseUp);
            // 
            // tsbDepthPond_MoveLast
            // 
            this.tsbDepthPond_MoveLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MoveLast.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MoveLast.Image")));
            this.tsbDepthPond_MoveLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MoveLast.Name = "tsbDepthPond_MoveLast";
            this.tsbDepthPond_MoveLast.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MoveLast.ToolTipText = "計算終了時刻の湛水深図を表示します。";
            this.tsbDepthPond_MoveLast.Click += new System.EventHandler(this.tsbDepthPond_MoveLast_Click);
            // 
            // tsDepthPonding_Spliter001
            // 
            this.tsDepthPonding_Spliter001.Name = "tsDepthPonding_Spliter001";
            this.tsDepthPonding_Spliter001.Size = new System.Drawing.Size(6, 31);
            // 
            // ViewStateOfObnodorMaxDepthPond
            // 
            this.ViewStateOfObnodorMaxDepthPond.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfObnodorMaxDepthPond.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfObnodorMaxDepthPond.Image")));
            this.ViewStateOfObnodorMaxDepthPond.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfObnodorMaxDepthPond.Name = "ViewStateOfObnodorMaxDepthPond";
            this.ViewStateOfObnodorMaxDepthPond.Size = new System.Drawing.Size(28, 28);
            this.ViewStateOfObnodorMaxDepthPond.ToolTipText = "最大湛水深図を表示します";
            this.ViewStateOfObnodorMaxDepthPond.Visible = false;
            this.ViewStateOfObnodorMaxDepthPond.Click += new System.EventHandler(this.tsbDepthPond_MaxDepthPond_Click);
            // 
            // tsbDepthPond_MakeAviFile
            // 
            this.tsbDepthPond_MakeAviFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MakeAviFile.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MakeAviFile.Image")));
            this.tsbDepthPond_MakeAviFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MakeAviFile.Name = "tsbDepthPond_MakeAviFile";
            this.tsbDepthPond_MakeAviFile.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MakeAviFile.Text = "動画ファイルを作成します。";
            this.tsbDepthPond_MakeAviFile.Click += new System.EventHandler(this.tsbDepthPond_MakeAviFile_Click);
            // 
            // tsDepthPonding_Spliter002
            // 
            this.tsDepthPonding_Spliter002.Name = "tsDepthPonding_Spliter002";
            this.tsDepthPonding_Spliter002.Size = new System.Drawing.Size(6, 31);
            // 
            // PointerOftsDepthPonding
            // 
            this.PointerOftsDepthPonding.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PointerOftsDepthPonding.Image = ((System.Drawing.Image)(resources.GetObject("PointerOftsDepthPonding.Image")));
            this.PointerOftsDepthPonding.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PointerOftsDepthPonding.Name = "PointerOftsDepthPonding";
            this.PointerOftsDepthPonding.Size = new System.Drawing.Size(28, 28);
            this.PointerOftsDepthPonding.Text = "地図上の項目を選択します。";
            this.PointerOftsDepthPonding.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // tsbDepthPond_MHWaterLvGraph
            // 
            this.tsbDepthPond_MHWaterLvGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_MHWaterLvGraph.Enabled = false;
            this.tsbDepthPond_MHWaterLvGraph.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_MHWaterLvGraph.Image")));
            this.tsbDepthPond_MHWaterLvGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_MHWaterLvGraph.Name = "tsbDepthPond_MHWaterLvGraph";
            this.tsbDepthPond_MHWaterLvGraph.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_MHWaterLvGraph.Text = "人孔時系列水位を表示します。";
            this.tsbDepthPond_MHWaterLvGraph.Click += new System.EventHandler(this.tsbDepthPond_MHWaterLvGraph_Click);
            // 
            // tsbDepthPond_DuctWaterLvGraph
            // 
            this.tsbDepthPond_DuctWaterLvGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_DuctWaterLvGraph.Enabled = false;
            this.tsbDepthPond_DuctWaterLvGraph.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_DuctWaterLvGraph.Image")));
            this.tsbDepthPond_DuctWaterLvGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_DuctWaterLvGraph.Name = "tsbDepthPond_DuctWaterLvGraph";
            this.tsbDepthPond_DuctWaterLvGraph.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_DuctWaterLvGraph.Text = "管路水位縦断図を表示します。";
            this.tsbDepthPond_DuctWaterLvGraph.ToolTipText = "管路水位縦断図を表示します。";
            this.tsbDepthPond_DuctWaterLvGraph.Click += new System.EventHandler(this.tsbDepthPond_DuctWaterLvGraph_Click);
            // 
            // tsbDepthPond_RiverWaterLvGraph
            // 
            this.tsbDepthPond_RiverWaterLvGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDepthPond_RiverWaterLvGraph.Enabled = false;
            this.tsbDepthPond_RiverWaterLvGraph.Image = ((System.Drawing.Image)(resources.GetObject("tsbDepthPond_RiverWaterLvGraph.Image")));
            this.tsbDepthPond_RiverWaterLvGraph.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDepthPond_RiverWaterLvGraph.Name = "tsbDepthPond_RiverWaterLvGraph";
            this.tsbDepthPond_RiverWaterLvGraph.Size = new System.Drawing.Size(28, 28);
            this.tsbDepthPond_RiverWaterLvGraph.Text = "河川水位縦断図を表示します。";
            this.tsbDepthPond_RiverWaterLvGraph.Click += new System.EventHandler(this.tsbDepthPond_RiverWaterLvGraph_Click);
            // 
            // LayerViewState
            // 
            this.LayerViewState.Dock = System.Windows.Forms.DockStyle.None;
            this.LayerViewState.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.LayerViewState.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewStateOfDepth,
            this.ViewStateOfCurrentVelocity,
            this.ViewStateOfCurrentDirection,
            this.toolStripSeparator1,
            this.ViewStateOfMaxDepth,
            this.ViewStateOfMaxCurrentVelocity,
            this.ViewStateOfMaxCurrentDirection,
            this.ExportCsv});
            this.LayerViewState.Location = new System.Drawing.Point(769, 24);
            this.LayerViewState.Name = "LayerViewState";
            this.LayerViewState.Size = new System.Drawing.Size(235, 35);
            this.LayerViewState.TabIndex = 21;
            // 
            // ViewStateOfDepth
            // 
            this.ViewStateOfDepth.CheckOnClick = true;
            this.ViewStateOfDepth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfDepth.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfDepth.Image")));
            this.ViewStateOfDepth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfDepth.Name = "ViewStateOfDepth";
            this.ViewStateOfDepth.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfDepth.Text = "湛水深の表示・非表示設定";
            this.ViewStateOfDepth.ToolTipText = "湛水深の表示・非表示設定";
            this.ViewStateOfDepth.Click += new System.EventHandler(this.ViewStateOfDepth_Click);
            // 
            // ViewStateOfCurrentVelocity
            // 
            this.ViewStateOfCurrentVelocity.CheckOnClick = true;
            this.ViewStateOfCurrentVelocity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfCurrentVelocity.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfCurrentVelocity.Image")));
            this.ViewStateOfCurrentVelocity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfCurrentVelocity.Name = "ViewStateOfCurrentVelocity";
            this.ViewStateOfCurrentVelocity.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfCurrentVelocity.Text = "流速の表示・非表示設定";
            this.ViewStateOfCurrentVelocity.ToolTipText = "流速の表示・非表示設定";
            this.ViewStateOfCurrentVelocity.Click += new System.EventHandler(this.ViewStateOfCurrentVelocity_Click);
            // 
            // ViewStateOfCurrentDirection
            // 
            this.ViewStateOfCurrentDirection.CheckOnClick = true;
            this.ViewStateOfCurrentDirection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfCurrentDirection.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfCurrentDirection.Image")));
            this.ViewStateOfCurrentDirection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfCurrentDirection.Name = "ViewStateOfCurrentDirection";
            this.ViewStateOfCurrentDirection.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfCurrentDirection.Text = "流向の表示・非表示設定";
            this.ViewStateOfCurrentDirection.ToolTipText = "流向の表示・非表示設定";
            this.ViewStateOfCurrentDirection.Click += new System.EventHandler(this.ViewStateOfCurrentDirection_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
            // 
            // ViewStateOfMaxDepth
            // 
            this.ViewStateOfMaxDepth.CheckOnClick = true;
            this.ViewStateOfMaxDepth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfMaxDepth.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfMaxDepth.Image")));
            this.ViewStateOfMaxDepth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfMaxDepth.Name = "ViewStateOfMaxDepth";
            this.ViewStateOfMaxDepth.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfMaxDepth.Text = "最大湛水深の表示・非表示設定";
            this.ViewStateOfMaxDepth.ToolTipText = "最大湛水深の表示・非表示設定";
            this.ViewStateOfMaxDepth.Click += new System.EventHandler(this.ViewStateOfMaxDepth_Click);
            // 
            // ViewStateOfMaxCurrentVelocity
            // 
            this.ViewStateOfMaxCurrentVelocity.CheckOnClick = true;
            this.ViewStateOfMaxCurrentVelocity.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfMaxCurrentVelocity.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfMaxCurrentVelocity.Image")));
            this.ViewStateOfMaxCurrentVelocity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfMaxCurrentVelocity.Name = "ViewStateOfMaxCurrentVelocity";
            this.ViewStateOfMaxCurrentVelocity.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfMaxCurrentVelocity.Text = "最大流速の表示・非表示設定";
            this.ViewStateOfMaxCurrentVelocity.Click += new System.EventHandler(this.ViewStateOfMaxCurrentVelocity_Click);
            // 
            // ViewStateOfMaxCurrentDirection
            // 
            this.ViewStateOfMaxCurrentDirection.CheckOnClick = true;
            this.ViewStateOfMaxCurrentDirection.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ViewStateOfMaxCurrentDirection.Image = ((System.Drawing.Image)(resources.GetObject("ViewStateOfMaxCurrentDirection.Image")));
            this.ViewStateOfMaxCurrentDirection.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ViewStateOfMaxCurrentDirection.Name = "ViewStateOfMaxCurrentDirection";
            this.ViewStateOfMaxCurrentDirection.Size = new System.Drawing.Size(32, 32);
            this.ViewStateOfMaxCurrentDirection.Text = "最大流向の表示・非表示設定";
            this.ViewStateOfMaxCurrentDirection.ToolTipText = "最大流向の表示・非表示設定";
            this.ViewStateOfMaxCurrentDirection.Click += new System.EventHandler(this.ViewStateOfMaxCurrentDirection_Click);
            // 
            // ExportCsv
            // 
            this.ExportCsv.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ExportCsv.Image = ((System.Drawing.Image)(resources.GetObject("ExportCsv.Image")));
            this.ExportCsv.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExportCsv.Name = "ExportCsv";
            this.ExportCsv.Size = new System.Drawing.Size(32, 32);
            this.ExportCsv.Text = "解析データをCSVファイル出力します";
            this.ExportCsv.Visible = false;
            // 
            // tsToolItems
            // 
            this.tsToolItems.Dock = System.Windows.Forms.DockStyle.None;
            this.tsToolItems.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tsToolItems.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.tsToolItems.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbToolItems_MapDrawMesh,
            this.tsbToolItems_MapDrawMesh2,
            this.tsToolItems_Spliter001,
            this.tsbToolItems_MapUnCalcMeshArea,
            this.tsbToolItems_MapUnCalcMesh,
            this.tsbToolItems_MapSeaSideMesh,
            this.toolStripSeparator2,
            this.tsbToolItems_MapOrigin,
            this.tsToolItems_Spliter002,
            this.tsbToolItems_RainObservation,
            this.tsToolItems_Spliter003,
            this.tsbToolItems_Manhole,
            this.tsbToolItems_MeshDrainWard,
            this.tsbToolItems_DuctLine,
            this.tsbToolItems_WaterWay,
            this.tsToolItems_Spliter004,
            this.tsbToolItems_DummyMesh,
            this.tsbToolItems_Enbankment,
            this.tsbToolItems_Pump,
            this.tsbToolItems_PumpIxravioWaterWay,
            this.tsbToolItems_PumpIxravioSewage,
            this.tsbToolItems_RiverChannel});
            this.tsToolItems.Location = new System.Drawing.Point(319, 59);
            this.tsToolItems.Name = "tsToolItems";
            this.tsToolItems.Size = new System.Drawing.Size(654, 39);
            this.tsToolItems.TabIndex = 8;
            this.tsToolItems.Visible = false;
            this.tsToolItems.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // tsbToolItems_MapDrawMesh
            // 
            this.tsbToolItems_MapDrawMesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapDrawMesh.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapDrawMesh.Image")));
            this.tsbToolItems_MapDrawMesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapDrawMesh.Name = "tsbToolItems_MapDrawMesh";
            this.tsbToolItems_MapDrawMesh.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapDrawMesh.Text = "地図上にメッシュ範囲を指定します。";
            this.tsbToolItems_MapDrawMesh.Click += new System.EventHandler(this.EditMeshRectOfEditMeshAreaClick);
            // 
            // tsbToolItems_MapDrawMesh2
            // 
            this.tsbToolItems_MapDrawMesh2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapDrawMesh2.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapDrawMesh2.Image")));
            this.tsbToolItems_MapDrawMesh2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapDrawMesh2.Name = "tsbToolItems_MapDrawMesh2";
            this.tsbToolItems_MapDrawMesh2.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapDrawMesh2.Text = "地図上にメッシュ範囲を指定します。（メッシュ数入力）";
            this.tsbToolItems_MapDrawMesh2.Click += new System.EventHandler(this.tsbToolItems_MapDrawMesh2_Click);
            // 
            // tsToolItems_Spliter001
            // 
            this.tsToolItems_Spliter001.AutoSize = false;
            this.tsToolItems_Spliter001.Name = "tsToolItems_Spliter001";
            this.tsToolItems_Spliter001.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tsToolItems_Spliter001.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbToolItems_MapUnCalcMeshArea
            // 
            this.tsbToolItems_MapUnCalcMeshArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapUnCalcMeshArea.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapUnCalcMeshArea.Image")));
            this.tsbToolItems_MapUnCalcMeshArea.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapUnCalcMeshArea.Name = "tsbToolItems_MapUnCalcMeshArea";
            this.tsbToolItems_MapUnCalcMeshArea.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapUnCalcMeshArea.Text = "地図上に計算エリアを作成します。";
            this.tsbToolItems_MapUnCalcMeshArea.ToolTipText = "地図上に計算エリアを作成します。";
            this.tsbToolItems_MapUnCalcMeshArea.Click += new System.EventHandler(this.tsbToolItems_MapUnCalcMeshArea_Click);
            this.tsbToolItems_MapUnCalcMeshArea.EnabledChanged += new System.EventHandler(this.tsbToolItems_MapUnCalcMeshArea_EnabledChanged);
            // 
            // tsbToolItems_MapUnCalcMesh
            // 
            this.tsbToolItems_MapUnCalcMesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapUnCalcMesh.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapUnCalcMesh.Image")));
            this.tsbToolItems_MapUnCalcMesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapUnCalcMesh.Name = "tsbToolItems_MapUnCalcMesh";
            this.tsbToolItems_MapUnCalcMesh.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapUnCalcMesh.Text = "計算エリアを編集します。";
            this.tsbToolItems_MapUnCalcMesh.Click += new System.EventHandler(this.tsbToolItems_MapUnCalcMesh_Click);
            // 
            // tsbToolItems_MapSeaSideMesh
            // 
            this.tsbToolItems_MapSeaSideMesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapSeaSideMesh.Enabled = false;
            this.tsbToolItems_MapSeaSideMesh.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapSeaSideMesh.Image")));
            this.tsbToolItems_MapSeaSideMesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapSeaSideMesh.Name = "tsbToolItems_MapSeaSideMesh";
            this.tsbToolItems_MapSeaSideMesh.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapSeaSideMesh.Text = "潮位変動エリアを編集します";
            this.tsbToolItems_MapSeaSideMesh.Click += new System.EventHandler(this.tsbToolItems_MapSeaSideMesh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbToolItems_MapOrigin
            // 
            this.tsbToolItems_MapOrigin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MapOrigin.Enabled = false;
            this.tsbToolItems_MapOrigin.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MapOrigin.Image")));
            this.tsbToolItems_MapOrigin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MapOrigin.Name = "tsbToolItems_MapOrigin";
            this.tsbToolItems_MapOrigin.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MapOrigin.Text = "地図上のメッシュに原点を設定します。";
            this.tsbToolItems_MapOrigin.Visible = false;
            this.tsbToolItems_MapOrigin.Click += new System.EventHandler(this.tsbToolItems_MapOrigin_Click);
            // 
            // tsToolItems_Spliter002
            // 
            this.tsToolItems_Spliter002.AutoSize = false;
            this.tsToolItems_Spliter002.Name = "tsToolItems_Spliter002";
            this.tsToolItems_Spliter002.Size = new System.Drawing.Size(6, 39);
            this.tsToolItems_Spliter002.Visible = false;
            // 
            // tsbToolItems_RainObservation
            // 
            this.tsbToolItems_RainObservation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_RainObservation.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_RainObservation.Image")));
            this.tsbToolItems_RainObservation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_RainObservation.Name = "tsbToolItems_RainObservation";
            this.tsbToolItems_RainObservation.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_RainObservation.Text = "降雨データを入力します。";
            this.tsbToolItems_RainObservation.Click += new System.EventHandler(this.tsbToolItems_RainObservation_Click);
            // 
            // tsToolItems_Spliter003
            // 
            this.tsToolItems_Spliter003.AutoSize = false;
            this.tsToolItems_Spliter003.Name = "tsToolItems_Spliter003";
            this.tsToolItems_Spliter003.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbToolItems_Manhole
            // 
            this.tsbToolItems_Manhole.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_Manhole.Enabled = false;
            this.tsbToolItems_Manhole.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_Manhole.Image")));
            this.tsbToolItems_Manhole.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_Manhole.Name = "tsbToolItems_Manhole";
            this.tsbToolItems_Manhole.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_Manhole.Text = "地図上に人孔を配置します。";
            this.tsbToolItems_Manhole.Click += new System.EventHandler(this.EditManHoleOfEditDrainManHole_Click);
            // 
            // tsbToolItems_MeshDrainWard
            // 
            this.tsbToolItems_MeshDrainWard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_MeshDrainWard.Enabled = false;
            this.tsbToolItems_MeshDrainWard.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_MeshDrainWard.Image")));
            this.tsbToolItems_MeshDrainWard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_MeshDrainWard.Name = "tsbToolItems_MeshDrainWard";
            this.tsbToolItems_MeshDrainWard.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_MeshDrainWard.Text = "メッシュに「排水区番号・集水先人孔番号」を設定します。";
            this.tsbToolItems_MeshDrainWard.ToolTipText = "メッシュに「排水区番号・集水先人孔番号」を設定します。";
            this.tsbToolItems_MeshDrainWard.Visible = false;
            // 
            // tsbToolItems_DuctLine
            // 
            this.tsbToolItems_DuctLine.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_DuctLine.Enabled = false;
            this.tsbToolItems_DuctLine.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_DuctLine.Image")));
            this.tsbToolItems_DuctLine.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_DuctLine.Name = "tsbToolItems_DuctLine";
            this.tsbToolItems_DuctLine.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_DuctLine.Text = "地図上に下水路を配置します。";
            this.tsbToolItems_DuctLine.Click += new System.EventHandler(this.tsbToolItems_DuctLine_Click);
            // 
            // tsbToolItems_WaterWay
            // 
            this.tsbToolItems_WaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_WaterWay.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_WaterWay.Image")));
            this.tsbToolItems_WaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_WaterWay.Name = "tsbToolItems_WaterWay";
            this.tsbToolItems_WaterWay.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_WaterWay.Text = "地図上に排水路を配置します。";
            this.tsbToolItems_WaterWay.Click += new System.EventHandler(this.tsbToolItems_WaterWay_Click);
            // 
            // tsToolItems_Spliter004
            // 
            this.tsToolItems_Spliter004.Name = "tsToolItems_Spliter004";
            this.tsToolItems_Spliter004.Size = new System.Drawing.Size(6, 39);
            // 
            // tsbToolItems_DummyMesh
            // 
            this.tsbToolItems_DummyMesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_DummyMesh.Enabled = false;
            this.tsbToolItems_DummyMesh.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_DummyMesh.Image")));
            this.tsbToolItems_DummyMesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_DummyMesh.Name = "tsbToolItems_DummyMesh";
            this.tsbToolItems_DummyMesh.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_DummyMesh.Text = "ダミーメッシュ（河川）を配置します。";
            this.tsbToolItems_DummyMesh.Visible = false;
            this.tsbToolItems_DummyMesh.Click += new System.EventHandler(this.tsbToolItems_DummyMesh_Click);
            // 
            // tsbToolItems_Enbankment
            // 
            this.tsbToolItems_Enbankment.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_Enbankment.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_Enbankment.Image")));
            this.tsbToolItems_Enbankment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_Enbankment.Name = "tsbToolItems_Enbankment";
            this.tsbToolItems_Enbankment.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_Enbankment.Text = "盛り土を配置します。";
            this.tsbToolItems_Enbankment.Click += new System.EventHandler(this.tsbToolItems_Enbankment_Click);
            // 
            // tsbToolItems_Pump
            // 
            this.tsbToolItems_Pump.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_Pump.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_Pump.Image")));
            this.tsbToolItems_Pump.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_Pump.Name = "tsbToolItems_Pump";
            this.tsbToolItems_Pump.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_Pump.Text = "排水機場を配置します。";
            this.tsbToolItems_Pump.Visible = false;
            this.tsbToolItems_Pump.Click += new System.EventHandler(this.tsbToolItems_Pump_Click);
            // 
            // tsbToolItems_PumpIxravioWaterWay
            // 
            this.tsbToolItems_PumpIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_PumpIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_PumpIxravioWaterWay.Image")));
            this.tsbToolItems_PumpIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_PumpIxravioWaterWay.Name = "tsbToolItems_PumpIxravioWaterWay";
            this.tsbToolItems_PumpIxravioWaterWay.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_PumpIxravioWaterWay.Text = "地図上に排水機場(排水路)を配置します。";
            this.tsbToolItems_PumpIxravioWaterWay.Click += new System.EventHandler(this.tsbToolItems_PumpIxravioWaterWay_Click);
            // 
            // tsbToolItems_PumpIxravioSewage
            // 
            this.tsbToolItems_PumpIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_PumpIxravioSewage.Enabled = false;
            this.tsbToolItems_PumpIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_PumpIxravioSewage.Image")));
            this.tsbToolItems_PumpIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_PumpIxravioSewage.Name = "tsbToolItems_PumpIxravioSewage";
            this.tsbToolItems_PumpIxravioSewage.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_PumpIxravioSewage.Text = "地図上に排水機場(下水路)を配置します。";
            this.tsbToolItems_PumpIxravioSewage.Click += new System.EventHandler(this.tsbToolItems_PumpIxravioSewage_Click);
            // 
            // tsbToolItems_RiverChannel
            // 
            this.tsbToolItems_RiverChannel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbToolItems_RiverChannel.Enabled = false;
            this.tsbToolItems_RiverChannel.Image = ((System.Drawing.Image)(resources.GetObject("tsbToolItems_RiverChannel.Image")));
            this.tsbToolItems_RiverChannel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbToolItems_RiverChannel.Name = "tsbToolItems_RiverChannel";
            this.tsbToolItems_RiverChannel.Size = new System.Drawing.Size(36, 36);
            this.tsbToolItems_RiverChannel.Text = "河道形状を編集します。";
            this.tsbToolItems_RiverChannel.Visible = false;
            this.tsbToolItems_RiverChannel.Click += new System.EventHandler(this.tsbToolItems_RiverChannel_Click);
            // 
            // EditObnodorRiver
            // 
            this.EditObnodorRiver.Dock = System.Windows.Forms.DockStyle.None;
            this.EditObnodorRiver.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditObnodorRiver.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RiverChannelOfEditObnodorRiver});
            this.EditObnodorRiver.Location = new System.Drawing.Point(461, 59);
            this.EditObnodorRiver.Name = "EditObnodorRiver";
            this.EditObnodorRiver.Size = new System.Drawing.Size(50, 41);
            this.EditObnodorRiver.TabIndex = 12;
            this.EditObnodorRiver.Visible = false;
            this.EditObnodorRiver.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // RiverChannelOfEditObnodorRiver
            // 
            this.RiverChannelOfEditObnodorRiver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RiverChannelOfEditObnodorRiver.Image = ((System.Drawing.Image)(resources.GetObject("RiverChannelOfEditObnodorRiver.Image")));
            this.RiverChannelOfEditObnodorRiver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RiverChannelOfEditObnodorRiver.Name = "RiverChannelOfEditObnodorRiver";
            this.RiverChannelOfEditObnodorRiver.Padding = new System.Windows.Forms.Padding(1);
            this.RiverChannelOfEditObnodorRiver.Size = new System.Drawing.Size(38, 38);
            this.RiverChannelOfEditObnodorRiver.Text = "河道形状を編集します。";
            this.RiverChannelOfEditObnodorRiver.Click += new System.EventHandler(this.tsbToolItems_RiverChannel_Click);
            // 
            // EditIxravioWaterWay
            // 
            this.EditIxravioWaterWay.Dock = System.Windows.Forms.DockStyle.None;
            this.EditIxravioWaterWay.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditIxravioWaterWay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditIxravioWaterWay,
            this.toolStripSeparator3,
            this.EditWaterWayOfEditIxravioWaterWay,
            this.EditBulkLineOfEditIxravioWaterWay,
            this.EditCutLineOfEditIxravioWaterWay,
            this.BulkInputOfEditIxravioWaterWay,
            this.EditIxravioWaterWayDelete});
            this.EditIxravioWaterWay.Location = new System.Drawing.Point(726, 59);
            this.EditIxravioWaterWay.Name = "EditIxravioWaterWay";
            this.EditIxravioWaterWay.Size = new System.Drawing.Size(244, 41);
            this.EditIxravioWaterWay.TabIndex = 17;
            this.EditIxravioWaterWay.Visible = false;
            this.EditIxravioWaterWay.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditIxravioWaterWay
            // 
            this.MapSelectItemOfEditIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditIxravioWaterWay.Image")));
            this.MapSelectItemOfEditIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditIxravioWaterWay.Name = "MapSelectItemOfEditIxravioWaterWay";
            this.MapSelectItemOfEditIxravioWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditIxravioWaterWay.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditIxravioWaterWay.Text = "排水路を選択します";
            this.MapSelectItemOfEditIxravioWaterWay.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 41);
            // 
            // EditWaterWayOfEditIxravioWaterWay
            // 
            this.EditWaterWayOfEditIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditWaterWayOfEditIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("EditWaterWayOfEditIxravioWaterWay.Image")));
            this.EditWaterWayOfEditIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditWaterWayOfEditIxravioWaterWay.Name = "EditWaterWayOfEditIxravioWaterWay";
            this.EditWaterWayOfEditIxravioWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.EditWaterWayOfEditIxravioWaterWay.Size = new System.Drawing.Size(38, 38);
            this.EditWaterWayOfEditIxravioWaterWay.Text = "排水路を配置します。";
            this.EditWaterWayOfEditIxravioWaterWay.Click += new System.EventHandler(this.tsbToolItems_WaterWay_Click);
            // 
            // EditBulkLineOfEditIxravioWaterWay
            // 
            this.EditBulkLineOfEditIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditBulkLineOfEditIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("EditBulkLineOfEditIxravioWaterWay.Image")));
            this.EditBulkLineOfEditIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditBulkLineOfEditIxravioWaterWay.Name = "EditBulkLineOfEditIxravioWaterWay";
            this.EditBulkLineOfEditIxravioWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.EditBulkLineOfEditIxravioWaterWay.Size = new System.Drawing.Size(38, 38);
            this.EditBulkLineOfEditIxravioWaterWay.Text = "排水路を連続配置します。";
            this.EditBulkLineOfEditIxravioWaterWay.Click += new System.EventHandler(this.EditBulkLineOfEditObnodorAndIxravioWaterWay_Click);
            // 
            // EditCutLineOfEditIxravioWaterWay
            // 
            this.EditCutLineOfEditIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditCutLineOfEditIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("EditCutLineOfEditIxravioWaterWay.Image")));
            this.EditCutLineOfEditIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditCutLineOfEditIxravioWaterWay.Name = "EditCutLineOfEditIxravioWaterWay";
            this.EditCutLineOfEditIxravioWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.EditCutLineOfEditIxravioWaterWay.Size = new System.Drawing.Size(38, 38);
            this.EditCutLineOfEditIxravioWaterWay.Text = "排水路の接続切り替え";
            this.EditCutLineOfEditIxravioWaterWay.Click += new System.EventHandler(this.EditCutLineOfEditObnodorAndIxravioWaterWay_Click);
            // 
            // BulkInputOfEditIxravioWaterWay
            // 
            this.BulkInputOfEditIxravioWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BulkInputOfEditIxravioWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("BulkInputOfEditIxravioWaterWay.Image")));
            this.BulkInputOfEditIxravioWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BulkInputOfEditIxravioWaterWay.Name = "BulkInputOfEditIxravioWaterWay";
            this.BulkInputOfEditIxravioWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.BulkInputOfEditIxravioWaterWay.Size = new System.Drawing.Size(38, 38);
            this.BulkInputOfEditIxravioWaterWay.Text = "排水路の一括入力";
            this.BulkInputOfEditIxravioWaterWay.Click += new System.EventHandler(this.BulkInputOfEditObnodorAndIxravioWaterWay_Click);
            // 
            // EditIxravioWaterWayDelete
            // 
            this.EditIxravioWaterWayDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditIxravioWaterWayDelete.Image = ((System.Drawing.Image)(resources.GetObject("EditIxravioWaterWayDelete.Image")));
            this.EditIxravioWaterWayDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditIxravioWaterWayDelete.Name = "EditIxravioWaterWayDelete";
            this.EditIxravioWaterWayDelete.Size = new System.Drawing.Size(36, 38);
            this.EditIxravioWaterWayDelete.Text = "排水路を削除します。";
            this.EditIxravioWaterWayDelete.Click += new System.EventHandler(this.EditIxravioWaterWayDelete_Click);
            // 
            // EditObnodorWaterWay
            // 
            this.EditObnodorWaterWay.Dock = System.Windows.Forms.DockStyle.None;
            this.EditObnodorWaterWay.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditObnodorWaterWay.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditObnodorWaterWay,
            this.toolStripSeparator6,
            this.EditWaterWayOfEditObnodorWaterWay,
            this.EditConnetWaterWayOfEditObnodorWaterWay});
            this.EditObnodorWaterWay.Location = new System.Drawing.Point(840, 59);
            this.EditObnodorWaterWay.Name = "EditObnodorWaterWay";
            this.EditObnodorWaterWay.Size = new System.Drawing.Size(130, 41);
            this.EditObnodorWaterWay.TabIndex = 17;
            this.EditObnodorWaterWay.Visible = false;
            this.EditObnodorWaterWay.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditObnodorWaterWay
            // 
            this.MapSelectItemOfEditObnodorWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditObnodorWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditObnodorWaterWay.Image")));
            this.MapSelectItemOfEditObnodorWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditObnodorWaterWay.Name = "MapSelectItemOfEditObnodorWaterWay";
            this.MapSelectItemOfEditObnodorWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditObnodorWaterWay.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditObnodorWaterWay.Text = "水路を選択します。";
            this.MapSelectItemOfEditObnodorWaterWay.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 41);
            // 
            // EditWaterWayOfEditObnodorWaterWay
            // 
            this.EditWaterWayOfEditObnodorWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditWaterWayOfEditObnodorWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("EditWaterWayOfEditObnodorWaterWay.Image")));
            this.EditWaterWayOfEditObnodorWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditWaterWayOfEditObnodorWaterWay.Name = "EditWaterWayOfEditObnodorWaterWay";
            this.EditWaterWayOfEditObnodorWaterWay.Padding = new System.Windows.Forms.Padding(1);
            this.EditWaterWayOfEditObnodorWaterWay.Size = new System.Drawing.Size(38, 38);
            this.EditWaterWayOfEditObnodorWaterWay.Text = "水路を配置します。";
            this.EditWaterWayOfEditObnodorWaterWay.Click += new System.EventHandler(this.tsbToolItems_WaterWay_Click);
            // 
            // EditConnetWaterWayOfEditObnodorWaterWay
            // 
            this.EditConnetWaterWayOfEditObnodorWaterWay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditConnetWaterWayOfEditObnodorWaterWay.Image = ((System.Drawing.Image)(resources.GetObject("EditConnetWaterWayOfEditObnodorWaterWay.Image")));
            this.EditConnetWaterWayOfEditObnodorWaterWay.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditConnetWaterWayOfEditObnodorWaterWay.Name = "EditConnetWaterWayOfEditObnodorWaterWay";
            this.EditConnetWaterWayOfEditObnodorWaterWay.Size = new System.Drawing.Size(36, 38);
            this.EditConnetWaterWayOfEditObnodorWaterWay.Text = "水路を結合します。";
            this.EditConnetWaterWayOfEditObnodorWaterWay.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // EditIxravioSeaTideMesh
            // 
            this.EditIxravioSeaTideMesh.Dock = System.Windows.Forms.DockStyle.None;
            this.EditIxravioSeaTideMesh.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditIxravioSeaTideMesh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SeaTideOfEditIxravioSeaTideMesh});
            this.EditIxravioSeaTideMesh.Location = new System.Drawing.Point(925, 59);
            this.EditIxravioSeaTideMesh.Name = "EditIxravioSeaTideMesh";
            this.EditIxravioSeaTideMesh.Size = new System.Drawing.Size(48, 39);
            this.EditIxravioSeaTideMesh.TabIndex = 20;
            this.EditIxravioSeaTideMesh.Visible = false;
            // 
            // SeaTideOfEditIxravioSeaTideMesh
            // 
            this.SeaTideOfEditIxravioSeaTideMesh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SeaTideOfEditIxravioSeaTideMesh.Image = ((System.Drawing.Image)(resources.GetObject("SeaTideOfEditIxravioSeaTideMesh.Image")));
            this.SeaTideOfEditIxravioSeaTideMesh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SeaTideOfEditIxravioSeaTideMesh.Name = "SeaTideOfEditIxravioSeaTideMesh";
            this.SeaTideOfEditIxravioSeaTideMesh.Size = new System.Drawing.Size(36, 36);
            this.SeaTideOfEditIxravioSeaTideMesh.Text = "潮位変動エリアを編集します";
            this.SeaTideOfEditIxravioSeaTideMesh.Click += new System.EventHandler(this.SeaTideOfEditIxravioSeaTideMesh_Click);
            // 
            // EditIxravioSewage
            // 
            this.EditIxravioSewage.Dock = System.Windows.Forms.DockStyle.None;
            this.EditIxravioSewage.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.EditIxravioSewage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MapSelectItemOfEditIxravioSewage,
            this.toolStripSeparator4,
            this.EditSewageOfEditIxravioSewage,
            this.EditBulkLineOfEditIxravioSewage,
            this.EditCutLineOfEditIxravioSewage,
            this.BulkInputOfEditIxravioSewage,
            this.EditIxravioSewageDelete});
            this.EditIxravioSewage.Location = new System.Drawing.Point(213, 123);
            this.EditIxravioSewage.Name = "EditIxravioSewage";
            this.EditIxravioSewage.Size = new System.Drawing.Size(244, 41);
            this.EditIxravioSewage.TabIndex = 17;
            this.EditIxravioSewage.Visible = false;
            this.EditIxravioSewage.MouseEnter += new System.EventHandler(this.ToolBarMouseEnter);
            // 
            // MapSelectItemOfEditIxravioSewage
            // 
            this.MapSelectItemOfEditIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.MapSelectItemOfEditIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("MapSelectItemOfEditIxravioSewage.Image")));
            this.MapSelectItemOfEditIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MapSelectItemOfEditIxravioSewage.Name = "MapSelectItemOfEditIxravioSewage";
            this.MapSelectItemOfEditIxravioSewage.Padding = new System.Windows.Forms.Padding(1);
            this.MapSelectItemOfEditIxravioSewage.Size = new System.Drawing.Size(38, 38);
            this.MapSelectItemOfEditIxravioSewage.Text = "下水路を選択します";
            this.MapSelectItemOfEditIxravioSewage.Click += new System.EventHandler(this.ClickToolbarPointer);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 41);
            // 
            // EditSewageOfEditIxravioSewage
            // 
            this.EditSewageOfEditIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditSewageOfEditIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("EditSewageOfEditIxravioSewage.Image")));
            this.EditSewageOfEditIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditSewageOfEditIxravioSewage.Name = "EditSewageOfEditIxravioSewage";
            this.EditSewageOfEditIxravioSewage.Padding = new System.Windows.Forms.Padding(1);
            this.EditSewageOfEditIxravioSewage.Size = new System.Drawing.Size(38, 38);
            this.EditSewageOfEditIxravioSewage.Text = "下水路を配置します。";
            this.EditSewageOfEditIxravioSewage.Click += new System.EventHandler(this.tsbToolItems_DuctLine_Click);
            // 
            // EditBulkLineOfEditIxravioSewage
            // 
            this.EditBulkLineOfEditIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditBulkLineOfEditIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("EditBulkLineOfEditIxravioSewage.Image")));
            this.EditBulkLineOfEditIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditBulkLineOfEditIxravioSewage.Name = "EditBulkLineOfEditIxravioSewage";
            this.EditBulkLineOfEditIxravioSewage.Padding = new System.Windows.Forms.Padding(1);
            this.EditBulkLineOfEditIxravioSewage.Size = new System.Drawing.Size(38, 38);
            this.EditBulkLineOfEditIxravioSewage.Text = "下水路を連続配置します。";
            this.EditBulkLineOfEditIxravioSewage.Click += new System.EventHandler(this.EditBulkLineOfEditObnodorAndIxravioSewage_Click);
            // 
            // EditCutLineOfEditIxravioSewage
            // 
            this.EditCutLineOfEditIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditCutLineOfEditIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("EditCutLineOfEditIxravioSewage.Image")));
            this.EditCutLineOfEditIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditCutLineOfEditIxravioSewage.Name = "EditCutLineOfEditIxravioSewage";
            this.EditCutLineOfEditIxravioSewage.Padding = new System.Windows.Forms.Padding(1);
            this.EditCutLineOfEditIxravioSewage.Size = new System.Drawing.Size(38, 38);
            this.EditCutLineOfEditIxravioSewage.Text = "下水路の接続切り替え";
            this.EditCutLineOfEditIxravioSewage.Click += new System.EventHandler(this.EditCutLineOfEditObnodorAndIxravioSewage_Click);
            // 
            // BulkInputOfEditIxravioSewage
            // 
            this.BulkInputOfEditIxravioSewage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.BulkInputOfEditIxravioSewage.Image = ((System.Drawing.Image)(resources.GetObject("BulkInputOfEditIxravioSewage.Image")));
            this.BulkInputOfEditIxravioSewage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.BulkInputOfEditIxravioSewage.Name = "BulkInputOfEditIxravioSewage";
            this.BulkInputOfEditIxravioSewage.Padding = new System.Windows.Forms.Padding(1);
            this.BulkInputOfEditIxravioSewage.Size = new System.Drawing.Size(38, 38);
            this.BulkInputOfEditIxravioSewage.Text = "下水路の一括入力";
            this.BulkInputOfEditIxravioSewage.Click += new System.EventHandler(this.BulkInputOfEditObnodorAndIxravioSewage_Click);
            // 
            // EditIxravioSewageDelete
            // 
            this.EditIxravioSewageDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditIxravioSewageDelete.Image = ((System.Drawing.Image)(resources.GetObject("EditIxravioSewageDelete.Image")));
            this.EditIxravioSewageDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditIxravioSewageDelete.Name = "EditIxravioSewageDelete";
            this.EditIxravioSewageDelete.Size = new System.Drawing.Size(36, 38);
            this.EditIxravioSewageDelete.Text = "下水路を削除します。";
            this.EditIxravioSewageDelete.Click += new System.EventHandler(this.EditIxravioSewageDelete_Click);
            // 
            // ppdPrintPreview
            // 
            this.ppdPrintPreview.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ppdPrintPreview.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ppdPrintPreview.ClientSize = new System.Drawing.Size(400, 300);
            this.ppdPrintPreview.Document = this.pdPrintDocument;
            this.ppdPrintPreview.Enabled = true;
            this.ppdPrintPreview.Icon = ((System.Drawing.Icon)(resources.GetObject("ppdPrintPreview.Icon")));
            this.ppdPrintPreview.Name = "ppdPrintPreview";
            this.ppdPrintPreview.Visible = false;
            // 
            // pdPrintDocument
            // 
            this.pdPrintDocument.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdPrintDocument_PrintPage);
            // 
            // psdPageSetup
            // 
            this.psdPageSetup.Document = this.pdPrintDocument;
            // 
            // ofdAviFileSave
            // 
            this.ofdAviFileSave.DefaultExt = "mp4";
            this.ofdAviFileSave.FileName = "*.mp4";
            this.ofdAviFileSave.Filter = "AllFile(*.*)|*.*|AVI File(*.avi)|*.avi|MPEG-4 File(*.mp4)|*.mp4";
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // editRiverPointContextMenuStrip
            // 
            this.editRiverPointContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setEndPointToolStripMenuItem,
            this.releaseEndPointToolStripMenuItem,
            this.addLeftBrakenPointToolStripMenuItem,
            this.addRightBrakenPointToolStripMenuItem,
            this.addRegulatingReservoirPointToolStripMenuItem,
            this.connectRiversToolStripMenuItem,
            this.unconnectRiverToolStripMenuItem});
            this.editRiverPointContextMenuStrip.Name = "editRiverPointContextMenuStrip";
            this.editRiverPointContextMenuStrip.Size = new System.Drawing.Size(180, 158);
            // 
            // setEndPointToolStripMenuItem
            // 
            this.setEndPointToolStripMenuItem.Name = "setEndPointToolStripMenuItem";
            this.setEndPointToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.setEndPointToolStripMenuItem.Text = "アンカーポイントとする";
            this.setEndPointToolStripMenuItem.Click += new System.EventHandler(this.setEndPointToolStripMenuItem_Click);
            // 
            // releaseEndPointToolStripMenuItem
            // 
            this.releaseEndPointToolStripMenuItem.Name = "releaseEndPointToolStripMenuItem";
            this.releaseEndPointToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.releaseEndPointToolStripMenuItem.Text = "アンカーポイント解除";
            this.releaseEndPointToolStripMenuItem.Click += new System.EventHandler(this.releaseEndPointToolStripMenuItem_Click);
            // 
            // addLeftBrakenPointToolStripMenuItem
            // 
            this.addLeftBrakenPointToolStripMenuItem.Name = "addLeftBrakenPointToolStripMenuItem";
            this.addLeftBrakenPointToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.addLeftBrakenPointToolStripMenuItem.Text = "左岸破堤地点を追加";
            this.addLeftBrakenPointToolStripMenuItem.Click += new System.EventHandler(this.addLeftBrakenPointToolStripMenuItem_Click);
            // 
            // addRightBrakenPointToolStripMenuItem
            // 
            this.addRightBrakenPointToolStripMenuItem.Name = "addRightBrakenPointToolStripMenuItem";
            this.addRightBrakenPointToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.addRightBrakenPointToolStripMenuItem.Text = "右岸破堤地点を追加";
            this.addRightBrakenPointToolStripMenuItem.Click += new System.EventHandler(this.addRightBrakenPointToolStripMenuItem_Click);
            // 
            // addRegulatingReservoirPointToolStripMenuItem
            // 
            this.addRegulatingReservoirPointToolStripMenuItem.Name = "addRegulatingReservoirPointToolStripMenuItem";
            this.addRegulatingReservoirPointToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.addRegulatingReservoirPointToolStripMenuItem.Text = "調節池を追加";
            this.addRegulatingReservoirPointToolStripMenuItem.Click += new System.EventHandler(this.addRegulatingReservoirPointToolStripMenuItem_Click);
            // 
            // connectRiversToolStripMenuItem
            // 
            this.connectRiversToolStripMenuItem.Name = "connectRiversToolStripMenuItem";
            this.connectRiversToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.connectRiversToolStripMenuItem.Text = "河道を接続する";
            this.connectRiversToolStripMenuItem.Click += new System.EventHandler(this.connectRiversToolStripMenuItem_Click);
            // 
            // unconnectRiverToolStripMenuItem
            // 
            this.unconnectRiverToolStripMenuItem.Name = "unconnectRiverToolStripMenuItem";
            this.unconnectRiverToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
            this.unconnectRiverToolStripMenuItem.Text = "河道を切断する";
            this.unconnectRiverToolStripMenuItem.Click += new System.EventHandler(this.unconnectRiverToolStripMenuItem_Click);
            // 
            // riverSectionTimer
            // 
            this.riverSectionTimer.Interval = 50;
            this.riverSectionTimer.Tick += new System.EventHandler(this.riverSectionTimer_Tick);
            // 
            // WaterWayDownStreamContextMenu
            // 
            this.WaterWayDownStreamContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WWDrainSurface,
            this.WWDrainSewage,
            this.WWFixedWaterLevel,
            this.WWNoFlow});
            this.WaterWayDownStreamContextMenu.Name = "WaterWayDownStreamContextMenu";
            this.WaterWayDownStreamContextMenu.Size = new System.Drawing.Size(187, 92);
            // 
            // WWDrainSurface
            // 
            this.WWDrainSurface.Name = "WWDrainSurface";
            this.WWDrainSurface.Size = new System.Drawing.Size(186, 22);
            this.WWDrainSurface.Text = "地表面へ流下";
            this.WWDrainSurface.Click += new System.EventHandler(this.WWDrainSurface_Click);
            // 
            // WWDrainSewage
            // 
            this.WWDrainSewage.Name = "WWDrainSewage";
            this.WWDrainSewage.Size = new System.Drawing.Size(186, 22);
            this.WWDrainSewage.Text = "下水路・排水路へ流下";
            this.WWDrainSewage.Click += new System.EventHandler(this.WWDrainSewage_Click);
            // 
            // WWFixedWaterLevel
            // 
            this.WWFixedWaterLevel.Name = "WWFixedWaterLevel";
            this.WWFixedWaterLevel.Size = new System.Drawing.Size(186, 22);
            this.WWFixedWaterLevel.Text = "初期水位のまま固定";
            this.WWFixedWaterLevel.Click += new System.EventHandler(this.WWFixedWaterLevel_Click);
            // 
            // WWNoFlow
            // 
            this.WWNoFlow.Name = "WWNoFlow";
            this.WWNoFlow.Size = new System.Drawing.Size(186, 22);
            this.WWNoFlow.Text = "流下無し";
            this.WWNoFlow.Click += new System.EventHandler(this.WWNoFlow_Click);
            // 
            // BottomToolStripPanel
            // 
            this.BottomToolStripPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BottomToolStripPanel.Location = new System.Drawing.Point(0, 41);
            this.BottomToolStripPanel.Name = "BottomToolStripPanel";
            this.BottomToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.BottomToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.BottomToolStripPanel.Size = new System.Drawing.Size(916, 25);
            // 
            // TopToolStripPanel
            // 
            this.TopToolStripPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.TopToolStripPanel.Name = "TopToolStripPanel";
            this.TopToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.TopToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.TopToolStripPanel.Size = new System.Drawing.Size(916, 0);
            // 
            // RightToolStripPanel
            // 
            this.RightToolStripPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightToolStripPanel.Location = new System.Drawing.Point(916, 0);
            this.RightToolStripPanel.Name = "RightToolStripPanel";
            this.RightToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.RightToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.RightToolStripPanel.Size = new System.Drawing.Size(0, 41);
            // 
            // LeftToolStripPanel
            // 
            this.LeftToolStripPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftToolStripPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftToolStripPanel.Name = "LeftToolStripPanel";
            this.LeftToolStripPanel.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.LeftToolStripPanel.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.LeftToolStripPanel.Size = new System.Drawing.Size(0, 41);
            // 
            // ContentPanel
            // 
            this.ContentPanel.Size = new System.Drawing.Size(916, 41);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1004, 690);
            this.Controls.Add(this.TopToolBarContainer);
            this.Controls.Add(this.StatusMessage);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FMainPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = global::ObdeLin.Properties.Settings.Default.FMainPos;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "氾濫解析 Version2";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.VisibleChanged += new System.EventHandler(this.frmMain_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyUp);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.StatusMessage.ResumeLayout(false);
            this.StatusMessage.PerformLayout();
            this.TopToolBarContainer.ContentPanel.ResumeLayout(false);
            this.TopToolBarContainer.TopToolStripPanel.ResumeLayout(false);
            this.TopToolBarContainer.TopToolStripPanel.PerformLayout();
            this.TopToolBarContainer.ResumeLayout(false);
            this.TopToolBarContainer.PerformLayout();
            this.MainFrame.Panel1.ResumeLayout(false);
            this.MainFrame.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainFrame)).EndInit();
            this.MainFrame.ResumeLayout(false);
            this.SubFrame.Panel1.ResumeLayout(false);
            this.SubFrame.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SubFrame)).EndInit();
            this.SubFrame.ResumeLayout(false);
            this.SubToolBarPanel.ContentPanel.ResumeLayout(false);
            this.SubToolBarPanel.ContentPanel.PerformLayout();
            this.SubToolBarPanel.TopToolStripPanel.ResumeLayout(false);
            this.SubToolBarPanel.TopToolStripPanel.PerformLayout();
            this.SubToolBarPanel.ResumeLayout(false);
            this.SubToolBarPanel.PerformLayout();
            this.EditOutflowBorder.ResumeLayout(false);
            this.EditOutflowBorder.PerformLayout();
            this.EditMeshOfRegion.ResumeLayout(false);
            this.EditMeshOfRegion.PerformLayout();
            this.EditMeshAttr.ResumeLayout(false);
            this.EditMeshAttr.PerformLayout();
            this.EditMeshArea.ResumeLayout(false);
            this.EditMeshArea.PerformLayout();
            this.EditUnCalcMeshArea.ResumeLayout(false);
            this.EditUnCalcMeshArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MapView)).EndInit();
            this.FileMenuBar.ResumeLayout(false);
            this.FileMenuBar.PerformLayout();
            this.EditObnodorPumpBase.ResumeLayout(false);
            this.EditObnodorPumpBase.PerformLayout();
            this.EditObnodorAntiBorderLine.ResumeLayout(false);
            this.EditObnodorAntiBorderLine.PerformLayout();
            this.EditEmBank.ResumeLayout(false);
            this.EditEmBank.PerformLayout();
            this.EditIxraVioSgPumpBase.ResumeLayout(false);
            this.EditIxraVioSgPumpBase.PerformLayout();
            this.EditDrainManHole.ResumeLayout(false);
            this.EditDrainManHole.PerformLayout();
            this.EditWeatherStation.ResumeLayout(false);
            this.EditWeatherStation.PerformLayout();
            this.EditIxraVioWwPumpBase.ResumeLayout(false);
            this.EditIxraVioWwPumpBase.PerformLayout();
            this.tsToolMenuBar.ResumeLayout(false);
            this.tsToolMenuBar.PerformLayout();
            this.EditObnodorSewage.ResumeLayout(false);
            this.EditObnodorSewage.PerformLayout();
            this.tsDepthPonding.ResumeLayout(false);
            this.tsDepthPonding.PerformLayout();
            this.LayerViewState.ResumeLayout(false);
            this.LayerViewState.PerformLayout();
            this.tsToolItems.ResumeLayout(false);
            this.tsToolItems.PerformLayout();
            this.EditObnodorRiver.ResumeLayout(false);
            this.EditObnodorRiver.PerformLayout();
            this.EditIxravioWaterWay.ResumeLayout(false);
            this.EditIxravioWaterWay.PerformLayout();
            this.EditObnodorWaterWay.ResumeLayout(false);
            this.EditObnodorWaterWay.PerformLayout();
            this.EditIxravioSeaTideMesh.ResumeLayout(false);
            this.EditIxravioSeaTideMesh.PerformLayout();
            this.EditIxravioSewage.ResumeLayout(false);
            this.EditIxravioSewage.PerformLayout();
            this.editRiverPointContextMenuStrip.ResumeLayout(false);
            this.WaterWayDownStreamContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
