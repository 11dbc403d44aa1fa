/*
 * Shows a dialog listing candidate routes, so the user can preview one on the parent map form and
 * pick it. The caller passes the parent form and the route list, then calls CreateRoutesView to
 * fill the list. Choosing an entry marks that route's mesh cells as selected on the parent's map,
 * using the parent's edit manager, and redraws the map. The previewed route is tracked by index,
 * so its cells can be unmarked before the next route is marked and when OK or Close ends the
 * dialog.
 */
namespace ObdeLin.SubForm
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Dorlevel.ShortestRouteNavi;
    using ObdeLin.Data;
    using SharpMap.Geometries;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reactive.Linq;
    using System.Threading;
    using System.Windows.Forms;

    public class frmNaviResult : Form
    {
        /// <summary>
        /// Routes in the same order as the list entries, so a list index is also an index into this
        /// list.
        /// </summary>
        private List<Route> _routeList;
        private DataManager _dataMgr;
        private frmMain _myInstance;
        /// <summary>
        /// Index of the route whose cells are currently marked on the map, or -1 before any route
        /// has been marked.
        /// </summary>
        private int _beforeSelectedRouteIndex;
        /// <summary>
        /// Set while CreateRoutesView rebuilds the list, so a nested call returns at once.
        /// </summary>
        private bool _eventCancelFlg;
        private IContainer components;
        private LabelControl labelControl1;
        private SimpleButton SelectRoute;
        private SimpleButton FormClose;
        private ListBoxControl RouteList;

        public frmNaviResult()
        {
            this.InitializeComponent();
            this.Init();
            // -1 means no route has been chosen yet.
            this.SelectedRouteNumber = -1;
        }

        public frmNaviResult(frmMain parentForm, List<Route> routeList)
        {
            this.InitializeComponent();
            this.Init();
            this._myInstance = parentForm;
            // The parent's edit manager supplies the mesh table and division size used to place
            // route cells.
            this._dataMgr = parentForm.EditManager;
            this._routeList = routeList;
        }

        /// <summary>
        ///   DevExpressの初期化
        /// </summary>
        private void Init()
        {
            this._eventCancelFlg = false;
            this._beforeSelectedRouteIndex = -1;

            var source1 = Observable
                 .FromEventPattern(this.RouteList, "SelectedIndexChanged")
                 .Select(_ => _.EventArgs);
            source1
                .Throttle(TimeSpan.FromMilliseconds(200.0))
                .ObserveOn(SynchronizationContext.Current);
        }

        /// <summary>
        ///   分析結果リストの生成
        /// </summary>
        public void CreateRoutesView()
        {
            if (this._eventCancelFlg == true)
            {
                return;
            }
            this._eventCancelFlg = true;
            try
            {
                this.RouteList.SuspendLayout();
                this.RouteList.Items.Clear();
                int index = 0;

                int count = this._routeList.Count;
                for (int i = 0; i < count; i++)
                {
                    index++;
                    // Labels are numbered from 1, so three routes give ルート1, ルート2 and ルート3.
                    string strName = "ルート" + Convert.ToString(index);
                    this.RouteList.Items.Add(new RadioGroupItem(null, strName));
                }

                if (index > 0)
                {
                    // Setting the index raises SelectedIndexChanged, which previews the first
                    // route on the map right away.
                    this.RouteList.SelectedIndex = 0;
                }
            }
            finally
            {
                // Runs even if filling the list throws, so layout resumes and the guard is
                // released.
                this.RouteList.ResumeLayout();
                this._eventCancelFlg = false;
            }
        }

        private void RouteListSelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedRoute = this.RouteList.SelectedIndex;
            if (selectedRoute == -1)
            {
                return;
            }

            // The old route is unmarked before the new one is marked, so cells shared by both
            // routes stay marked.
            if (this._beforeSelectedRouteIndex >= 0)
            {
                this.ClearBeforeRoute();
            }

            Route selectRoute = this._routeList[selectedRoute];
            foreach (var route in selectRoute.RouteCell)
            {
                this.SetMeshSelectedState(route.PosX, route.PosY, true);
            }

            this._myInstance.ReDrawMap(false);
            // Remembered so the next selection, OK or Close can unmark these cells.
            this._beforeSelectedRouteIndex = selectedRoute;
        }

        private void ClearBeforeRoute()
        {
            if (this._beforeSelectedRouteIndex < 0)
            {
                return;
            }
            Route selectRoute = this._routeList[this._beforeSelectedRouteIndex];
            foreach (var route in selectRoute.RouteCell)
            {
                this.SetMeshSelectedState(route.PosX, route.PosY, false);
            }
        }

        private void SetMeshSelectedState(int meshPosX, int meshPosY, bool isSelected)
        {
            MeshDataTable meshTable = this._dataMgr.MeshMapData;
            MeshDivision division = this._dataMgr.MeshDivInfo;

            MeshRecord record;
            // A cell with no record is skipped.
            meshTable.GetMeshRecord(meshPosX, meshPosY, out record);
            if (record != null)
            {
                // The box spans from the cell centre to a point a quarter of a division back on
                // each axis. For example, a centre of (100, 200) with a 40 by 20 division gives a
                // second corner of (90, 195).
                double secondPointX = record.MapWorldCenterLocation.X - (division.DivisionWidth / 4);
                double secondPointY = record.MapWorldCenterLocation.Y - (division.DivisionHeight / 4);
                Point secondPoint = new Point(secondPointX, secondPointY);
                var bb = new BoundingBox(record.MapWorldCenterLocation, secondPoint);
                this._myInstance.SetMeshStateInMap(bb, frmMain.MeshAttrbute.IsSelected, isSelected, false);
            }
        }

        public int SelectedRouteNumber { get; set; }

        private void SelectRoute_Click(object sender, EventArgs e)
        {
            this.SelectedRouteNumber = this.RouteList.SelectedIndex;
            this.ClearBeforeRoute();
            this._myInstance.ReDrawMap(false);
            // Setting DialogResult closes a dialog shown with ShowDialog and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void FormClose_Click(object sender, EventArgs e)
        {
            this.ClearBeforeRoute();
            this._myInstance.ReDrawMap(false);
            // Ends the dialog with Cancel after the preview is removed, leaving
            // SelectedRouteNumber unchanged.
            this.DialogResult = DialogResult.Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the OK and Close buttons and the list's selection change are wired to
        /// this form's handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.SelectRoute = new SimpleButton();
            this.FormClose = new SimpleButton();
            this.RouteList = new ListBoxControl();
            ((ISupportInitialize)(this.RouteList)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(52, 14);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "ルート選択";
            // 
            // SelectRoute
            // 
            this.SelectRoute.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectRoute.Appearance.Options.UseFont = true;
            this.SelectRoute.Location = new System.Drawing.Point(63, 289);
            this.SelectRoute.Name = "SelectRoute";
            this.SelectRoute.Size = new System.Drawing.Size(81, 34);
            this.SelectRoute.TabIndex = 7;
            this.SelectRoute.Text = "OK";
            this.SelectRoute.Click += new EventHandler(this.SelectRoute_Click);
            // 
            // FormClose
            // 
            this.FormClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.FormClose.Appearance.Options.UseFont = true;
            this.FormClose.Location = new System.Drawing.Point(150, 289);
            this.FormClose.Name = "FormClose";
            this.FormClose.Size = new System.Drawing.Size(81, 34);
            this.FormClose.TabIndex = 8;
            this.FormClose.Text = "閉じる";
            this.FormClose.Click += new EventHandler(this.FormClose_Click);
            // 
            // RouteList
            // 
            this.RouteList.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RouteList.Appearance.Options.UseFont = true;
            this.RouteList.HorizontalScrollbar = true;
            this.RouteList.ImeMode = ImeMode.Disable;
            this.RouteList.Location = new System.Drawing.Point(12, 32);
            this.RouteList.Name = "RouteList";
            this.RouteList.Size = new System.Drawing.Size(219, 251);
            this.RouteList.TabIndex = 10;
            this.RouteList.SelectedIndexChanged += new EventHandler(this.RouteListSelectedIndexChanged);
            // 
            // frmNaviResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 336);
            this.Controls.Add(this.RouteList);
            this.Controls.Add(this.SelectRoute);
            this.Controls.Add(this.FormClose);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNaviResult";
            this.ShowIcon = false;
            this.Text = "経路選択";
            ((ISupportInitialize)(this.RouteList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
