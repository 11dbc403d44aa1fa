/*
 * Shows one EmbankmentGroup's outflow time series in a three-column SourceGrid (date, time, value)
 * and writes edited values back into that same record. DisplayData stores the group and a
 * water-level/flow flag, rebuilds the header through InitHeader, which reads that flag to pick the
 * column title, form caption and guide text, then adds one locked date/time row with one editable
 * numeric cell per value. UpdateFields copies column 2 of each data row back into the record's
 * Values list by position, either on OK or right after a paste. A SourceGrid controller moves the
 * cursor after each value edit. DisplayData must run before UpdateFields, because the record
 * reference stays null until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SourceGrid;
using SourceGrid.Cells.Controllers;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using DevAge.ComponentModel.Validator;
using DevAge.ComponentModel.Converter;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 岡部洪水計算_流入量(流量、水位)入力(時系列データ　最大3,000件)
    /// 鬼怒川・小貝川総合タイトル版の水位入力に改良
    /// </summary>
    public class frmIxravioOutFloodEdit : frmBaseSuccession
    {
        /// <summary>
        /// Date, time and value columns; the value column is index 2, which UpdateFields and the
        /// key controller both read directly.
        /// </summary>
        private const int GridMaxHeaderColCount = 3; //グリッドのヘッダー部の列数
        /// <summary>
        /// Data rows start at this index, so grid row i maps to Values[i - 1].
        /// </summary>
        private const int GridMaxHeaderRowCount = 1; //グリッドのヘッダー部の行数

        /// <summary>
        /// Raised only while the OK handler runs and reset when it returns.
        /// </summary>
        private bool _updateFieldFlg = false;

        /// <summary>
        /// Group whose IxravioOutFlood values are shown and written back; null until DisplayData is
        /// called.
        /// </summary>
        private EmbankmentGroup _recordRefer = null;

        /// <summary>
        /// Chooses water level or flow; InitHeader and UpdateFields both read it, so it must be set
        /// before InitHeader builds the header.
        /// </summary>
        private bool _isWaterLevelEdit = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="parentInstance">親フォームオブジェクト</param>
        public frmIxravioOutFloodEdit(ObdeLin.frmMain parentInstance)
        {
            // Must run first, because OutFloodEdit only exists after the designer code creates it.
            InitializeComponent();
            
            //キーイベントの追加
            this.OutFloodEdit.Controller.AddController(new OutFlowRecord_KeyEvent(this));

            this.ParentCallBack = parentInstance;
            // Runs while _isWaterLevelEdit is still false, so the flow header is shown until
            // DisplayData rebuilds it.
            InitGrid();
        }

        /// <summary>
        /// 親フォームのコールバック
        /// </summary>
        private frmMain ParentCallBack { get; set; }

        /// <summary>
        /// グリッドコントロールの参照
        /// </summary>
        public SourceGrid.Grid OutFloodEditCtrl
        {
            // Lets OutFlowRecord_KeyEvent reach the private grid.
            get { return this.OutFloodEdit; }
        }        

        /// <summary>
        /// 初期化
        /// </summary>
        protected sealed override void Init() { }

        /// <summary>
        /// グリッド初期化
        /// </summary>
        public sealed override void InitGrid()
        {
            // Builds only the header; data rows are added later by DisplayData.
            InitHeader();
        }

        /// <summary>
        /// グリッドヘッダー部の初期化
        /// </summary>
        protected sealed override void InitHeader()
        {
            try
            {
                // One view object shared by all three header cells.
                SourceGrid.Cells.Views.Cell hView = new SourceGrid.Cells.Views.Cell();
                hView.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
                hView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                hView.BackColor = System.Drawing.SystemColors.Control;
                hView.ForeColor = Color.Black;
                // Paired with ResumeLayout in finally; DisplayData also suspends layout around its
                // call here, so the calls nest.
                this.OutFloodEdit.SuspendLayout();
                //行を全て削除
                this.OutFloodEdit.Rows.Clear();

                //列数定義  
                this.OutFloodEdit.ColumnsCount = GridMaxHeaderColCount;  //列の個数
                // Keeps the header row fixed while the data scrolls.
                this.OutFloodEdit.FixedRows = GridMaxHeaderRowCount;     //固定行（ヘッダー部の行数）

                //列幅調整
                int columnPosi = 0;     //カラムの位置
                this.OutFloodEdit.ColumnsCount = GridMaxHeaderColCount;
                this.OutFloodEdit.Columns[0].Width = 80; //日付
                this.OutFloodEdit.Columns[1].Width = 80; //時刻
                this.OutFloodEdit.Columns[2].Width = 100; //水位・流入量

                //行を挿入
                this.OutFloodEdit.Rows.InsertRange(0, GridMaxHeaderRowCount);
                this.OutFloodEdit.AllowOverlappingCells = true;

                //先頭行セット
                this.OutFloodEdit[0, columnPosi] = new SourceGrid.Cells.Header("日付");
                this.OutFloodEdit[0, columnPosi].View = hView;              
                columnPosi++;
                this.OutFloodEdit[0, columnPosi] = new SourceGrid.Cells.Header("時刻");
                this.OutFloodEdit[0, columnPosi].View = hView;              
                columnPosi++;

                string inputGuide;
                // Header text, form caption and guide all follow the flag; with it set, column 2
                // reads "河川水位(m)" and the guide gains the elevation line.
                if (_isWaterLevelEdit)
                {
                    this.OutFloodEdit[0, columnPosi] = new SourceGrid.Cells.Header("河川水位(m)");
                    this.Text = "河川水位設定";
                    inputGuide = "河川水位を標高で入力して下さい。" + Environment.NewLine + "※入力間隔を変更したい場合は「時系列データ」で設定して下さい。";
                }
                else
                {
                    this.OutFloodEdit[0, columnPosi] = new SourceGrid.Cells.Header("流入量(m3/s)");
                    this.Text = "流入量設定";
                    inputGuide = "※入力間隔を変更したい場合は「時系列データ」で設定して下さい。";
                }
                this.InputGuide.Text = inputGuide;
                this.OutFloodEdit[0, columnPosi].View = hView;              

            }
            finally
            {
                this.OutFloodEdit.ResumeLayout();
            }
        }

        /// <summary>
        /// 指定された行の数値データをグリッドに表示する
        /// </summary>
        public void DisplayData(EmbankmentGroup emBankGrpRef, bool isWaterLevel)
        {
            // Both fields are stored before InitHeader is called below, so the header matches the
            // chosen mode.
            _recordRefer = emBankGrpRef;
            _isWaterLevelEdit = isWaterLevel;

            // Read before the try block, so a null group throws here without touching the grid or
            // EventStopFlg.
            IxravioOutFloodRecord record = emBankGrpRef.IxravioOutFlood;

            try
            {
                // Raised during the rebuild and cleared in finally, even if building a row throws.
                this.EventStopFlg = true;

                // Shown as a label only; rows come from the record's values, not from this
                // interval.
                IxravioTimeScale timeScale = ParentCallBack.EditManager.IxravioDataInterval;
                this.InputPitch.Text = IxravioOutFlowIntervalClassification.ToStringValue(timeScale.IntervalOutFlow);

                //状態（値記入・参照セル）
                SourceGrid.Cells.Views.Cell crArtView = new SourceGrid.Cells.Views.Cell();
                crArtView.BackColor = Color.White; //値記入可
                crArtView.ForeColor = Color.Black;
                crArtView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

                // One numeric editor shared by every value cell, shown with two decimals
                // ("#0.00").
                SourceGrid.Cells.Editors.TextBoxNumeric numberEditRec = new SourceGrid.Cells.Editors.TextBoxNumeric(typeof(double));
                numberEditRec.TypeConverter = new NumberTypeConverter(typeof(double), "#0.00");
                numberEditRec.EnableEdit = true;

                // Date and time editors have editing turned off and are paired with lockView, so
                // those columns act as read-only.
                SourceGrid.Cells.Editors.DateTimePicker dateEdit = new SourceGrid.Cells.Editors.DateTimePicker();
                dateEdit.TypeConverter = new DateTimeTypeConverter("yyyy/MM/dd");
                dateEdit.EnableEdit = false;

                SourceGrid.Cells.Editors.DateTimePicker timeEdit = new SourceGrid.Cells.Editors.DateTimePicker();
                timeEdit.TypeConverter = new DateTimeTypeConverter("HH:mm:ss");
                timeEdit.EnableEdit = false;

                SourceGrid.Cells.Views.Cell lockView = new SourceGrid.Cells.Views.Cell();
                lockView.ElementsDrawMode = DevAge.Drawing.ElementsDrawMode.Covering;
                lockView.BackColor = PublicDefine.GridBackColot_Lock;
                lockView.ForeColor = Color.Black;
                lockView.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleRight;

                this.OutFloodEdit.SuspendLayout();
                // Clearing also removes the header row, which is why InitHeader runs again next.
                this.OutFloodEdit.Rows.Clear();
                InitHeader();

                // One grid row per value, inserted after the header; an empty list leaves only the
                // header.
                int rowCnt = record.Values.Count;
                this.OutFloodEdit.Rows.InsertRange(GridMaxHeaderRowCount, rowCnt);  //行の挿入
                this.OutFloodEdit.ColumnsCount = GridMaxHeaderColCount;

                //レコード数分だけ回す
                int rowPosi = GridMaxHeaderRowCount; //行の位置
                // Holds the previous row's date; "x" never matches a date string, so the first row
                // always shows its date. Rows at 23:00, then 00:00 and 01:00 of the next day show
                // a date, a date, then a blank.
                string dateTemp = "x";
                foreach (OutFloodValueRecord val in record.Values)
                {
                    int columnPosi = 0;     //列の位置

                    //日付・時刻
                    string dateStr = val.ObservationDateTime.ToShortDateString();
                    string timeStr = val.ObservationDateTime.ToLongTimeString();
                    if (dateStr != dateTemp)
                    {
                        this.OutFloodEdit[rowPosi, columnPosi] = new SourceGrid.Cells.Cell(dateStr, typeof(string)) { View = lockView, Editor = dateEdit };
                        dateTemp = dateStr;
                    }
                    else
                    {
                        this.OutFloodEdit[rowPosi, columnPosi] = new SourceGrid.Cells.Cell("", typeof(string)) { View = lockView, Editor = dateEdit };
                    }
                    columnPosi++;

                    this.OutFloodEdit[rowPosi, columnPosi] = new SourceGrid.Cells.Cell(timeStr, typeof(string)) { View = lockView, Editor = timeEdit };
                    columnPosi++;

                    // Same choice as _isWaterLevelEdit, which was set from this parameter above.
                    if (isWaterLevel)
                    {
                        this.OutFloodEdit[rowPosi, columnPosi] = new SourceGrid.Cells.Cell(val.WaterLevel, typeof(double)) { View = crArtView, Editor = numberEditRec };
                    }
                    else
                    {
                        this.OutFloodEdit[rowPosi, columnPosi] = new SourceGrid.Cells.Cell(val.FloodVolume, typeof(double)) { View = crArtView, Editor = numberEditRec };
                    }

                    rowPosi++;
                }
            }
            finally
            {
                this.OutFloodEdit.ResumeLayout();
                this.EventStopFlg = false;
            }
        }

        /// <summary>
        /// インスタンス上のレコード項目を更新
        /// </summary>
        private void UpdateFields()
        {
            // RowsCount includes the header; a header-only grid passes this check and the loop
            // runs zero times.
            if (this.OutFloodEdit.RowsCount <= 0)
                return;

            int rowMax = this.OutFloodEdit.RowsCount;

            IxravioOutFloodRecord note = this._recordRefer.IxravioOutFlood;

            int refRowIndex = 0;
            // Assumes the grid has exactly one row per value in the same order, as DisplayData
            // builds it.
            for (int i = GridMaxHeaderRowCount; i < rowMax; i++)
            {
                OutFloodValueRecord item = note.Values[refRowIndex];
                double inputValue = System.Convert.ToDouble(this.OutFloodEdit[i, 2].Value);
                if (this._isWaterLevelEdit)
                {
                    item.WaterLevel = inputValue;
                }
                else
                {
                    item.FloodVolume = inputValue;
                }
                // Writing the item back keeps the change even if the element type is a value type.
                note.Values[refRowIndex] = item; //更新

                refRowIndex++;
            }
        }

        /// <summary>
        /// データベリデーション
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateData()
        {
            // Always succeeds, so OK always writes the grid back.
            return true;
        }

        /// <summary>
        /// メニューストリップ クリックイベント:[全選択]
        /// </summary>
        private void ClickEventOfToolMenuAllSelect(object sender, EventArgs e)
        {
            // Selection starts after the header row.
            this.GridSelectALL(this.OutFloodEdit, GridMaxHeaderRowCount);
        }

        /// <summary>
        /// メニューストリップ クリックイベント:[選択解除]
        /// </summary>
        private void ClickEventOfToolMenuUnAllSelect(object sender, EventArgs e)
        {
            this.GridUnSelectALL(this.OutFloodEdit, 0);
        }

        /// <summary>
        /// メニューストリップ クリックイベント:[コピー]
        /// </summary>
        private void ClickEventOfToolMenuCopy(object sender, EventArgs e)
        {
            this.CopyGridToClipBoard(this.OutFloodEdit);
        }

        /// <summary>
        /// メニューストリップ クリックイベント:[貼り付け]
        /// </summary>
        private void ClickEventOfToolMenuPaste(object sender, EventArgs e)
        {
            try
            {
                // Pastes into whatever region is currently selected.
                SourceGrid.RangeRegion reg = new SourceGrid.RangeRegion(this.OutFloodEdit.Selection.GetSelectionRegion());
                this.OutFloodEdit.PerformPaste(reg);

                //本クラスのみ特別な処理<更新領域の即時更新>
                this.UpdateFields();

                System.Windows.Forms.MessageBox.Show("グリッドに貼り付けました。", "貼り付け完了", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (System.Exception)
            {
                // Any failure in the paste or the write-back shows this same message; cells pasted
                // before the failure remain in the grid.
                System.Windows.Forms.MessageBox.Show("クリップボードに貼り付けできません。", "貼り付けエラー", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 値を更新する
        /// </summary>
        private void FormCloseAfterUpdate_Click(object sender, EventArgs e)
        {
            this._updateFieldFlg = true;
            //データ検証
            if (ValidateData())
            {
                //参照元にデータセットを更新する
                this.UpdateFields();
                // The form hides only after the write-back finishes.
                FormHide();
            }
            this._updateFieldFlg = false;
        }

        /// <summary>
        /// 値を更新しない
        /// </summary>
        private void FormClose_Click(object sender, EventArgs e)
        {
            // Hides without copying grid edits to the record; values already applied by a paste
            // remain.
            FormHide();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コントロールの宣言 & コンポーネントの初期化

        /// <summary>
        /// Owns the context menu so it is disposed with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SourceGrid.Grid OutFloodEdit;
        private DevExpress.XtraEditors.SimpleButton FormClose;
        private DevExpress.XtraEditors.SimpleButton FormCloseAfterUpdate;
        private System.Windows.Forms.ContextMenuStrip ctmSideMenu;
        private System.Windows.Forms.ToolStripMenuItem MenuStripOfAllSelect;
        private System.Windows.Forms.ToolStripMenuItem MenuStripOfUnAllSelect;
        private System.Windows.Forms.ToolStripSeparator MenuStripOfSplitor001;
        private System.Windows.Forms.ToolStripMenuItem MenuStripOfCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuStripOfPaste;
        private Label InputPitchTitle;
        private Label InputPitch;
        private Label InputGuide;

        

        /// <summary>
        /// Designer layout: the grid uses row selection, clipboard copy/cut/paste/delete and
        /// ctmSideMenu, and the menu items and buttons are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OutFloodEdit = new SourceGrid.Grid();
            this.ctmSideMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuStripOfAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripOfUnAllSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripOfSplitor001 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuStripOfCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuStripOfPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.FormClose = new DevExpress.XtraEditors.SimpleButton();
            this.FormCloseAfterUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.InputPitchTitle = new System.Windows.Forms.Label();
            this.InputPitch = new System.Windows.Forms.Label();
            this.InputGuide = new System.Windows.Forms.Label();
            this.ctmSideMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // OutFloodEdit
            // 
            this.OutFloodEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OutFloodEdit.ClipboardMode = SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut | SourceGrid.ClipboardMode.Paste | SourceGrid.ClipboardMode.Delete;
            this.OutFloodEdit.ContextMenuStrip = this.ctmSideMenu;
            this.OutFloodEdit.EnableSort = true;
            this.OutFloodEdit.Location = new System.Drawing.Point(12, 26);
            this.OutFloodEdit.Name = "OutFloodEdit";
            this.OutFloodEdit.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.OutFloodEdit.SelectionMode = SourceGrid.GridSelectionMode.Row;
            this.OutFloodEdit.Size = new System.Drawing.Size(279, 445);
            this.OutFloodEdit.TabIndex = 0;
            this.OutFloodEdit.TabStop = true;
            this.OutFloodEdit.ToolTipText = "";
            // 
            // ctmSideMenu
            // 
            this.ctmSideMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuStripOfAllSelect,
            this.MenuStripOfUnAllSelect,
            this.MenuStripOfSplitor001,
            this.MenuStripOfCopy,
            this.MenuStripOfPaste});
            this.ctmSideMenu.Name = "ctmSideMenu";
            this.ctmSideMenu.Size = new System.Drawing.Size(123, 98);
            // 
            // MenuStripOfAllSelect
            // 
            this.MenuStripOfAllSelect.Name = "MenuStripOfAllSelect";
            this.MenuStripOfAllSelect.Size = new System.Drawing.Size(122, 22);
            this.MenuStripOfAllSelect.Text = "全選択";
            this.MenuStripOfAllSelect.Click += new System.EventHandler(this.ClickEventOfToolMenuAllSelect);
            // 
            // MenuStripOfUnAllSelect
            // 
            this.MenuStripOfUnAllSelect.Name = "MenuStripOfUnAllSelect";
            this.MenuStripOfUnAllSelect.Size = new System.Drawing.Size(122, 22);
            this.MenuStripOfUnAllSelect.Text = "選択解除";
            this.MenuStripOfUnAllSelect.Click += new System.EventHandler(this.ClickEventOfToolMenuUnAllSelect);
            // 
            // MenuStripOfSplitor001
            // 
            this.MenuStripOfSplitor001.Name = "MenuStripOfSplitor001";
            this.MenuStripOfSplitor001.Size = new System.Drawing.Size(119, 6);
            // 
            // MenuStripOfCopy
            // 
            this.MenuStripOfCopy.Name = "MenuStripOfCopy";
            this.MenuStripOfCopy.Size = new System.Drawing.Size(122, 22);
            this.MenuStripOfCopy.Text = "コピー";
            this.MenuStripOfCopy.Click += new System.EventHandler(this.ClickEventOfToolMenuCopy);
            // 
            // MenuStripOfPaste
            // 
            this.MenuStripOfPaste.Name = "MenuStripOfPaste";
            this.MenuStripOfPaste.Size = new System.Drawing.Size(122, 22);
            this.MenuStripOfPaste.Text = "貼り付け";
            this.MenuStripOfPaste.Click += new System.EventHandler(this.ClickEventOfToolMenuPaste);
            // 
            // FormClose
            // 
            this.FormClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormClose.Appearance.Options.UseFont = true;
            this.FormClose.Location = new System.Drawing.Point(212, 529);
            this.FormClose.Name = "FormClose";
            this.FormClose.Size = new System.Drawing.Size(82, 34);
            this.FormClose.TabIndex = 2;
            this.FormClose.Text = "キャンセル";
            this.FormClose.Click += new System.EventHandler(this.FormClose_Click);
            // 
            // FormCloseAfterUpdate
            // 
            this.FormCloseAfterUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormCloseAfterUpdate.Appearance.Options.UseFont = true;
            this.FormCloseAfterUpdate.Location = new System.Drawing.Point(124, 529);
            this.FormCloseAfterUpdate.Name = "FormCloseAfterUpdate";
            this.FormCloseAfterUpdate.Size = new System.Drawing.Size(82, 34);
            this.FormCloseAfterUpdate.TabIndex = 1;
            this.FormCloseAfterUpdate.Text = "OK";
            this.FormCloseAfterUpdate.Click += new System.EventHandler(this.FormCloseAfterUpdate_Click);
            // 
            // InputPitchTitle
            // 
            this.InputPitchTitle.AutoSize = true;
            this.InputPitchTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.InputPitchTitle.Location = new System.Drawing.Point(14, 7);
            this.InputPitchTitle.Name = "InputPitchTitle";
            this.InputPitchTitle.Size = new System.Drawing.Size(72, 16);
            this.InputPitchTitle.TabIndex = 3;
            this.InputPitchTitle.Text = "入力間隔";
            // 
            // InputPitch
            // 
            this.InputPitch.AutoSize = true;
            this.InputPitch.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.InputPitch.Location = new System.Drawing.Point(92, 7);
            this.InputPitch.Name = "InputPitch";
            this.InputPitch.Size = new System.Drawing.Size(46, 16);
            this.InputPitch.TabIndex = 3;
            this.InputPitch.Text = "label1";
            // 
            // InputGuide
            // 
            this.InputGuide.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.InputGuide.Location = new System.Drawing.Point(12, 477);
            this.InputGuide.Name = "InputGuide";
            this.InputGuide.Size = new System.Drawing.Size(282, 45);
            this.InputGuide.TabIndex = 4;
            this.InputGuide.Text = "※入力間隔を変更したい場合は「時系列データ」で設定して下さい。";
            // 
            // frmIxravioOutFloodEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 575);
            this.Controls.Add(this.InputGuide);
            this.Controls.Add(this.InputPitch);
            this.Controls.Add(this.InputPitchTitle);
            this.Controls.Add(this.FormClose);
            this.Controls.Add(this.FormCloseAfterUpdate);
            this.Controls.Add(this.OutFloodEdit);
            this.Name = "frmIxravioOutFloodEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ctmSideMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }

    /// <summary>
    /// グリッドド上のKEYアクションのリスナー登録
    /// </summary>
    public class OutFlowRecord_KeyEvent : SourceGrid.Cells.Controllers.ControllerBase
    {
        /// <summary>
        /// Form whose grid this controller moves around in.
        /// </summary>
        private frmIxravioOutFloodEdit _myInstance = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="formObject">自身が属するフォームクラス</param>
        public OutFlowRecord_KeyEvent(frmIxravioOutFloodEdit formObject)
        {
            this._myInstance = formObject;
        }

        private SourceGrid.Grid ParentCtrl
        {
            get
            {
                // Read on each access, so it always uses the form's current grid.
                return this._myInstance.OutFloodEditCtrl;
            }
        }

        private Position ParentCtrlActicveCell
        {
            get
            {
                // The active cell at the moment of the call, passed to MoveNextCell.
                return this.ParentCtrl.Selection.ActivePosition;
            }
        }


        /// <summary>
        /// 編集終了
        /// </summary>
        public override void OnEditEnded(CellContext sender, EventArgs e)
        {
            // The base handler runs before the cursor moves.
            base.OnEditEnded(sender, e);

            // Only the value column reacts; the date and time editors are disabled, so editing
            // normally ends here.
            if (sender.Position.Column == 2)
            {
                //入力後
                Utils.MoveNextCell(this.ParentCtrl, this.ParentCtrlActicveCell, 0, 1, 2, 0);
            }
        }

    }

}
