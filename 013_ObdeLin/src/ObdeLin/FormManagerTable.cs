using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using ObdeLin.Class;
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
        private readonly Dictionary<Type, Form> _forms = new Dictionary<Type, Form>();

        public FormManagerTable(frmMain parent)
        {
            ParentInstance = parent;
            EngineClass = parent.EditManager.EngineClass;
        }

        /// <summary>親画面</summary>
        public frmMain ParentInstance { get; private set; }

        /// <summary>ウインドウを作った時の解析エンジン(ウインドウの配置はエンジンで変わる)</summary>
        public AnalyzeEngine EngineClass { get; private set; }

        #region 編集ウインドウ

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
            if (!_forms.TryGetValue(typeof(T), out form) || form.IsDisposed)
            {
                form = create();
                form.Owner = ParentInstance;
                _forms[typeof(T)] = form;
            }
            return (T)form;
        }

        #endregion

        #region 表示・非表示

        public void ShowWaterWayEdit(bool isShow)
        {
            var frm = FrmWtrWayEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager.WaterWayData);
            }
            ShowForm(frm, isShow);
        }

        public void ShowEnbankEdit(bool isShow)
        {
            var frm = FrmEnbankEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager.Enbankment);
            }
            ShowForm(frm, isShow);
        }

        public void ShowManHoleEdit(bool isShow)
        {
            var frm = FrmMHoleEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager);
            }
            ShowForm(frm, isShow);
        }

        public void ShowRainEdit(bool isShow)
        {
            var frm = FrmRainEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager.RainInfo);
            }
            ShowForm(frm, isShow);
        }

        public void ShowMapManager(bool isShow)
        {
            var frm = FrmMapManager;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager);
            }
            ShowForm(frm, isShow);
        }

        public void ShowMeshCoordinate(bool isShow)
        {
            var frm = FrmMeshGridEditer;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager);
            }
            ShowForm(frm, isShow);
        }

        public void ShowObnodorPumpEdit(bool isShow)
        {
            var frm = FrmPumpEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager.PumpData);
            }
            ShowForm(frm, isShow);
        }

        /// <summary>
        /// 排水機場の編集ウインドウ
        /// </summary>
        /// <param name="isShow">表示するか</param>
        /// <param name="isWaterWay">true:排水路(開水路)の機場、false:下水路の機場</param>
        public void ShowIxravioWaterWayPumpEdit(bool isShow, bool isWaterWay)
        {
            var frm = FrmPumpEdit;
            if (isShow)
            {
                var dm = ParentInstance.EditManager;
                frm.DisplayData(isWaterWay ? dm.IxravioWaterWayPumpBase : dm.IxravioSewagePumpBase);
            }
            ShowForm(frm, isShow);
        }

        public void ShowDummyMeshEdit(bool isShow)
        {
            var frm = FrmDummyMeshEdit;
            if (isShow)
            {
                frm.DisplayData(ParentInstance.EditManager.DmyMesh);
            }
            ShowForm(frm, isShow);
        }

        public void ShowSeaTideEditor(bool isShow)
        {
            var frm = FrmSeaTideEdit;
            if (isShow)
            {
                frm.DisplayIxravioSeaTideData(ParentInstance.EditManager.IxravioSeaTide);
            }
            ShowForm(frm, isShow);
        }

        private void ShowForm(Form frm, bool isShow)
        {
            if (!isShow)
            {
                frm.Hide();
                return;
            }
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
                if (property.PropertyType == typeof(System.Drawing.Point) && property.Name != "FMainPos")
                {
                    settings[property.Name] = location;
                }
            }
            settings.Save();
        }
    }
}
