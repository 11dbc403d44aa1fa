/*
 * Creates and tracks the main window's editing windows, keeping at most one instance per form type
 * in a dictionary. Each property creates its window on first access or after it was disposed and
 * makes the main window its owner; the Show methods load the current DataManager data into the
 * window before showing and activating it, or just hide it. AllFormHide hides every visible
 * window, Dispose destroys them all, and ResetPositionSetting moves the saved positions back to a
 * default.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Data;
using ObdeLin.Properties;
using ObdeLin.SubForm;

namespace ObdeLin
{
    /// <summary>
    /// メイン画面から開く編集ウインドウの管理
    /// </summary>
    /// <remarks>各ウインドウは最初に使う時に作り、閉じられて破棄された後はまた作り直す。</remarks>
    public class FormManagerTable : IDisposable
    {
        /// <summary>
        /// Keyed by the form's type, so each editor exists once; a hidden window stays here and is
        /// reused with its state.
        /// </summary>
        private readonly Dictionary<Type, Form> _forms = new Dictionary<Type, Form>();

        public FormManagerTable(frmMain parent)
        {
            ParentInstance = parent;
            // Read once here; later engine changes in EditManager do not update it, while
            // ShowRainEdit checks Data.EngineClass each time.
            EngineClass = parent.EditManager.EngineClass;
        }

        /// <summary>親画面</summary>
        public frmMain ParentInstance { get; private set; }

        /// <summary>ウインドウを作った時の解析エンジン(ウインドウの配置はエンジンで変わる)</summary>
        public AnalyzeEngine EngineClass { get; private set; }

        #region 編集ウインドウ

        /// <summary>
        /// Reading any of these properties creates the window if needed, so even a plain check of
        /// the property builds a form.
        /// </summary>
        public frmWaterWay FrmWtrWayEdit { get { return GetForm(() => new frmWaterWay { ParentInstance = ParentInstance }); } }
        public frmSewage FrmSewageEdit { get { return GetForm(() => new frmSewage(ParentInstance)); } }
        public frmPumpData FrmPumpEdit { get { return GetForm(() => new frmPumpData(ParentInstance)); } }
        public frmRainData FrmRainEdit { get { return GetForm(() => new frmRainData(ParentInstance)); } }
        public frmDuctLineData FrmDuctEdit { get { return GetForm(() => new frmDuctLineData(ParentInstance)); } }
        public frmAnalysisClass FrmAnalyzeCls { get { return GetForm(() => new frmAnalysisClass(ParentInstance)); } }
        public frmMapManager FrmMapManager { get { return GetForm(() => new frmMapManager { ParentInstance = ParentInstance }); } }
        public frmRiverChannel FrmRiverChEdit { get { return GetForm(() => new frmRiverChannel { ParentInstance = ParentInstance }); } }
        public frmAnalyzeStart FrmAnalyzeStart { get { return GetForm(() => new frmAnalyzeStart { ParentInstance = ParentInstance }); } }
        public frmDuctPumpEdit FrmDuctPumpEdit { get { return GetForm(() => new frmDuctPumpEdit { ParentInstance = ParentInstance }); } }
        public frmMeshGridEditer FrmMeshGridEditer { get { return GetForm(() => new frmMeshGridEditer { ParentInstance = ParentInstance }); } }
        public frmEnbankEdit FrmEnbankEdit { get { return GetForm(() => new frmEnbankEdit { ParentInstance = ParentInstance }); } }
        public frmMHoleEdit FrmMHoleEdit { get { return GetForm(() => new frmMHoleEdit { ParentInstance = ParentInstance }); } }
        public frmDummyMesh FrmDummyMeshEdit { get { return GetForm(() => new frmDummyMesh(ParentInstance)); } }
        public frmSeaTideData FrmSeaTideEdit { get { return GetForm(() => new frmSeaTideData(ParentInstance)); } }
        public frmDykeBreakPoint FrmBrokenPointEdit { get { return GetForm(() => new frmDykeBreakPoint(ParentInstance)); } }
        public frmControlReservoir FrmReservoirEdit { get { return GetForm(() => new frmControlReservoir(ParentInstance)); } }
        public frmMeshDrainSet FrmMeshDrainSet { get { return GetForm(() => new frmMeshDrainSet(ParentInstance)); } }
        public frmSewerCalcParam FrmSewerCalcParam { get { return GetForm(() => new frmSewerCalcParam(ParentInstance)); } }

        private T GetForm<T>(Func<T> create) where T : Form
        {
            Form form;
            // A form already disposed is replaced by a new one under the same key, so callers
            // never get a disposed window.
            if (!_forms.TryGetValue(typeof(T), out form) || form.IsDisposed)
            {
                form = create();
                // Owned windows stay above the main window and minimize and close along with it.
                form.Owner = ParentInstance;
                _forms[typeof(T)] = form;
            }
            // The cast holds because the entry under typeof(T) always comes from a create() that
            // returns T.
            return (T)form;
        }

        #endregion

        #region 表示・非表示

        private DataManager Data
        {
            // Read each time, so the windows see whichever DataManager the main window holds now.
            get { return ParentInstance.EditManager; }
        }

        public void ShowWaterWayEdit(bool isShow)
        {
            ShowForm(FrmWtrWayEdit, isShow, frm => frm.DisplayData(Data.WaterWayData));
        }

        public void ShowEnbankEdit(bool isShow)
        {
            ShowForm(FrmEnbankEdit, isShow, frm => frm.DisplayData(Data.Enbankment));
        }

        public void ShowManHoleEdit(bool isShow)
        {
            ShowForm(FrmMHoleEdit, isShow, frm => frm.DisplayData(Data));
        }

        public void ShowRainEdit(bool isShow)
        {
            ShowForm(FrmRainEdit, isShow, frm =>
            {
                if (Data.EngineClass == AnalyzeEngine.XIxravio)
                {
                    frm.DisplayIxravioData(Data);
                }
                else
                {
                    frm.DisplayData(Data.RainInfo);
                }
            });
        }

        public void ShowMapManager(bool isShow)
        {
            ShowForm(FrmMapManager, isShow, frm => frm.DisplayData(Data));
        }

        public void ShowMeshCoordinate(bool isShow)
        {
            ShowForm(FrmMeshGridEditer, isShow, frm => frm.DisplayData(Data));
        }

        public void ShowObnodorPumpEdit(bool isShow)
        {
            ShowForm(FrmPumpEdit, isShow, frm => frm.DisplayData(Data.PumpData));
        }

        /// <summary>
        /// 排水機場の編集ウインドウ
        /// </summary>
        /// <param name="isShow">表示するか</param>
        /// <param name="isWaterWay">true:排水路(開水路)の機場、false:下水路の機場</param>
        public void ShowIxravioWaterWayPumpEdit(bool isShow, bool isWaterWay)
        {
            // Shares the single frmPumpData instance with ShowObnodorPumpEdit; SetEditMode runs
            // before DisplayData on every show, so the shared window is switched each time.
            ShowForm(FrmPumpEdit, isShow, frm =>
            {
                frm.SetEditMode(isWaterWay);
                frm.DisplayData(isWaterWay ? Data.IxravioWaterWayPumpBase : Data.IxravioSewagePumpBase);
            });
        }

        public void ShowDummyMeshEdit(bool isShow)
        {
            ShowForm(FrmDummyMeshEdit, isShow, frm => frm.DisplayData(Data.DmyMesh));
        }

        public void ShowSeaTideEditor(bool isShow)
        {
            ShowForm(FrmSeaTideEdit, isShow, frm => frm.DisplayIxravioSeaTideData(Data.IxravioSeaTide));
        }

        /// <summary>
        /// 編集ウインドウにデータを表示して開く、または閉じる
        /// </summary>
        private void ShowForm<T>(T frm, bool isShow, Action<T> display) where T : Form
        {
            if (!isShow)
            {
                // Hiding neither disposes nor clears the window, so its next show reuses it.
                frm.Hide();
                return;
            }
            // Data is loaded before Show, so the window appears with current values; Activate then
            // brings it to the front even when it was already open.
            display(frm);
            if (!frm.Visible)
            {
                frm.Show();
            }
            frm.Activate();
        }

        /// <summary>
        /// 開いている全ての編集ウインドウを閉じる
        /// </summary>
        public void AllFormHide()
        {
            foreach (var form in _forms.Values)
            {
                if (form.IsDisposed || !form.Visible)
                {
                    continue;
                }
                // Windows derived from frmBaseSuccession hide through their own FormHide instead
                // of Hide.
                var sub = form as frmBaseSuccession;
                if (sub != null)
                {
                    sub.FormHide();
                }
                else
                {
                    form.Hide();
                }
            }
        }

        #endregion

        /// <summary>
        /// 作った編集ウインドウを全て破棄する
        /// </summary>
        public void Dispose()
        {
            foreach (var form in _forms.Values)
            {
                // Every stored form is disposed, then the table is cleared so later property reads
                // create fresh windows.
                form.Dispose();
            }
            _forms.Clear();
        }

        /// <summary>
        /// 編集ウインドウの表示位置を既定(マップビュー右上角)に戻す
        /// </summary>
        public void ResetPositionSetting()
        {
            var settings = Settings.Default;
            var location = ParentInstance.GetDefaultSubFormLocation();
            foreach (SettingsProperty property in settings.Properties)
            {
                // Every Point setting other than FMainPos gets the same location, so those saved
                // positions all end up at one spot while FMainPos is kept.
                if (property.PropertyType == typeof(System.Drawing.Point) && property.Name != "FMainPos")
                {
                    settings[property.Name] = location;
                }
            }
            // Saving writes the reset positions to the user settings so they hold on the next
            // start.
            settings.Save();
        }
    }
}
