/*
 * Lets the user edit one river section's side-inflow discharge series in a two-column grid of time
 * and discharge, then write it back to the section. Init keeps the caller's section and sets up a
 * separate edit object, which is new and zero-filled when the section has no side inflow and
 * otherwise taken from a DeepClone of the section, along with the time list. DisplayData fills the
 * grid from that edit object, and each cell edit goes through the nested CellEvent controller into
 * the edit array. Only the OK button's UpdateFields copies those values into the section, while
 * Cancel hides the form without copying.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace ObdeLin.SubForm
{
  public class frmSideInflowQuantity : frmBaseSuccession
  {
    /// <summary>
    /// Grid layout constants: two columns and one fixed header row. The header row count is also
    /// the offset between a grid row and its array index.
    /// </summary>
    private int csMaxHeaderColCount_SideInfow = 2;
    private int csMaxHeaderRowCount_SideInflow = 1;

    /// <summary>
    /// Working series that the grid edits; the section in _riverChSecMaster changes only when
    /// UpdateFields runs.
    /// </summary>
    private ObdeLin.Data.SideInFlowQuantity _sideInflowEdit;
    /// <summary>
    /// Section passed to Init, into which UpdateFields writes the edited discharges.
    /// </summary>
    private ObdeLin.Data.RiverSection _riverChSecMaster;

    /// <summary>
    /// InitializeComponent must run first so that grdDischarge exists before the controller is
    /// attached and the header is built.
    /// </summary>
    public frmSideInflowQuantity()
    {
      InitializeComponent();
      grdDischarge.Controller.AddController(new CellEvent(this));
      InitHeader();
    }

    /// <summary>
    /// Times shown in the first column. DisplayData reads it by discharge index, so it needs at
    /// least as many entries as Discharges.
    /// </summary>
    DateTime[] DateTimeArray { get; set; }

    /// <summary>
    /// Must be called before DisplayData and UpdateFields, which read both fields it sets. With an
    /// empty side inflow the new array holds one zero per time, e.g. 24 times give 24 zeros.
    /// </summary>
    public void Init(ref Data.RiverSection riverSecTable, DateTime[] inputTimeOrderList)
    {
      _riverChSecMaster = riverSecTable;

      object tmp = null;

      if (riverSecTable.SideInflow.IsEmpty)
      {
        _sideInflowEdit = new Data.SideInFlowQuantity();
        _sideInflowEdit.Discharges = new double[inputTimeOrderList.Length];
      }
      else
      {
        // The whole section is cloned and its SideInflow is taken, so the edit object is not
        // riverSecTable.SideInflow itself.
        tmp = GlobalMethod.DeepClone(riverSecTable);
        _sideInflowEdit = ((Data.RiverSection)tmp).SideInflow;
      }

      tmp = GlobalMethod.DeepClone(inputTimeOrderList);
      this.DateTimeArray = (DateTime[])tmp;
    }
    
    #region Gridの初期化

    protected override void InitHeader()
    {
      InitHeader(true);
    }

    /// <summary>
    /// Clears every row, then rebuilds the single header row with the time and discharge captions
    /// and fixed column widths. Layout is suspended meanwhile and resumed in finally, even on
    /// error.
    /// </summary>
    public void InitHeader(bool suspendLayoutMode)
    {
      SourceGrid.Cells.Views.Cell viewHeader = new SourceGrid.Cells.Views.Cell();
      try
      {
        viewHeader.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;

        viewHeader.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
        viewHeader.BackColor = SystemColors.Control;
        viewHeader.ForeColor = Color.Black;

        int r = 0;
        int c = 0;

        //描画を一時無効化
        grdDischarge.SuspendLayout();

        this.grdDischarge.Rows.Clear();
        this.grdDischarge.ColumnsCount = csMaxHeaderColCount_SideInfow;
        this.grdDischarge.FixedRows = csMaxHeaderRowCount_SideInflow;

        string colName = "";

        /*****************/
        // ヘッダーの設定
        /*****************/
        r = 0; c = 0;
        this.grdDischarge.Rows.InsertRange(0, csMaxHeaderRowCount_SideInflow);

        //日時
        colName = "日時";
        this.grdDischarge[r, c] = new SourceGrid.Cells.Header(colName);
        this.grdDischarge[r, c].View = viewHeader;
        c++;

        //流量
        colName = "流量" + Environment.NewLine + "(m3/s)";
        this.grdDischarge[r, c] = new SourceGrid.Cells.Header(colName);
        this.grdDischarge[r, c].View = viewHeader;
        c++;

        this.grdDischarge[0, 0].Column.Width = 120;
        this.grdDischarge[0, 0].Row.Height = 40;

        this.grdDischarge[0, 1].Column.Width = 80;
      }
      finally
      {
        //描画を有効化
        grdDischarge.ResumeLayout();
      }
    }

    /// <summary>
    /// Rebuilds the data rows below the header from _sideInflowEdit, one row per discharge. The
    /// time column is locked and read-only, and the discharge column is editable.
    /// </summary>
    public void DisplayData()
    {
      SourceGrid.Cells.Views.Cell cellDefaultView = new SourceGrid.Cells.Views.Cell();
      cellDefaultView.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
      cellDefaultView.BackColor = SystemColors.Window;
      cellDefaultView.ForeColor = Color.Black;
      cellDefaultView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

      SourceGrid.Cells.Views.Cell cellLockViwe = new SourceGrid.Cells.Views.Cell();
      cellLockViwe.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
      cellLockViwe.BackColor = PublicDefine.GridBackColot_Lock;
      cellLockViwe.ForeColor = Color.Black;
      cellLockViwe.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

      //エディタの設定
      SourceGrid.Cells.Editors.TextBoxNumeric editorDischarge = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(Double));
      // Shows and parses values with three decimals, e.g. 1.5 appears as 1.500.
      editorDischarge.TypeConverter = new DevAge.ComponentModel.Converter.NumberTypeConverter(typeof(Double), "#####0.000");
      editorDischarge.EnableEdit = true;

      SourceGrid.Cells.Editors.TextBox editorDateTime = new SourceGrid.Cells.Editors.TextBox(typeof(DateTime)); //表示なので、型は特に選ばない。
      editorDateTime.EnableEdit = false;

      try
      {
        grdDischarge.SuspendLayout();

        Data.SideInFlowQuantity sideInflowEdit = _sideInflowEdit;

        // Drops all earlier data rows so that repeated calls don't stack rows; the header row
        // stays.
        int remCount = grdDischarge.RowsCount - csMaxHeaderRowCount_SideInflow;
        if (remCount > 0)
        {
          grdDischarge.Rows.RemoveRange(1, remCount);
        }

        // An empty series leaves only the header row in the grid.
        if (sideInflowEdit.IsEmpty || sideInflowEdit.Discharges.Length == 0)
        {
          return;
        }

        grdDischarge.Rows.InsertRange(1, sideInflowEdit.Discharges.Length);

        int r = csMaxHeaderRowCount_SideInflow;
        int c = 0;

        int qCount = sideInflowEdit.Discharges.Length;

        // Sentinel that doesn't match a short date, so the first row always shows its date.
        string buf = "x";
        string date = "";
        string time = "";
        string dateTime = "";

        for (int i = 0; i < qCount; i++)
        {
          c = 0;

          date = DateTimeArray[i].ToShortDateString();
          time = DateTimeArray[i].ToLongTimeString();
          // A date is shown only when it changes: if rows 1 and 2 fall on the same day, row 1
          // shows date and time and row 2 shows only the time.
          if (date == buf)
          {
            date = "";
            dateTime = time;
          }
          else
          {
            buf = date;
            dateTime = date + " " + time;
          }

          grdDischarge[r, c] = new SourceGrid.Cells.Cell(dateTime, typeof(DateTime));
          grdDischarge[r, c].View = cellLockViwe;
          grdDischarge[r, c].Editor = editorDateTime;
          c++;

          grdDischarge[r, c] = new SourceGrid.Cells.Cell(sideInflowEdit.Discharges[i], typeof(Double));
          grdDischarge[r, c].View = cellDefaultView;
          grdDischarge[r, c].Editor = editorDischarge;
          c++;

          r++;
        }
      }
      finally
      {
        grdDischarge.ResumeLayout();
      }
    }
    #endregion

    #region public functions.
    /// <summary>
    /// Copies the edited discharges into the section kept by Init, creating its side inflow sized
    /// to the edit array when it is empty. With no data rows in the grid it does nothing. Values
    /// are copied index by index over the edit array's length.
    /// </summary>
    public void UpdateFields()
    {
      int rowCnt = this.grdDischarge.RowsCount - csMaxHeaderRowCount_SideInflow;

      if (rowCnt <= 0)
      {
        return;
      }

      if (_riverChSecMaster.SideInflow.IsEmpty)
      {
        _riverChSecMaster.SideInflow = new Data.SideInFlowQuantity();
        _riverChSecMaster.SideInflow.Discharges = new double[_sideInflowEdit.Discharges.Length];
      }

      int qCount = _sideInflowEdit.Discharges.Length;

      for (int i = 0; i < qCount; i++)
      {
        _riverChSecMaster.SideInflow.Discharges[i] = _sideInflowEdit.Discharges[i];
      }
    }
    #endregion

    #region Button Events.
    /// <summary>
    /// OK commits the edits before hiding; Cancel below hides without committing, so the section
    /// keeps its previous values.
    /// </summary>
    private void sbtnUpdate_Click(object sender, EventArgs e)
    {
      UpdateFields();
      this.FormHide();
    }

    private void sbtnCancel_Click(object sender, EventArgs e)
    {
      this.FormHide();
    }

    private void tsmiEdit_AllSelect_Click(object sender, EventArgs e)
    {
      GridSelectALL(grdDischarge, csMaxHeaderRowCount_SideInflow, csMaxHeaderColCount_SideInfow);
    }

    private void tsmiEdit_UnAllSelect_Click(object sender, EventArgs e)
    {
      GridUnSelectALL(grdDischarge, csMaxHeaderRowCount_SideInflow);
    }

    private void tsmiEdit_Copy_Click(object sender, EventArgs e)
    {
      CopyGridToClipBoard(this.grdDischarge);
    }

    private void tsmiEdit_Paste_Click(object sender, EventArgs e)
    {
      PasteClipBoardToGrid(this.grdDischarge);
    }

    #endregion

    #region Designer

    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.SimpleButton sbtnCancel;
    private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
    private SourceGrid.Grid grdDischarge;
    private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
    private System.Windows.Forms.ToolStripMenuItem tsmiEdit_AllSelect;
    private System.Windows.Forms.ToolStripMenuItem tsmiEdit_UnAllSelect;
    private System.Windows.Forms.ToolStripSeparator tsmiEdit_Splitor001;
    private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Copy;
    private System.Windows.Forms.ToolStripMenuItem tsmiEdit_Paste;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Besides creating the controls, binds the form's Location to the FSideFlow setting with
    /// OnPropertyChanged, so moving the form updates that setting.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
      this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
      this.grdDischarge = new SourceGrid.Grid();
      this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiEdit_AllSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiEdit_UnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiEdit_Splitor001 = new System.Windows.Forms.ToolStripSeparator();
      this.tsmiEdit_Copy = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiEdit_Paste = new System.Windows.Forms.ToolStripMenuItem();
      this.ctmSideMenu.SuspendLayout();
      this.SuspendLayout();
      // 
      // sbtnCancel
      // 
      this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sbtnCancel.Appearance.Options.UseFont = true;
      this.sbtnCancel.Location = new System.Drawing.Point(150, 353);
      this.sbtnCancel.Name = "sbtnCancel";
      this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
      this.sbtnCancel.TabIndex = 29;
      this.sbtnCancel.Text = "キャンセル";
      this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
      // 
      // sbtnUpdate
      // 
      this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.sbtnUpdate.Appearance.Options.UseFont = true;
      this.sbtnUpdate.Location = new System.Drawing.Point(62, 353);
      this.sbtnUpdate.Name = "sbtnUpdate";
      this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
      this.sbtnUpdate.TabIndex = 28;
      this.sbtnUpdate.Text = "OK";
      this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
      // 
      // grdDischarge
      // 
      this.grdDischarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.grdDischarge.ClipboardMode = SourceGrid.ClipboardMode.All;
      this.grdDischarge.ContextMenuStrip = this.ctmSideMenu;
      this.grdDischarge.EnableSort = true;
      this.grdDischarge.Location = new System.Drawing.Point(12, 12);
      this.grdDischarge.Name = "grdDischarge";
      this.grdDischarge.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
      this.grdDischarge.SelectionMode = SourceGrid.GridSelectionMode.Cell;
      this.grdDischarge.Size = new System.Drawing.Size(220, 335);
      this.grdDischarge.TabIndex = 27;
      this.grdDischarge.TabStop = true;
      this.grdDischarge.ToolTipText = "";
      // 
      // ctmSideMenu
      // 
      this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit_AllSelect,
            this.tsmiEdit_UnAllSelect,
            this.tsmiEdit_Splitor001,
            this.tsmiEdit_Copy,
            this.tsmiEdit_Paste});
      this.ctmSideMenu.Name = "ctmSideMenu";
      this.ctmSideMenu.Size = new System.Drawing.Size(125, 98);
      // 
      // tsmiEdit_AllSelect
      // 
      this.tsmiEdit_AllSelect.Name = "tsmiEdit_AllSelect";
      this.tsmiEdit_AllSelect.Size = new System.Drawing.Size(124, 22);
      this.tsmiEdit_AllSelect.Text = "全選択";
      this.tsmiEdit_AllSelect.Click += new System.EventHandler(this.tsmiEdit_AllSelect_Click);
      // 
      // tsmiEdit_UnAllSelect
      // 
      this.tsmiEdit_UnAllSelect.Name = "tsmiEdit_UnAllSelect";
      this.tsmiEdit_UnAllSelect.Size = new System.Drawing.Size(124, 22);
      this.tsmiEdit_UnAllSelect.Text = "選択解除";
      this.tsmiEdit_UnAllSelect.Click += new System.EventHandler(this.tsmiEdit_UnAllSelect_Click);
      // 
      // tsmiEdit_Splitor001
      // 
      this.tsmiEdit_Splitor001.Name = "tsmiEdit_Splitor001";
      this.tsmiEdit_Splitor001.Size = new System.Drawing.Size(121, 6);
      // 
      // tsmiEdit_Copy
      // 
      this.tsmiEdit_Copy.Name = "tsmiEdit_Copy";
      this.tsmiEdit_Copy.Size = new System.Drawing.Size(124, 22);
      this.tsmiEdit_Copy.Text = "コピー";
      this.tsmiEdit_Copy.Click += new System.EventHandler(this.tsmiEdit_Copy_Click);
      // 
      // tsmiEdit_Paste
      // 
      this.tsmiEdit_Paste.Name = "tsmiEdit_Paste";
      this.tsmiEdit_Paste.Size = new System.Drawing.Size(124, 22);
      this.tsmiEdit_Paste.Text = "貼り付け";
      this.tsmiEdit_Paste.Click += new System.EventHandler(this.tsmiEdit_Paste_Click);
      // 
      // frmSideInflowQuantity
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(245, 396);
      this.Controls.Add(this.sbtnCancel);
      this.Controls.Add(this.sbtnUpdate);
      this.Controls.Add(this.grdDischarge);
      this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FSideFlow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.Location = global::ObdeLin.Properties.Settings.Default.FSideFlow;
      this.Name = "frmSideInflowQuantity";
      this.Text = "横流入量";
      this.ctmSideMenu.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    /// <summary>
    /// 横流入量用のCell更新イベント
    /// </summary>
    public class CellEvent : SourceGrid.Cells.Controllers.ControllerBase
    {
      private frmSideInflowQuantity myForm;
      public CellEvent(frmSideInflowQuantity formInstance)
      {
        myForm = formInstance;
      }

      /// <summary>
      /// Writes each edited cell back to the edit array. Grid row r maps to index r minus the
      /// header rows, e.g. row 3 becomes index 2.
      /// </summary>
      public override void OnValueChanged(SourceGrid.CellContext sender, EventArgs e)
      {
        int idx = sender.Position.Row - myForm.csMaxHeaderRowCount_SideInflow;

        // The cell value is converted to double before it is stored.
        myForm._sideInflowEdit.Discharges[idx] = Convert.ToDouble(sender.Value);
        base.OnValueChanged(sender, e);
      }
    }

  }//end of class.
}//end of namespace.
