/*
 * Edits the project settings for the current analysis engine: the site name, the analysis class
 * and the engine's calculation options. The constructor builds the controls, then Init sets
 * defaults and picks one of two layouts, one for Obnodor2 and one for XIxravio (also used for
 * None), by toggling two frames that both end up at (6,6). DisplayData copies values from a
 * DataManager into the controls and limits the class choices by application edition and engine.
 * The OK button runs ValidateData, then UpdateFields writes the values back into the parent's
 * EditManager and updates its flowchart, toolbar and menus, after which the parent redraws the map
 * and the form hides.
 */
using System;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    #region Class frmAnalysisClass

    /// <summary>
    /// Settings form derived from frmBaseSuccession that overrides Init, ValidateData, UpdateFields
    /// and DisplayData, and keeps a typed reference to the main form so it can push changes into
    /// that form's data, flowchart and toolbar.
    /// </summary>
    public class frmAnalysisClass : frmBaseSuccession
    {
        #region Declare variable

        /// <summary>
        /// Same object as ParentInstance, kept with its frmMain type because this form calls
        /// EditManager, FlowChartInstance, ToolMenuItemDict and the menu and map methods on it.
        /// </summary>
        private readonly frmMain _parentCallBack;

        /// <summary>
        /// Container that owns styleController1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.TextEdit IxravioProjectName;
        private DevExpress.XtraEditors.RadioGroup radgClassDiv;
        private DevExpress.XtraEditors.RadioGroup radgOutFlowCalcDiv;
        private DevExpress.XtraEditors.GroupControl ObnodorAnalyzeClass;
        private DevExpress.XtraEditors.GroupControl ObnodorCalcCondition;
        private DevExpress.XtraEditors.GroupControl IxravioProjectNameFrame;
        private DevExpress.XtraEditors.StyleController styleController1;
        private DevExpress.XtraEditors.GroupControl OkbCalcCondition;
        private DevExpress.XtraEditors.CheckEdit UseBank;
        private DevExpress.XtraEditors.CheckEdit UseSewage;
        private System.Windows.Forms.GroupBox ObnodorFrame;
        private System.Windows.Forms.GroupBox IxravioFrame;
        private DevExpress.XtraEditors.GroupControl ObnodorProjectNameFrame;
        private DevExpress.XtraEditors.TextEdit ObnodorProjectName;
        #endregion

        #region Constractor

        public frmAnalysisClass(frmMain parentInstance)
        {
            // Controls must exist before Init runs, and _parentCallBack must be set before Init
            // because Init reads EditManager.EngineClass through it.
            InitializeComponent();

            ParentInstance = parentInstance;
            _parentCallBack = parentInstance;

            #region Initialize data
            // 初期化
            Init();
            #endregion

        }
        #endregion

        #region Initialize data
        /// <summary>
        /// Runs once from the constructor. Index 2 of radgClassDiv is 内水 in the designer's item
        /// list; DisplayData later replaces both radio selections with stored values.
        /// </summary>
        protected sealed override void Init()
        {
            this.IxravioProjectName.Text = "未設定";      // 現場名

            this.radgClassDiv.SelectedIndex = 2;        // 種別(内水)
            this.radgOutFlowCalcDiv.SelectedIndex = 0;  // 流出計算方式(集水面を与えkwでの流出計算)

            // 初期化なので現場の設定を開いて作業している。画面初期化
            this.OkbCalcCondition.Location = new System.Drawing.Point(5, 82);

            // 動作エンジンに合わせて画面を初期化する
            switch (_parentCallBack.EditManager.EngineClass)
            {
                // None is laid out like XIxravio here. DisplayData and UpdateFields throw for
                // None, so this layout applies only until data is displayed.
                case AnalyzeEngine.Obnodor2:
                    this.InitObnodorView();
                    break;
                case AnalyzeEngine.XIxravio:
                case AnalyzeEngine.None:
                    this.InitIxravioView();
                    break;
                default:
                    // This exception leaves the constructor, so the form cannot be created for an
                    // engine value not listed here.
                    throw new System.ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// ニリム用画面に初期化する
        /// </summary>
        private void InitObnodorView()
        {
            this.IxravioFrame.Visible = false;   // Ixravio 計算条件入力
            this.SetIxravioFrameViewState(false);
            this.SetObnodorFrameViewState(true);

            this.ObnodorFrame.Location = new System.Drawing.Point(6, 6);
        }

        /// <summary>
        /// OKABE用画面に初期化する
        /// </summary>
        private void InitIxravioView()
        {
            // Both frame setters set the form size and the button positions, so the setter called
            // with true must run last. Here the final size is 381x266 with the buttons at y 188.
            // In InitObnodorView it is 380x332 with the buttons at y 251.
            this.Size = new System.Drawing.Size(380, 332);

            SetObnodorFrameViewState(false);
            SetIxravioFrameViewState(true);
        }

        /// <summary>
        /// ニリム用画面の状態を設定する
        /// </summary>
        private void SetObnodorFrameViewState(bool isVisible)
        {
            // Size and button positions are applied whether isVisible is true or false; only the
            // frame and group visibility follow the argument.
            this.Size = new System.Drawing.Size(380, 332);

            this.sbtnUpdate.Location = new System.Drawing.Point(181, 251);
            this.sbtnClose.Location = new System.Drawing.Point(274, 251);

            this.ObnodorFrame.Visible = isVisible;
            // The designer places ObnodorFrame at (487,37), outside the shrunk form; moving it to
            // (6,6) puts it on top of IxravioFrame, so only Visible decides which frame shows.
            this.ObnodorFrame.Location = new System.Drawing.Point(6, 6);

            // Both groups start hidden and disabled in the designer, so only a true call makes the
            // class and outflow choices usable. ObnodorProjectNameFrame is not toggled; as a child
            // of ObnodorFrame it follows that frame's visibility.
            this.ObnodorAnalyzeClass.Visible = isVisible;       // 解析種別
            this.ObnodorAnalyzeClass.Enabled = isVisible;

            this.ObnodorCalcCondition.Visible = isVisible;    // Obnodor 計算条件入力
            this.ObnodorCalcCondition.Enabled = isVisible;
        }

        /// <summary>
        /// OKABE用画面の状態を設定する
        /// </summary>
        private void SetIxravioFrameViewState(bool isVisible)
        {
            // The button y of 188 matches the designer, but x of 181 and 274 replace the
            // designer's 184 and 277.
            this.Size = new System.Drawing.Size(381, 266);

            this.sbtnUpdate.Location = new System.Drawing.Point(181, 188);
            this.sbtnClose.Location = new System.Drawing.Point(274, 188);

            this.IxravioFrame.Visible = isVisible;
            this.IxravioFrame.Location = new System.Drawing.Point(6, 6);

            this.IxravioProjectNameFrame.Visible = isVisible;   // Ixravio 現場名
            this.IxravioProjectNameFrame.Enabled = isVisible;

            // OkbCalcCondition starts hidden in the designer and Init moves it to (5,82) inside
            // IxravioFrame, so it appears only after a true call.
            this.OkbCalcCondition.Visible = isVisible;      // IXRAVIO 計算条件入力
            this.OkbCalcCondition.Enabled = isVisible;
        }
        #endregion

        #region Validate
        /// <summary>
        /// Returns false after showing a warning when the name is too long; sbtnUpdate_Click then
        /// skips UpdateFields and keeps the form open.
        /// </summary>
        protected override bool ValidateData()
        {
            bool isValid = true;

            // 現場名　入力チェック
            string projectName = this.IxravioProjectName.Text.Trim();
            // An instance is created only to call AnsiLenB. Leading and trailing spaces removed by
            // Trim are not counted toward the limit.
            var dikeTable = new DikeTable();

            // The limit is counted in ANSI bytes, not characters, so a full-width character counts
            // as 2. For example, 36 full-width characters give 72 and pass, while 37 give 74 and
            // are rejected. Only the Ixravio name box is measured here.
            int sbl = dikeTable.AnsiLenB(projectName);
            if (sbl > 72)
            {
                // The warning is shown from inside validation, so callers receive only the bool.
                MessageBox.Show("現場名が入力制限を超えました。\r\n" +
                                "現場名は「半角 72文字/全角 36文字」まで登録できます。\r\n\r\n" +
                                "※全角は半角２文字分となります。※", "入力チェック",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isValid = false;
            }

            return isValid;
        }
        #endregion

        #region Update
        /// <summary>
        /// Writes the controls into the main form's EditManager; dataRootClass is used only for
        /// TimeDefinition, and from sbtnUpdate_Click both refer to the same EditManager. IsSuccess
        /// is false only when one of the two caught exception types was raised.
        /// </summary>
        protected override MethodResult UpdateFields(DataManager dataRootClass)
        {
            var result = new MethodResult();
            result.Init();
            result.IsSuccess = true;

            DataManager dataRoot = this._parentCallBack.EditManager;
            AnalyzeEngine engineType = dataRoot.EngineClass;
            try
            {
                // 現場名の更新
                string projectName;
                // For None or any unlisted engine this throws ArgumentOutOfRangeException, which
                // derives from ArgumentException, so the catch below reports FailReason
                // ArgumentException before anything has been written.
                switch (engineType)
                {
                    case AnalyzeEngine.Obnodor2:
                        projectName = ObnodorProjectName.Text;
                        break;
                    case AnalyzeEngine.XIxravio:
                        projectName = IxravioProjectName.Text;
                        break;
                    default:
                        throw new System.ArgumentOutOfRangeException();
                }

                dataRoot.ProjectStat.ProjectName = projectName;
                // The same name goes to the project status and to the time definition's practice
                // case name.
                dataRootClass.TimeDefinition.PracticeCaseName = projectName;

                // 解析タイプ選択設定
                switch (this.radgClassDiv.SelectedIndex)
                {
                    case 0:
                        dataRoot.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内外水;
                        _parentCallBack.ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.内外水);
                        break;
                    case 1:
                        dataRoot.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.外水;
                        _parentCallBack.ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.外水);
                        break;
                    case 3:
                        dataRoot.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.河道水位;
                        _parentCallBack.ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.河道水位);
                        break;
                    // Index 2 and index -1 (no selection) both land here, so an empty selection is
                    // stored as 内水.
                    default:
                        dataRoot.ProjectStat.AnalyzeClass = ProjectStatTable.AnalyzeClassSet.内水;
                        _parentCallBack.ChangeAnalyzeClass(ProjectStatTable.AnalyzeClassSet.内水);
                        break;
                }

                // 河川と調整池の設定ボタンボタン取得
                System.Windows.Forms.ToolStripButton riversButton =
                    Utils.GetToolBarMenuByName(_parentCallBack.ToolMenuItemDict, "RiversAndLakesOfEditMeshAttr");
                // Both toolbar buttons are found by name in the parent's dictionary and are
                // changed in each engine branch below, so switching engines swaps their states.
                System.Windows.Forms.ToolStripButton modelFreeButton =
                    Utils.GetToolBarMenuByName(_parentCallBack.ToolMenuItemDict, "NullMeshOfEditMeshAttr");

                // 動作エンジンに合わせて設定する
                switch (engineType)
                {
                    case AnalyzeEngine.Obnodor2:
                        bool makeButtonEnabled;
                        // Only index 0 selects the kw model; index 1 or -1 selects mesh direct
                        // rainfall. Example: index 1 stores メッシュ直接降雨, sets the flag true, places
                        // the mesh drain ward and the no-penetration area on the flowchart and
                        // enables the mesh drain ward button.
                        if (this.radgOutFlowCalcDiv.SelectedIndex == 0)
                        {
                            dataRoot.SewerCalcParam.SurfaceCatchmentModelDiv =
                                SewerCalcParamTable.SurfaceCatchmentModelDivSet.集水面を与えkwでの流出計算;
                            makeButtonEnabled = false;  // メッシュ集水面ボタンボタン無効化
                        }
                        else
                        {
                            dataRoot.SewerCalcParam.SurfaceCatchmentModelDiv =
                                SewerCalcParamTable.SurfaceCatchmentModelDivSet.メッシュ直接降雨での流出計算;
                            makeButtonEnabled = true;   // メッシュ集水面ボタン押下
                        }
                        // フローチャートにメッシュ集水面を配置
                        _parentCallBack.FlowChartInstance.SetMeshDrainWard(makeButtonEnabled);
                        // メッシュ集水面ボタンボタン押下の可能／不可設定
                        _parentCallBack.SetMeshDrainWardButtonEnable(makeButtonEnabled);
                        // フローチャートに不浸透域率計上対象エリアを配置
                        _parentCallBack.FlowChartInstance.SetNoPenetrationAreaRate(makeButtonEnabled);

                        // 河川と調整池の設定ボタンを無効化して、NullMeshの設定ボタンを表示する
                        riversButton.Enabled = false;
                        // The Obnodor2 engine uses the NullMesh button in place of the river and
                        // reservoir settings. The XIxravio branch reverses both.
                        modelFreeButton.Visible = true;

                        break;

                    // The check boxes are stored first, and the flowchart is then set from the
                    // stored CalcCondition values rather than from the controls.
                    case AnalyzeEngine.XIxravio:
                        // エンジン設定タイプ取得
                        CalcCondition ixravioCalcCondition = dataRoot.IxravioCalcConitions;

                        // 盛土・破堤溢水有無(True:有/False:無)
                        ixravioCalcCondition.UseBank = this.UseBank.Checked;
                        // 下水道有無(True:有/False:無)
                        ixravioCalcCondition.UseSewage = this.UseSewage.Checked;

                        // フローチャートに設定
                        // 盛土・破堤溢水設定
                        _parentCallBack.FlowChartInstance.SetIxravioBankPhaseState(ixravioCalcCondition.UseBank);
                        // 下水道設定
                        _parentCallBack.FlowChartInstance.SetIxravioSewagePhaseState(ixravioCalcCondition.UseSewage);

                        modelFreeButton.Visible = false;
                        riversButton.Enabled = true;    // 河川と調整池

                        // The Edit menu state is refreshed only for XIxravio, after the bank and
                        // sewer flags have been stored.
                        _parentCallBack.ChangeMenuEnable();     // Editメニュー

                        break;
                }
            }
            catch (InvalidCastException)
            {
                // Exceptions of other types are not caught here and reach the caller. Assignments
                // made before the exception stay in the data, for example the project name when a
                // later step fails.
                result.FailReason = MethodResult.FailResultEnum.InvalidCastException;
                result.IsSuccess = false;
            }
            catch (ArgumentException)
            {
                result.FailReason = MethodResult.FailResultEnum.ArgumentException;
                result.IsSuccess = false;
            }
            return result;
        }
        #endregion

        #region Display data
        /// <summary>
        /// Loads a DataManager into the controls and lays out the form for its engine. Throws
        /// ArgumentOutOfRangeException, not caught here, when EngineClass is neither Obnodor2 nor
        /// XIxravio.
        /// </summary>
        public override void DisplayData(DataManager dataRootClass)
        {
            ProjectStatTable projectStat = dataRootClass.ProjectStat;

            // ***********************************
            // Display for Analyze engine type
            // ***********************************
            AnalyzeEngine engineType = dataRootClass.EngineClass;

            // 動作エンジンに合わせて各パネルの表示設定をする。
            switch (dataRootClass.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    InitObnodorView();
                    break;
                case AnalyzeEngine.XIxravio:
                    InitIxravioView();
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            // ApplicationEdition from this table decides which analysis classes can be picked and,
            // for Obnodor2, whether the outflow method can be edited.
            var funcTable = FunctionsTable.GetInstance();
            // -1 means no selection. It stays -1 only for the 内外水編 edition on a non-XIxravio
            // engine, where every item is enabled anyway.
            int enabledTypeIndex = -1;  // 選択なし
            // 内外水編以外の場合，選択可能な種別を限定する
            if ((funcTable.ApplicationEdition != ApplicationEditon.内外水編))
            {
                this.radgClassDiv.SelectedIndex = -1;

                // 全ての種別を選択不可にする
                for (int i = 0; i < this.radgClassDiv.Properties.Items.Count; i++)
                {
                    this.radgClassDiv.Properties.Items[i].Enabled = false;
                }

                if (funcTable.ApplicationEdition == ApplicationEditon.内水編)
                {
                    enabledTypeIndex = 2;
                    this.radgClassDiv.Properties.Items[enabledTypeIndex].Enabled = true;
                    this.radgClassDiv.SelectedIndex = enabledTypeIndex;
                }
                else
                {
                    // Reached for any edition other than 内外水編 and 内水編, for example 外水編: items 1
                    // and 3 (外水 and 河川水位) stay selectable and 外水 is selected.
                    enabledTypeIndex = 1;
                    this.radgClassDiv.Properties.Items[enabledTypeIndex].Enabled = true;
                    this.radgClassDiv.Properties.Items[enabledTypeIndex + 2].Enabled = true;
                    this.radgClassDiv.SelectedIndex = enabledTypeIndex;
                }
            }

            // This block runs after the edition block and overrides it. For XIxravio only 内水 stays
            // selectable. For any other engine all four items are re-enabled, whatever the edition
            // block set above.
            if (dataRootClass.EngineClass == AnalyzeEngine.XIxravio)
            {
                this.radgClassDiv.SelectedIndex = -1;
                // 形式(内外水, 外水, 河川水位)非表示にする
                for (int i = 0; i < this.radgClassDiv.Properties.Items.Count; i++)
                {
                    this.radgClassDiv.Properties.Items[i].Enabled = false;
                }

                // OKABEの場合, 「内水」のみ選択可とする。
                enabledTypeIndex = 2;
                this.radgClassDiv.Properties.Items[enabledTypeIndex].Enabled = true;
                this.radgClassDiv.SelectedIndex = enabledTypeIndex;
            }
            else
            {
                // 常時選択可とする
                for (int i = 0; i < this.radgClassDiv.Properties.Items.Count; i++)
                {
                    this.radgClassDiv.Properties.Items[i].Enabled = true;
                }
            }

            // The enum's numeric value is used directly as the item index, so it has to fall in 0
            // to 3 and match the designer order 内外水, 外水, 内水, 河川水位. Example: XIxravio with stored
            // 外水 (1) finds item 1 disabled, so the else branch selects 2.
            var analyzeClassIndex = Convert.ToInt32(projectStat.AnalyzeClass);
            if (this.radgClassDiv.Properties.Items[analyzeClassIndex].Enabled)
            {
                this.radgClassDiv.SelectedIndex = analyzeClassIndex;
            }
            else
            {
                // This branch is taken when the stored class is disabled. For XIxravio the
                // fallback is always 2 (内水). A value of -1 leaves the group with no selection.
                this.radgClassDiv.SelectedIndex = enabledTypeIndex;
            }

            // ***********************************
            // Display for Analyze engine name
            // ***********************************
            string projectName = dataRootClass.ProjectStat.ProjectName;
            // Only the current engine's name box is filled; the other box keeps its previous text.
            switch (engineType)
            {
                case AnalyzeEngine.Obnodor2:
                    this.ObnodorProjectName.Text = projectName;
                    break;
                case AnalyzeEngine.XIxravio:
                    this.IxravioProjectName.Text = projectName;
                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            // ***********************************
            // Display for Analyze engine calc condition
            // ***********************************
            switch (engineType)
            {
                case AnalyzeEngine.XIxravio:
                    // 計算条件設定の取得
                    CalcCondition okbCalcCondition = dataRootClass.IxravioCalcConitions;
                    // The check boxes show the stored flags that UpdateFields writes back on OK.
                    this.UseBank.Checked = okbCalcCondition.UseBank;
                    this.UseSewage.Checked = okbCalcCondition.UseSewage;
                    break;

                case AnalyzeEngine.Obnodor2:
                    bool outflowEditEnable;

                    // 外水編 forces the kw model (index 0) and locks the radio group whatever is
                    // stored, so OK stores the kw model again.
                    if (funcTable.ApplicationEdition == ApplicationEditon.外水編)
                    {
                        outflowEditEnable = false;
                        this.radgOutFlowCalcDiv.SelectedIndex = 0;
                    }
                    else
                    {
                        outflowEditEnable = true;
                        SewerCalcParamTable.SurfaceCatchmentModelDivSet modelType =
                            dataRootClass.SewerCalcParam.SurfaceCatchmentModelDiv;
                        // Any stored model other than mesh direct rainfall is shown as index 0.
                        if (modelType == SewerCalcParamTable.SurfaceCatchmentModelDivSet.メッシュ直接降雨での流出計算)
                        {
                            this.radgOutFlowCalcDiv.SelectedIndex = 1;  // メッシュ直接降雨での流出評価
                        }
                        else
                        {
                            this.radgOutFlowCalcDiv.SelectedIndex = 0;  // 集水面を与えkwでの流出計算
                        }
                    }
                    this.radgOutFlowCalcDiv.Enabled = outflowEditEnable;

                    break;
                default:
                    throw new System.ArgumentOutOfRangeException();
            }

            // Repaints the form after the layout and value changes above.
            this.Refresh();
        }
        #endregion

        #region 選択アプリケーションによる動作
        /// <summary>
        /// Only sets which class items are enabled and leaves the selection as it is; 河川水位 (item 3)
        /// is disabled in all three editions, and other edition values change nothing. DisplayData
        /// sets every item's Enabled flag again, so a later DisplayData call replaces these flags.
        /// </summary>
        public void ChangeApplicationEdition(ApplicationEditon edition)
        {
            switch (edition)
            {
                case ApplicationEditon.内水編:
                    // 種別(内水)のみ選択可にする
                    this.radgClassDiv.Properties.Items[0].Enabled = false;
                    this.radgClassDiv.Properties.Items[1].Enabled = false;
                    this.radgClassDiv.Properties.Items[2].Enabled = true;
                    this.radgClassDiv.Properties.Items[3].Enabled = false;
                    break;
                case ApplicationEditon.外水編:
                    // 種別(外水)のみ選択可にする
                    this.radgClassDiv.Properties.Items[0].Enabled = false;
                    this.radgClassDiv.Properties.Items[1].Enabled = true;
                    this.radgClassDiv.Properties.Items[2].Enabled = false;
                    this.radgClassDiv.Properties.Items[3].Enabled = false;
                    break;
                case ApplicationEditon.内外水編:
                    // 種別(内外水),(外水),(内水)を選択可にする
                    this.radgClassDiv.Properties.Items[0].Enabled = true;
                    this.radgClassDiv.Properties.Items[1].Enabled = true;
                    this.radgClassDiv.Properties.Items[2].Enabled = true;
                    this.radgClassDiv.Properties.Items[3].Enabled = false;
                    break;
            }
        }
        #endregion

        #region Control event procedure
        /// <summary>
        /// Validation, update, layer refresh, map redraw and hide run in that order. On a
        /// validation failure the warning comes from ValidateData; on an update failure an error is
        /// shown; in both cases the form stays open.
        /// </summary>
        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            bool isValidated = this.ValidateData();
            if (isValidated)
            {
                MethodResult result = this.UpdateFields(_parentCallBack.EditManager);
                if (result.IsSuccess)
                {
                    // レイヤ表示状況を調整
                    _parentCallBack.InitLayersFromAnalyzeClass();
                    // 地図の再描画
                    _parentCallBack.ReDrawMap(false);

                    // The form hides only after the layers and map have been refreshed from the
                    // new analysis class.
                    this.FormHide();
                }
                else
                {
                    MessageBox.Show("解析種別データを更新できませんでした。",
                        "更新エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            // Hides without calling UpdateFields, so nothing in the controls reaches EditManager.
            this.FormHide();
        }

        /// <summary>
        /// Wired in the designer to ObnodorAnalyzeClass; a right click on that group calls the
        /// parent's GoActive, other buttons do nothing.
        /// </summary>
        private void grpcAnalyzeClass_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _parentCallBack.GoActive();
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the component container when disposing is true, then lets the base form release
        /// its own resources.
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
        /// Designer layout. Several sizes and positions here are replaced at runtime: the frame
        /// setters shrink the form from ClientSize 904x329 and move both frames to (6,6). The
        /// form's Location is bound to the FAnalyzeClassPos setting with OnPropertyChanged, so the
        /// start position is read from it and moving the form updates it. radgClassDiv items carry
        /// values 0 to 3 in the order UpdateFields and DisplayData rely on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.OkbCalcCondition = new DevExpress.XtraEditors.GroupControl();
            this.UseBank = new DevExpress.XtraEditors.CheckEdit();
            this.UseSewage = new DevExpress.XtraEditors.CheckEdit();
            this.IxravioProjectNameFrame = new DevExpress.XtraEditors.GroupControl();
            this.IxravioProjectName = new DevExpress.XtraEditors.TextEdit();
            this.ObnodorCalcCondition = new DevExpress.XtraEditors.GroupControl();
            this.radgOutFlowCalcDiv = new DevExpress.XtraEditors.RadioGroup();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.ObnodorAnalyzeClass = new DevExpress.XtraEditors.GroupControl();
            this.radgClassDiv = new DevExpress.XtraEditors.RadioGroup();
            this.ObnodorFrame = new System.Windows.Forms.GroupBox();
            this.ObnodorProjectNameFrame = new DevExpress.XtraEditors.GroupControl();
            this.ObnodorProjectName = new DevExpress.XtraEditors.TextEdit();
            this.IxravioFrame = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkbCalcCondition)).BeginInit();
            this.OkbCalcCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UseBank.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseSewage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioProjectNameFrame)).BeginInit();
            this.IxravioProjectNameFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioProjectName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorCalcCondition)).BeginInit();
            this.ObnodorCalcCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgOutFlowCalcDiv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorAnalyzeClass)).BeginInit();
            this.ObnodorAnalyzeClass.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radgClassDiv.Properties)).BeginInit();
            this.ObnodorFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorProjectNameFrame)).BeginInit();
            this.ObnodorProjectNameFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorProjectName.Properties)).BeginInit();
            this.IxravioFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // OkbCalcCondition
            // 
            this.OkbCalcCondition.Controls.Add(this.UseBank);
            this.OkbCalcCondition.Controls.Add(this.UseSewage);
            this.OkbCalcCondition.Location = new System.Drawing.Point(6, 89);
            this.OkbCalcCondition.Name = "OkbCalcCondition";
            this.OkbCalcCondition.Size = new System.Drawing.Size(237, 78);
            this.OkbCalcCondition.TabIndex = 3;
            this.OkbCalcCondition.Text = "計算オプション";
            this.OkbCalcCondition.Visible = false;
            // 
            // UseBank
            // 
            this.UseBank.Location = new System.Drawing.Point(93, 40);
            this.UseBank.Name = "UseBank";
            this.UseBank.Properties.Caption = "盛土・破堤/溢水あり";
            this.UseBank.Size = new System.Drawing.Size(139, 19);
            this.UseBank.TabIndex = 0;
            // 
            // UseSewage
            // 
            this.UseSewage.Location = new System.Drawing.Point(7, 40);
            this.UseSewage.Name = "UseSewage";
            this.UseSewage.Properties.Caption = "下水道あり";
            this.UseSewage.Size = new System.Drawing.Size(80, 19);
            this.UseSewage.TabIndex = 0;
            // 
            // IxravioProjectNameFrame
            // 
            this.IxravioProjectNameFrame.Controls.Add(this.IxravioProjectName);
            this.IxravioProjectNameFrame.Location = new System.Drawing.Point(6, 15);
            this.IxravioProjectNameFrame.Name = "IxravioProjectNameFrame";
            this.IxravioProjectNameFrame.Size = new System.Drawing.Size(337, 63);
            this.IxravioProjectNameFrame.TabIndex = 1;
            this.IxravioProjectNameFrame.Text = "現場名";
            // 
            // IxravioProjectName
            // 
            this.IxravioProjectName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.IxravioProjectName.Location = new System.Drawing.Point(8, 29);
            this.IxravioProjectName.Name = "IxravioProjectName";
            this.IxravioProjectName.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.IxravioProjectName.Properties.Appearance.Options.UseFont = true;
            this.IxravioProjectName.Size = new System.Drawing.Size(315, 22);
            this.IxravioProjectName.TabIndex = 0;
            // 
            // ObnodorCalcCondition
            // 
            this.ObnodorCalcCondition.Controls.Add(this.radgOutFlowCalcDiv);
            this.ObnodorCalcCondition.Enabled = false;
            this.ObnodorCalcCondition.Location = new System.Drawing.Point(5, 155);
            this.ObnodorCalcCondition.Name = "ObnodorCalcCondition";
            this.ObnodorCalcCondition.Size = new System.Drawing.Size(227, 78);
            this.ObnodorCalcCondition.TabIndex = 2;
            this.ObnodorCalcCondition.Text = "計算条件 - 流出計算方法(排水区)";
            this.ObnodorCalcCondition.Visible = false;
            // 
            // radgOutFlowCalcDiv
            // 
            this.radgOutFlowCalcDiv.Location = new System.Drawing.Point(5, 24);
            this.radgOutFlowCalcDiv.Name = "radgOutFlowCalcDiv";
            this.radgOutFlowCalcDiv.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "集水面積を与えkwでの流出計算"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "メッシュに直接雨を降らせ流出計算")});
            this.radgOutFlowCalcDiv.Size = new System.Drawing.Size(214, 47);
            this.radgOutFlowCalcDiv.TabIndex = 0;
            // 
            // sbtnClose
            // 
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(277, 188);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 2;
            this.sbtnClose.Text = "キャンセル";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(184, 188);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 1;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // ObnodorAnalyzeClass
            // 
            this.ObnodorAnalyzeClass.Controls.Add(this.radgClassDiv);
            this.ObnodorAnalyzeClass.Enabled = false;
            this.ObnodorAnalyzeClass.Location = new System.Drawing.Point(5, 10);
            this.ObnodorAnalyzeClass.Name = "ObnodorAnalyzeClass";
            this.ObnodorAnalyzeClass.Size = new System.Drawing.Size(337, 71);
            this.ObnodorAnalyzeClass.TabIndex = 0;
            this.ObnodorAnalyzeClass.Text = "解析種別";
            this.ObnodorAnalyzeClass.Visible = false;
            this.ObnodorAnalyzeClass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grpcAnalyzeClass_MouseDown);
            // 
            // radgClassDiv
            // 
            this.radgClassDiv.Location = new System.Drawing.Point(8, 28);
            this.radgClassDiv.Name = "radgClassDiv";
            this.radgClassDiv.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "内外水"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "外水"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "内水"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(3, "河川水位")});
            this.radgClassDiv.Size = new System.Drawing.Size(313, 34);
            this.radgClassDiv.TabIndex = 0;
            // 
            // ObnodorFrame
            // 
            this.ObnodorFrame.Controls.Add(this.ObnodorAnalyzeClass);
            this.ObnodorFrame.Controls.Add(this.ObnodorProjectNameFrame);
            this.ObnodorFrame.Controls.Add(this.ObnodorCalcCondition);
            this.ObnodorFrame.Location = new System.Drawing.Point(487, 37);
            this.ObnodorFrame.Name = "ObnodorFrame";
            this.ObnodorFrame.Size = new System.Drawing.Size(349, 239);
            this.ObnodorFrame.TabIndex = 3;
            this.ObnodorFrame.TabStop = false;
            this.ObnodorFrame.Visible = false;
            // 
            // ObnodorProjectNameFrame
            // 
            this.ObnodorProjectNameFrame.Controls.Add(this.ObnodorProjectName);
            this.ObnodorProjectNameFrame.Location = new System.Drawing.Point(5, 86);
            this.ObnodorProjectNameFrame.Name = "ObnodorProjectNameFrame";
            this.ObnodorProjectNameFrame.Size = new System.Drawing.Size(337, 63);
            this.ObnodorProjectNameFrame.TabIndex = 1;
            this.ObnodorProjectNameFrame.Text = "現場名";
            // 
            // ObnodorProjectName
            // 
            this.ObnodorProjectName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.ObnodorProjectName.Location = new System.Drawing.Point(8, 29);
            this.ObnodorProjectName.Name = "ObnodorProjectName";
            this.ObnodorProjectName.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ObnodorProjectName.Properties.Appearance.Options.UseFont = true;
            this.ObnodorProjectName.Size = new System.Drawing.Size(315, 22);
            this.ObnodorProjectName.TabIndex = 0;
            // 
            // IxravioFrame
            // 
            this.IxravioFrame.Controls.Add(this.OkbCalcCondition);
            this.IxravioFrame.Controls.Add(this.IxravioProjectNameFrame);
            this.IxravioFrame.Location = new System.Drawing.Point(6, 6);
            this.IxravioFrame.Name = "IxravioFrame";
            this.IxravioFrame.Size = new System.Drawing.Size(353, 176);
            this.IxravioFrame.TabIndex = 3;
            this.IxravioFrame.TabStop = false;
            // 
            // frmAnalysisClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 329);
            this.Controls.Add(this.IxravioFrame);
            this.Controls.Add(this.ObnodorFrame);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.sbtnUpdate);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FAnalyzeClassPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FAnalyzeClassPos;
            this.Name = "frmAnalysisClass";
            this.Text = "現場の設定";
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OkbCalcCondition)).EndInit();
            this.OkbCalcCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UseBank.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UseSewage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IxravioProjectNameFrame)).EndInit();
            this.IxravioProjectNameFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IxravioProjectName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorCalcCondition)).EndInit();
            this.ObnodorCalcCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radgOutFlowCalcDiv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorAnalyzeClass)).EndInit();
            this.ObnodorAnalyzeClass.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radgClassDiv.Properties)).EndInit();
            this.ObnodorFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorProjectNameFrame)).EndInit();
            this.ObnodorProjectNameFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ObnodorProjectName.Properties)).EndInit();
            this.IxravioFrame.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
    #endregion

}
