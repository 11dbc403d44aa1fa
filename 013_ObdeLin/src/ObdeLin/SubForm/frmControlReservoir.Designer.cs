using System;
using System.ComponentModel;
using SourceGrid;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    partial class frmControlReservoir
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlcFrame = new DevExpress.XtraEditors.PanelControl();
            this.lblWarningOfMaxCount = new DevExpress.XtraEditors.LabelControl();
            this.sbtnInitialize = new DevExpress.XtraEditors.SimpleButton();
            this.grpHVData = new DevExpress.XtraEditors.GroupControl();
            this.txeHvCount = new DevExpress.XtraEditors.TextEdit();
            this.lblcTitle0001 = new DevExpress.XtraEditors.LabelControl();
            this.grdHVCurve = new SourceGrid.Grid();
            this.sbtnRemoveRow = new DevExpress.XtraEditors.SimpleButton();
            this.grdRegulatingReservoir = new SourceGrid.Grid();
            this.sbtnClose = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).BeginInit();
            this.pnlcFrame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpHVData)).BeginInit();
            this.grpHVData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeHvCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlcFrame
            // 
            this.pnlcFrame.Controls.Add(this.lblWarningOfMaxCount);
            this.pnlcFrame.Controls.Add(this.sbtnInitialize);
            this.pnlcFrame.Controls.Add(this.grpHVData);
            this.pnlcFrame.Controls.Add(this.sbtnRemoveRow);
            this.pnlcFrame.Controls.Add(this.grdRegulatingReservoir);
            this.pnlcFrame.Location = new System.Drawing.Point(12, 12);
            this.pnlcFrame.Name = "pnlcFrame";
            this.pnlcFrame.Size = new System.Drawing.Size(708, 272);
            this.pnlcFrame.TabIndex = 34;
            // 
            // lblWarningOfMaxCount
            // 
            this.lblWarningOfMaxCount.Appearance.BorderColor = System.Drawing.Color.Red;
            this.lblWarningOfMaxCount.Appearance.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblWarningOfMaxCount.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarningOfMaxCount.Appearance.Options.UseBorderColor = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseFont = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseForeColor = true;
            this.lblWarningOfMaxCount.Appearance.Options.UseTextOptions = true;
            this.lblWarningOfMaxCount.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblWarningOfMaxCount.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblWarningOfMaxCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWarningOfMaxCount.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.lblWarningOfMaxCount.Location = new System.Drawing.Point(5, 238);
            this.lblWarningOfMaxCount.Name = "lblWarningOfMaxCount";
            this.lblWarningOfMaxCount.Size = new System.Drawing.Size(251, 27);
            this.lblWarningOfMaxCount.TabIndex = 38;
            this.lblWarningOfMaxCount.Text = "計算可能な調節池の最大数は{0}までです。";
            this.lblWarningOfMaxCount.Visible = false;
            // 
            // sbtnInitialize
            // 
            this.sbtnInitialize.Location = new System.Drawing.Point(353, 240);
            this.sbtnInitialize.Name = "sbtnInitialize";
            this.sbtnInitialize.Size = new System.Drawing.Size(75, 23);
            this.sbtnInitialize.TabIndex = 36;
            this.sbtnInitialize.TabStop = false;
            this.sbtnInitialize.Text = "初期化";
            this.sbtnInitialize.ToolTip = "調節池データを初期化します。";
            this.sbtnInitialize.ToolTipIconType = DevExpress.Utils.ToolTipIconType.Information;
            this.sbtnInitialize.ToolTipTitle = "Debug用";
            this.sbtnInitialize.Visible = false;
            this.sbtnInitialize.Click += new System.EventHandler(this.sbtnInitialize_Click);
            // 
            // grpHVData
            // 
            this.grpHVData.AppearanceCaption.Options.UseTextOptions = true;
            this.grpHVData.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grpHVData.Controls.Add(this.txeHvCount);
            this.grpHVData.Controls.Add(this.lblcTitle0001);
            this.grpHVData.Controls.Add(this.grdHVCurve);
            this.grpHVData.Location = new System.Drawing.Point(515, 5);
            this.grpHVData.Name = "grpHVData";
            this.grpHVData.Size = new System.Drawing.Size(180, 254);
            this.grpHVData.TabIndex = 37;
            this.grpHVData.Text = "Ｈ－Ｖ曲線";
            // 
            // txeHvCount
            // 
            this.txeHvCount.EditValue = "15";
            this.txeHvCount.Location = new System.Drawing.Point(47, 25);
            this.txeHvCount.Name = "txeHvCount";
            this.txeHvCount.Properties.Appearance.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txeHvCount.Properties.Appearance.Options.UseFont = true;
            this.txeHvCount.Properties.Appearance.Options.UseTextOptions = true;
            this.txeHvCount.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txeHvCount.Properties.Mask.BeepOnError = true;
            this.txeHvCount.Properties.Mask.EditMask = "n0";
            this.txeHvCount.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txeHvCount.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txeHvCount.Size = new System.Drawing.Size(39, 19);
            this.txeHvCount.TabIndex = 36;
            this.txeHvCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txeHvCount_KeyDown);
            // 
            // lblcTitle0001
            // 
            this.lblcTitle0001.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcTitle0001.Appearance.Options.UseFont = true;
            this.lblcTitle0001.Location = new System.Drawing.Point(5, 27);
            this.lblcTitle0001.Name = "lblcTitle0001";
            this.lblcTitle0001.Size = new System.Drawing.Size(36, 14);
            this.lblcTitle0001.TabIndex = 36;
            this.lblcTitle0001.Text = "要素数";
            // 
            // grdHVCurve
            // 
            this.grdHVCurve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdHVCurve.ClipboardMode = ((SourceGrid.ClipboardMode)((((SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut) | SourceGrid.ClipboardMode.Paste) | SourceGrid.ClipboardMode.Delete)));
            this.grdHVCurve.EnableSort = true;
            this.grdHVCurve.Location = new System.Drawing.Point(5, 48);
            this.grdHVCurve.Name = "grdHVCurve";
            this.grdHVCurve.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdHVCurve.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdHVCurve.Size = new System.Drawing.Size(168, 201);
            this.grdHVCurve.TabIndex = 36;
            this.grdHVCurve.TabStop = true;
            this.grdHVCurve.ToolTipText = "";
            // 
            // sbtnRemoveRow
            // 
            this.sbtnRemoveRow.Location = new System.Drawing.Point(434, 240);
            this.sbtnRemoveRow.Name = "sbtnRemoveRow";
            this.sbtnRemoveRow.Size = new System.Drawing.Size(75, 23);
            this.sbtnRemoveRow.TabIndex = 35;
            this.sbtnRemoveRow.Text = "削除";
            this.sbtnRemoveRow.ToolTip = "指定された範囲の行を削除します。";
            this.sbtnRemoveRow.Click += new System.EventHandler(this.sbtnRemoveRow_Click);
            // 
            // grdRegulatingReservoir
            // 
            this.grdRegulatingReservoir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grdRegulatingReservoir.ClipboardMode = ((SourceGrid.ClipboardMode)((((SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut) | SourceGrid.ClipboardMode.Paste) | SourceGrid.ClipboardMode.Delete)));
            this.grdRegulatingReservoir.EnableSort = true;
            this.grdRegulatingReservoir.Location = new System.Drawing.Point(5, 5);
            this.grdRegulatingReservoir.Name = "grdRegulatingReservoir";
            this.grdRegulatingReservoir.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.grdRegulatingReservoir.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.grdRegulatingReservoir.Size = new System.Drawing.Size(504, 229);
            this.grdRegulatingReservoir.TabIndex = 35;
            this.grdRegulatingReservoir.TabStop = true;
            this.grdRegulatingReservoir.ToolTipText = "";
            // 
            // sbtnClose
            // 
            this.sbtnClose.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnClose.Appearance.Options.UseFont = true;
            this.sbtnClose.Location = new System.Drawing.Point(638, 290);
            this.sbtnClose.Name = "sbtnClose";
            this.sbtnClose.Size = new System.Drawing.Size(82, 34);
            this.sbtnClose.TabIndex = 35;
            this.sbtnClose.Text = "閉じる";
            this.sbtnClose.Click += new System.EventHandler(this.sbtnClose_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.button1.Location = new System.Drawing.Point(12, 290);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 27);
            this.button1.TabIndex = 37;
            this.button1.Text = "モデル図の表示";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // frmControlReservoir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 331);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.sbtnClose);
            this.Controls.Add(this.pnlcFrame);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FRegReservoir", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FRegReservoir;
            this.Name = "frmControlReservoir";
            this.Text = "調節池";
            this.VisibleChanged += new System.EventHandler(this.frmControlReservoir_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pnlcFrame)).EndInit();
            this.pnlcFrame.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpHVData)).EndInit();
            this.grpHVData.ResumeLayout(false);
            this.grpHVData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txeHvCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl pnlcFrame;
        private SourceGrid.Grid grdHVCurve;
        private SourceGrid.Grid grdRegulatingReservoir;
        private DevExpress.XtraEditors.SimpleButton sbtnRemoveRow;

        #region 調整池検索用のメソッド隔離

        public class RegResCellEvent : SourceGrid.Cells.Controllers.ControllerBase
        {
            private frmControlReservoir myForm;

            public RegResCellEvent(ref frmControlReservoir formInstance)
            {
                myForm = formInstance;
            }

            /// <summary>
            /// 該当箇所のフォーカスが当たった時
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnFocusEntered(CellContext sender, EventArgs e)
            {
                int chIndex;
                int chSecIndex;

                #region 選択した調節池の表示

                GlobalMethod.GetRvSecIndex(myForm.grdRegulatingReservoir, sender.Position, 0, myForm.editManager, out chIndex, out chSecIndex);

                FuncResult<RiverSection> rivSecRecord = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(chIndex, chSecIndex);
                if (!rivSecRecord.IsEmpty)
                {
                    myForm.CurrentRiverChIndex = chIndex;
                    myForm.CurrentRiverSecIndex = chSecIndex;

                    myForm.currentRegResRecord = rivSecRecord.Value.LinkedRegulatingReservoir;

                    if (!myForm.currentRegResRecord.IsEmpty)
                    {
                        //選択ハイライトをセットする
                        GlobalMethod.SetRegReservoirSelectedFocus(myForm.ParentInstance, myForm.editManager.RiverChannelTbl, chIndex, chSecIndex, true);
                    }

                    // 選択行のHVマトリックスを表示
                    myForm.DisplayHVCurveData(myForm.currentRegResRecord);
                }
                #endregion

                base.OnFocusEntered(sender, e);
            }

            /// <summary>
            /// 該当箇所のフォーカスが外れる時
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnFocusLeaving(CellContext sender, CancelEventArgs e)
            {
                // フォーカスが外れていなかったら何もしない
                if (!myForm.grdRegulatingReservoir.Focused) return;

                int chIndex;
                int chSecIndex;
                GlobalMethod.GetRvSecIndex(myForm.grdRegulatingReservoir, sender.Position, 0, myForm.editManager, out chIndex, out chSecIndex);

                FuncResult<RiverSection> funcResult = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(chIndex, chSecIndex);
                if (!funcResult.IsEmpty)
                {
                    if (!myForm.currentRegResRecord.IsEmpty)
                    {
                        //選択ハイライトを解除する
                        GlobalMethod.SetRegReservoirSelectedFocus(myForm.ParentInstance, myForm.editManager.RiverChannelTbl, chIndex, chSecIndex, false);
                    }
                }
                base.OnFocusLeaving(sender, e);
            }

            /// <summary>
            /// このイベントは、ビジュアライザーやセルモデルが セルの許可された値 を修正したときや、
            /// フォーカスの移動でセルが新たに修正されたときに発生します。
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                int col = sender.Position.Column;
                int row = sender.Position.Row;

                int chIndex;
                int chSecIndex;
                GlobalMethod.GetRvSecIndex(myForm.grdRegulatingReservoir, sender.Position, 0, myForm.editManager, out chIndex, out chSecIndex);

                FuncResult<RiverSection> funcResult = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(chIndex, chSecIndex);
                if (funcResult.IsEmpty) 
                {
                    return;
                }

                //該当の河道断面に設定されている、調節池設定レコードを取得する。
                ObdeLin.Data.RegulatingReservoir regResRec = funcResult.Value.LinkedRegulatingReservoir;
                if (regResRec.IsEmpty)
                {
                    return;
                }

                string newValue = myForm.grdRegulatingReservoir[row, col].Value.ToString();
                switch (col)
                {
                    case 1:
                        regResRec.DisplayName = newValue;
                        break;
                    case 2:
                        regResRec.OverFlowWidth = Convert.ToDouble(newValue);
                        break;
                    case 3:
                        regResRec.OverFlowHeight = Convert.ToDouble(newValue);
                        break;
                    case 4:
                        regResRec.LimitedStorageVolume= Convert.ToDouble(newValue);
                        break;
                    case 5:
                        regResRec.ChannelFloorSlope = Convert.ToDouble(newValue);
                        break;
                    case 0:
                        // 0列めは河川ＩＤであるから、触らない。
                        break;
                }

                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// 該当箇所の編集が終わった時(Hv曲線と全く同じ)
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);

                #region getRvIndex

                int col = -1;
                int row = -1;

                //【Hv曲線の時】
                //0 → 1 → 0 → 1
                //0 → 1 → 2 → 3
                //0 → 1 → 0 → 1
                //【調整池の時】
                //0 → 1 → 2 → 3 → 0 → 1
                //1 → 2 → 3 → 4 → 5 → 
                if (sender.Position.Column < myForm.grdRegulatingReservoir.ColumnsCount - 1)
                {
                    col = sender.Position.Column + 1;
                    row = sender.Position.Row;
                }
                else
                {
                    col = 1;
                    row = sender.Position.Row + 1;
                }

                //現在行フォーカス設定
                myForm.grdRegulatingReservoir.Selection.Focus(new Position(row, col), true);

                //挿入した文字列を見回す
                myForm.grdRegulatingReservoir.AutoSizeCells();
                myForm.grdRegulatingReservoir.Columns.StretchToFit();
                #endregion

            }
        }

        #endregion

        #region HV曲線用のメソッド

        public class HVDataCellEvent : SourceGrid.Cells.Controllers.ControllerBase
        {
            private frmControlReservoir myForm;
            public HVDataCellEvent(ref frmControlReservoir formInstance)
            {
                myForm = formInstance;
            }

            /// <summary>
            /// このイベントは、ビジュアライザーやセルモデルが セルの許可された値 を修正したときや、
            /// フォーカスの移動でセルが新たに修正されたときに発生します。
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnValueChanged(CellContext sender, EventArgs e)
            {
                int col = sender.Position.Column;
                int row = sender.Position.Row;

                //行で、下に配置してある見出しのインデックスを引いてやる。
                int rowIndex = row - myForm.csMaxHeaderRowCount_HVCurvet;

                //該当の河道断面に設定されている、調節池設定レコードを取得する。
                if (myForm.currentRegResRecord.IsEmpty)
                {//調節池がない
                    return;
                }

                FuncResult<ObdeLin.Data.RiverSection> findRes = myForm.editManager.RiverChannelTbl.GetRiverSecRecord(myForm.CurrentRiverChIndex, myForm.CurrentRiverSecIndex);

                if (!findRes.IsEmpty)
                {
                    ObdeLin.Data.RegulatingReservoir regResRec = findRes.Value.LinkedRegulatingReservoir;

                    //Hvレコードを取得する。
                    ObdeLin.Data.HVData hvRec = regResRec.HVDatas[rowIndex];

                    if (!myForm.currentRegResRecord.IsEmpty)
                    {   //値を取得して変更する
                        string newValue = myForm.grdHVCurve[row, col].Value.ToString();
                        switch (col)
                        {
                            case 0:
                                //1列目 Hv曲線【水位】を更新
                                hvRec.WaterLevel = System.Convert.ToDouble(newValue);

                                //リストの要素を更新する（一発でいけるものか？【いけた】
                                regResRec.HVDatas[rowIndex] = hvRec;
                                break;
                            case 1:
                                //2列目 Hv曲線【貯留量】を更新
                                hvRec.StorageVolume = Convert.ToDouble(newValue);

                                //リストの要素を更新する（一発でいけるものか？【いけた】
                                regResRec.HVDatas[rowIndex] = hvRec;
                                break;
                            default:
                                break;
                        }

                    }
                }

                base.OnValueChanged(sender, e);
            }

            /// <summary>
            /// 該当箇所の編集が終わった時
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            public override void OnEditEnded(CellContext sender, EventArgs e)
            {
                base.OnEditEnded(sender, e);

                #region getRvIndex

                int col = -1;
                int row = -1;

                //【Hv曲線の時】
                //0 → 1 → 0 → 1
                //0 → 1 → 2 → 3
                //0 → 1 → 0 → 1
                //【調整池の時】
                //0 → 1 → 2 → 3 → 0 → 1
                //1 → 2 → 3 → 4 → 5 → 

                if (sender.Position.Column < myForm.grdHVCurve.ColumnsCount - 1)
                {
                    col = sender.Position.Column + 1;
                    row = sender.Position.Row;
                }
                else
                {
                    col = 0;
                    row = sender.Position.Row + 1;
                }

                //現在行フォーカス設定
                myForm.grdHVCurve.Selection.Focus(new Position(row, col), true);

                //挿入した文字列を見回す
                myForm.grdHVCurve.AutoSizeCells();
                myForm.grdHVCurve.Columns.StretchToFit();

                #endregion

            }
        }

        #endregion

        private System.Windows.Forms.Button button1;
        private DevExpress.XtraEditors.SimpleButton sbtnClose;
        private DevExpress.XtraEditors.LabelControl lblcTitle0001;
        private DevExpress.XtraEditors.GroupControl grpHVData;
        private DevExpress.XtraEditors.TextEdit txeHvCount;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private DevExpress.XtraEditors.SimpleButton sbtnInitialize;
        private DevExpress.XtraEditors.LabelControl lblWarningOfMaxCount;
    }
}
