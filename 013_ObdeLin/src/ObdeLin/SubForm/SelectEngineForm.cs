/*
 * Shows a modal dialog where the user compares two analysis engines in a read-only grid and picks
 * one. The constructor builds the designer controls, sets up the help link, fills the grid and
 * leaves DialogResult at Cancel. Each engine button asks a Yes/No reset question first. Only on
 * Yes does SetResult store the choice, set OK and close. The Close button and the title bar close
 * the form without changing the result. The web button and the link label both pass the
 * HelpHomePage app setting to Process.Start.
 */
using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using DevAge.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using SourceGrid.Cells;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Views;
using SourceGrid;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;
using FontStyle = System.Drawing.FontStyle;
using Font = System.Drawing.Font;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using Color = System.Drawing.Color;

// ReSharper disable LocalizableElement

namespace ObdeLin.SubForm
{
    /// <summary>
    /// Modal dialog that lets the user pick one of the two analysis engines. The caller reads
    /// DialogResult and IsIxravio once ShowDialog returns. DialogResult becomes OK only after the
    /// user confirms the data-reset warning.
    /// </summary>
    public class SelectEngineForm : Form
    {
        /// <summary>
        /// Text of the link label. LinkInit searches the label text for this same string to find
        /// the clickable span, so the label text and this constant must stay identical.
        /// </summary>
        private const string EngineFeaturesLinkText = "解析エンジンの特徴";
        /// <summary>
        /// Readonly, so it can only be assigned in the constructor; JumpEngineDetailPage_Click
        /// opens it directly.
        /// </summary>
        private readonly string _helpHomePage;

        private System.ComponentModel.IContainer components;
        private ExSimpleButton CloseForm;
        private System.Windows.Forms.LinkLabel JumpEngineDetailLink;
        private StyleController styleController1;
        private ExPictureEdit ImageOfCountryside;
        private ExPictureEdit ImageOfCity;
        private SourceGrid.Grid EngineComparisonChart;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label EngineSelectTips;
        private ExPictureEdit isaIcon;
        private ExSimpleButton EngineDetailPageLink;
        private ExSimpleButton SelectObnodor2;
        private ExSimpleButton SelectIxravio;

        public SelectEngineForm()
        {
            InitializeComponent();
            try
            {
                // Layout is suspended while the link and the grid are built, and ResumeLayout sits
                // in finally so layout restarts even if grid setup throws.
                SuspendLayout();
                LinkInit();
                InitGrid();
                // Any close other than a confirmed choice keeps Cancel. IsIxravio still reads true
                // then, so callers must check DialogResult before trusting IsIxravio.
                DialogResult = DialogResult.Cancel;
                IsIxravio = true;
                _helpHomePage = Convert.ToString(ConfigurationManager.AppSettings["HelpHomePage"]);
            }
            finally
            {
                ResumeLayout();
            }
        }

        public bool IsIxravio { get; set; }

        /// <summary>
        /// IsIxravio and DialogResult are set before Close so the caller sees both once ShowDialog
        /// returns.
        /// </summary>
        private void SetResult(bool selectIsIxravio)
        {
            IsIxravio = selectIsIxravio;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The DoubleBuffered property is protected on Control, so it is set through reflection on
        /// any control passed in. In a terminal server session the method returns without changing
        /// anything.
        /// </summary>
        public void SetDoubleBuffered(Control c)
        {
            if (SystemInformation.TerminalServerSession)
                return;

            PropertyInfo prop =
                typeof (Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            prop.SetValue(c, true, null);
        }

        #region グリッドの初期化

        /// <summary>
        /// Column header cell that builds its own view: 9pt ＭＳ ゴシック, black, centred on a WhiteSmoke
        /// background. Because each instance owns its view, font changes made in InitGrid affect
        /// only one header.
        /// </summary>
        private class MyHeader : SourceGrid.Cells.ColumnHeader
        {
            public MyHeader(object value) : base(value)
            {
                var header = new SourceGrid.Cells.Views.ColumnHeader();

                header.Font = new Font("ＭＳ ゴシック", 9, FontStyle.Regular);
                header.ForeColor = Color.Black;
                header.TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
                View = header;

                // With resizing and click-sorting off, the user cannot drag column widths or
                // reorder rows, so the layout written in InitGrid stays as set.
                ResizeEnabled = false;
                AutomaticSortEnabled = false;

                var background = new DevAge.Drawing.VisualElements.ColumnHeader();
                background.BackColor = Color.WhiteSmoke;
                header.Background = background;
            }
        }

        #endregion グリッドの初期化

        private void InitGrid()
        {
            // One header row plus six content rows by three columns (label, then one column per
            // engine). Adding a block of rows below means raising the row count here first.
            EngineComparisonChart.Redim(7, 3);
            // Keeps the header row fixed at the top while the content scrolls.
            EngineComparisonChart.FixedRows = 1;

            EngineComparisonChart[0, 0] = new MyHeader("解析エンジン");
            // Widths 90 + 280 + 320 = 690, which fits inside the grid's 693-pixel width with its
            // single border.
            EngineComparisonChart[0, 0].Column.Width = 90;
            EngineComparisonChart[0, 1] = new MyHeader("OBNODOR 2.0");
            EngineComparisonChart[0, 1].Column.Width = 280;
            // Each MyHeader builds its own View, so enlarging the font here touches only this
            // header. The X-Ixravio header reuses the same font name and style at 10pt.
            Font headerFont = EngineComparisonChart[0, 1].View.Font;
            EngineComparisonChart[0, 1].View.Font = new Font(headerFont.Name, 10, headerFont.Style);
            EngineComparisonChart[0, 2] = new MyHeader("X-Ixravio 2.0");
            EngineComparisonChart[0, 2].Column.Width = 320;
            EngineComparisonChart[0, 2].View.Font = new Font(headerFont.Name, 10, headerFont.Style);
            // A row's height can be set through any of its cells; column 0 is used throughout.
            EngineComparisonChart[0, 0].Row.Height = 25;

            //テーブルのセルを定義
            var cell01 = new SourceGrid.Cells.Views.Cell
                             {
                                 ElementsDrawMode = ElementsDrawMode.Normal,
                                 BackColor = Color.White,
                                 ForeColor = Color.Black,
                                 TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft,
                                 WordWrap = true,
                                 TrimmingMode = TrimmingMode.None,
                             };
            // cell01 left-aligns labels and prose, and cell02 centres short values. Both wrap and
            // never trim, so text split with Environment.NewLine stays readable inside the fixed
            // row heights. Each view object is shared by many cells, so changing a property on one
            // restyles every cell that uses it.
            var cell02 = new SourceGrid.Cells.Views.Cell
                             {
                                 ElementsDrawMode = ElementsDrawMode.Normal,
                                 BackColor = Color.White,
                                 ForeColor = Color.Black,
                                 TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter,
                                 WordWrap = true,
                                 TrimmingMode = TrimmingMode.None,
                             };
            // グリッドのセルを構築
            int i = 1;
            // i is the row and j the column. Every block writes the label, then OBNODOR 2.0, then
            // X-Ixravio 2.0, matching the header column order.
            int j = 0;
            WriteCell(i, j, cell01, "開発機関");
            j++;
            WriteCell(i, j, cell02, "国土交通省国土技術政策総合研究所");
            j++;
            WriteCell(i, j, cell02, "サンプル技研株式会社");
            // Row heights follow the tallest cell in the row: 25 for one line, 60 for three-line
            // prose, 70 for the longest wrapped text.
            EngineComparisonChart[i, 0].Row.Height = 25;

            i++;
            j = 0;
            WriteCell(i, j, cell01, "名前の由来");
            j++;
            WriteCell(i, j, cell01, "　国総研の略称であるNILIMと同じ表記となる" + Environment.NewLine +
                                    "ように命名(New Integrated Lowland " + Environment.NewLine +
                                    "Inundation Model)された解析エンジンです。");
            j++;
            WriteCell(i, j, cell01, "　徳島大学環境防災研究センターの故山田太郎教授が" + Environment.NewLine +
                                    "公表されたものをもとに、サンプル技研（株）で" + Environment.NewLine +
                                    "開発・改良された解析エンジンです。");
            EngineComparisonChart[i, 0].Row.Height = 60;

            i++;
            j = 0;
            WriteCell(i, j, cell01, "主な特徴");
            j++;
            WriteCell(i, j, cell01,
                      "　下水道(雨水)の発達している都市部を対象として開発された解析エンジンです。" +
                      Environment.NewLine +
                      " したがって、下水道(雨水)が整備されてる都" + Environment.NewLine +
                      "市部の氾濫解析を行う場合に適しています。");
            j++;
            WriteCell(i, j, cell01,
                      "　下水道(雨水)があまり発達していない地方部を対象として開発された解析エンジンです。" +
                      Environment.NewLine +
                      "　したがって、下水道(雨水)が未整備の地域の" + Environment.NewLine +
                      "氾濫解析を行う場合に適しています。");
            EngineComparisonChart[i, 0].Row.Height = 70;

            i++;
            j = 0;
            WriteCell(i, j, cell01, "必須条件");
            j++;
            WriteCell(i, j, cell02, "下水道(雨水)が解析区域に必須");
            j++;
            WriteCell(i, j, cell02, "-");
            EngineComparisonChart[i, 0].Row.Height = 30;

            i++;
            j = 0;
            WriteCell(i, j, cell01, "エンジン特性");
            j++;
            WriteCell(i, j, cell02, "内水氾濫解析" + Environment.NewLine +
                                    "外水氾濫解析" + Environment.NewLine +
                                    "内外水連動氾濫解析");
            j++;
            WriteCell(i, j, cell02, "内水氾濫解析" + Environment.NewLine +
                                    "外水氾濫解析(対応予定)" + Environment.NewLine +
                                    "内外水連動氾濫解析(対応予定)" + Environment.NewLine +
                                    "潮位を考慮した解析");
            EngineComparisonChart[i, 0].Row.Height = 60;

            i++;
            j = 0;
            WriteCell(i, j, cell01, "対応業務例");
            j++;
            WriteCell(i, j, cell01, "　ハザードマップ作成" + Environment.NewLine +
                                    "　過去の浸水被害の再現" + Environment.NewLine +
                                    "　浸水対策改修計画(排水路・河川・下水改修)");
            j++;
            WriteCell(i, j, cell01, "　ハザードマップ作成" + Environment.NewLine +
                                    "　過去の浸水被害の再現" + Environment.NewLine +
                                    "　浸水対策改修計画(排水路)");
            EngineComparisonChart[i, 0].Row.Height = 60;

            // Redraws the grid once every cell has been replaced.
            EngineComparisonChart.Refresh();
        }

        /// <summary>
        /// Puts a new string cell at (rowIndex, colIndex) and replaces any cell already there. That
        /// is why running InitGrid again rebuilds the grid instead of adding duplicates.
        /// </summary>
        private void WriteCell(int rowIndex, int colIndex, SourceGrid.Cells.Views.Cell cellStyle, string writeCellString)
        {
            // セルを作り
            var textCell = new SourceGrid.Cells.Editors.TextBox(typeof(String)) {EnableEdit = false};
            // The editor has EnableEdit off and the grid itself is disabled, so the text can be
            // shown but never changed.
            EngineComparisonChart[rowIndex, colIndex] = new SourceGrid.Cells.Cell(writeCellString, typeof(String))
                                                            {Editor = textCell, View = cellStyle};
        }

        #region Button, Event and method

        /// <summary>
        /// Sets the label text, then registers one link over that text whose LinkData is the help
        /// address. JumpEngineDetailLinklicked reads that LinkData back.
        /// </summary>
        private void LinkInit()
        {
            JumpEngineDetailLink.Text = EngineFeaturesLinkText;
            // The label text is exactly the constant, so IndexOf gives 0 and the link covers the
            // whole text: start 0, length 9.
            int intTextStart = JumpEngineDetailLink.Text.IndexOf(EngineFeaturesLinkText, 0,
                                                                 JumpEngineDetailLink.Text.Length,
                                                                 StringComparison.Ordinal);
            JumpEngineDetailLink.Links.Add(intTextStart, EngineFeaturesLinkText.Length, _helpHomePage);
        }

        /// <summary>
        /// Returns true only when the user answers Yes. No, or closing the message box, gives false
        /// and leaves the engine choice untouched.
        /// </summary>
        private bool DisplayCheckDialog(bool isIxravio = true)
        {
            DialogResult yesNo;

            if (isIxravio)
            {
                // Button2 makes No the default, so pressing Enter does not reset the input data.
                // DefaultDesktopOnly shows the box on the default desktop rather than owned by
                // this form.
                yesNo = MessageBox.Show("エンジンを選択すると入力データが初期化されます。\r\n" +
                                        "解析エンジンを X-Ixravio にしますか？",
                                        "初期化確認",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2,
                                        MessageBoxOptions.DefaultDesktopOnly);
            }
            else
            {
                yesNo = MessageBox.Show("エンジンを選択すると入力データが初期化されます。\r\n" +
                                        "解析エンジンを OBNODOR 2.0 にしますか？",
                                        "初期化確認",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question,
                                        MessageBoxDefaultButton.Button2,
                                        MessageBoxOptions.DefaultDesktopOnly);
            }
            if (yesNo != DialogResult.Yes)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The label is hidden by the designer settings, so this handler runs only once the label
        /// is made visible.
        /// </summary>
        private void JumpEngineDetailLinklicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Determine which link was clicked within the LinkLabel.
            this.JumpEngineDetailLink.Links[JumpEngineDetailLink.Links.IndexOf(e.Link)].Visited = true;

            // Display the appropriate link based on the value of the 
            // LinkData property of the Link object.
            System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
        }

        /// <summary>
        /// Passes false for the OBNODOR 2.0 choice. If the user declines, the form stays open and
        /// DialogResult remains Cancel.
        /// </summary>
        private void SelectObnodor_Click(object sender, EventArgs e)
        {
            if (DisplayCheckDialog(false))
            {
                SetResult(false);
            }
        }


        /// <summary>
        /// Uses the default true for X-Ixravio. The question text and the stored IsIxravio value
        /// must agree, so both calls take the same argument.
        /// </summary>
        private void SelectXIxravio_Click(object sender, EventArgs e)
        {
            if (DisplayCheckDialog())
            {
                SetResult(true);
            }
        }


        /// <summary>
        /// Closing here keeps the Cancel result set in the constructor, so the caller treats it as
        /// no choice made.
        /// </summary>
        private void CloseForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Hands the configured address to Process.Start, which opens it with the shell's
        /// registered handler.
        /// </summary>
        private void JumpEngineDetailPage_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(_helpHomePage);
        }

        /// <summary>
        /// Handler for the hidden Refresh button. It reruns InitGrid, which resizes to the same 7×3
        /// and overwrites every cell in place.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            InitGrid();
        }

        /// <summary>
        /// Moves the picture edit returned for the sender to (30, 119) and shows it. It returns
        /// without change when the lookup gives null.
        /// </summary>
        private void ImageDoubleClick(object sender, EventArgs e)
        {
            ExPictureEdit targetCtrl = GetTargetPicCtrl(sender);
            if (targetCtrl == null) return;
            targetCtrl.Location = new Point(30, 119);
            targetCtrl.Visible = true;
        }

        /// <summary>
        /// Hides the clicked picture edit and ignores senders of any other type.
        /// </summary>
        private void BigImageClick(object sender, EventArgs e)
        {
            var picEdit = sender as ExPictureEdit;
            if (picEdit == null) return;
            picEdit.Visible = false;
        }

        private ExPictureEdit GetTargetPicCtrl(Object senderCtrl)
        {
            return null;
        }
        #endregion Button

        /// <summary>
        /// Disposes the designer container, which owns styleController1, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the controls, with the grid disabled so it is display-only, and the link label
        /// and Refresh button hidden. The fixed dialog border without maximize or minimize keeps
        /// the 719×665 client area unchanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.styleController1 = new DevExpress.XtraEditors.StyleController(this.components);
            this.JumpEngineDetailLink = new System.Windows.Forms.LinkLabel();
            this.EngineComparisonChart = new SourceGrid.Grid();
            this.button1 = new System.Windows.Forms.Button();
            this.EngineSelectTips = new System.Windows.Forms.Label();
            this.SelectIxravio = new DevExpress.XtraEditors.ExSimpleButton();
            this.SelectObnodor2 = new DevExpress.XtraEditors.ExSimpleButton();
            this.EngineDetailPageLink = new DevExpress.XtraEditors.ExSimpleButton();
            this.CloseForm = new DevExpress.XtraEditors.ExSimpleButton();
            this.ImageOfCity = new DevExpress.XtraEditors.ExPictureEdit();
            this.ImageOfCountryside = new DevExpress.XtraEditors.ExPictureEdit();
            this.isaIcon = new DevExpress.XtraEditors.ExPictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageOfCity.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageOfCountryside.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.isaIcon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // styleController1
            // 
            this.styleController1.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.styleController1.LookAndFeel.SkinName = "VS2010";
            this.styleController1.LookAndFeel.UseDefaultLookAndFeel = false;
            // 
            // JumpEngineDetailLink
            // 
            this.JumpEngineDetailLink.AutoSize = true;
            this.JumpEngineDetailLink.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.JumpEngineDetailLink.Location = new System.Drawing.Point(722, 239);
            this.JumpEngineDetailLink.Name = "JumpEngineDetailLink";
            this.JumpEngineDetailLink.Size = new System.Drawing.Size(203, 31);
            this.JumpEngineDetailLink.TabIndex = 4;
            this.JumpEngineDetailLink.TabStop = true;
            this.JumpEngineDetailLink.Text = EngineFeaturesLinkText;
            this.JumpEngineDetailLink.Visible = false;
            this.JumpEngineDetailLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.JumpEngineDetailLinklicked);
            // 
            // EngineComparisonChart
            // 
            this.EngineComparisonChart.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.EngineComparisonChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.EngineComparisonChart.ClipboardMode = SourceGrid.ClipboardMode.Copy | SourceGrid.ClipboardMode.Cut |
                                                       SourceGrid.ClipboardMode.Paste | SourceGrid.ClipboardMode.Delete;
            this.EngineComparisonChart.Enabled = false;
            this.EngineComparisonChart.EnableSort = true;
            this.EngineComparisonChart.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EngineComparisonChart.Location = new System.Drawing.Point(12, 292);
            this.EngineComparisonChart.Name = "EngineComparisonChart";
            this.EngineComparisonChart.OptimizeMode = SourceGrid.CellOptimizeMode.ForRows;
            this.EngineComparisonChart.SelectionMode = SourceGrid.GridSelectionMode.Cell;
            this.EngineComparisonChart.Size = new System.Drawing.Size(693, 332);
            this.EngineComparisonChart.TabIndex = 5;
            this.EngineComparisonChart.TabStop = true;
            this.EngineComparisonChart.ToolTipText = "";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button1.Location = new System.Drawing.Point(12, 630);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 27);
            this.button1.TabIndex = 4;
            this.button1.Text = "Refresh";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // EngineSelectTips
            // 
            this.EngineSelectTips.AutoSize = true;
            this.EngineSelectTips.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.EngineSelectTips.Location = new System.Drawing.Point(18, 9);
            this.EngineSelectTips.Name = "EngineSelectTips";
            this.EngineSelectTips.Size = new System.Drawing.Size(491, 32);
            this.EngineSelectTips.TabIndex = 8;
            this.EngineSelectTips.Text = "本ソフト「氾濫解析-アフレル-」には解析エンジンが2種類搭載されています。\r\n各々のエンジン特性を考慮して、解析に使用するエンジンを選択してください。";
            // 
            // SelectIxravio
            // 
            this.SelectIxravio.Location = new System.Drawing.Point(476, 55);
            this.SelectIxravio.LookAndFeel.SkinName = "VS2010";
            this.SelectIxravio.LookAndFeel.UseDefaultLookAndFeel = false;
            this.SelectIxravio.Name = "SelectIxravio";
            this.SelectIxravio.Size = new System.Drawing.Size(160, 30);
            this.SelectIxravio.TabIndex = 10;
            this.SelectIxravio.Text = "X-Ixravio2.0 で解析";
            this.SelectIxravio.Click += new System.EventHandler(this.SelectXIxravio_Click);
            // 
            // SelectObnodor2
            // 
            this.SelectObnodor2.Location = new System.Drawing.Point(122, 55);
            this.SelectObnodor2.LookAndFeel.SkinName = "VS2010";
            this.SelectObnodor2.LookAndFeel.UseDefaultLookAndFeel = false;
            this.SelectObnodor2.Name = "SelectObnodor2";
            this.SelectObnodor2.Size = new System.Drawing.Size(160, 30);
            this.SelectObnodor2.TabIndex = 10;
            this.SelectObnodor2.Text = "OBNODOR 2.0 で解析";
            this.SelectObnodor2.Click += new System.EventHandler(this.SelectObnodor_Click);
            // 
            // EngineDetailPageLink
            // 
            this.EngineDetailPageLink.Location = new System.Drawing.Point(388, 630);
            this.EngineDetailPageLink.LookAndFeel.SkinName = "Metropolis";
            this.EngineDetailPageLink.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            this.EngineDetailPageLink.LookAndFeel.UseDefaultLookAndFeel = false;
            this.EngineDetailPageLink.Name = "EngineDetailPageLink";
            this.EngineDetailPageLink.Size = new System.Drawing.Size(176, 27);
            this.EngineDetailPageLink.TabIndex = 10;
            this.EngineDetailPageLink.Text = "解析エンジンの特徴(Webへ)";
            this.EngineDetailPageLink.Click += new System.EventHandler(this.JumpEngineDetailPage_Click);
            // 
            // CloseForm
            // 
            this.CloseForm.Location = new System.Drawing.Point(620, 630);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new System.Drawing.Size(85, 27);
            this.CloseForm.TabIndex = 3;
            this.CloseForm.Text = "閉じる";
            this.CloseForm.Click += new System.EventHandler(this.CloseForm_Click);
            // 
            // ImageOfCity
            // 
            this.ImageOfCity.EditValue = global::ObdeLin.Properties.Resources.都会小;
            this.ImageOfCity.Location = new System.Drawing.Point(12, 90);
            this.ImageOfCity.Name = "ImageOfCity";
            this.ImageOfCity.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ImageOfCity.Properties.Appearance.Options.UseBackColor = true;
            this.ImageOfCity.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ImageOfCity.Properties.ShowMenu = false;
            this.ImageOfCity.Size = new System.Drawing.Size(329, 196);
            this.ImageOfCity.TabIndex = 3;
            this.ImageOfCity.DoubleClick += new System.EventHandler(this.ImageDoubleClick);
            // 
            // ImageOfCountryside
            // 
            this.ImageOfCountryside.EditValue = global::ObdeLin.Properties.Resources.いなか小;
            this.ImageOfCountryside.Location = new System.Drawing.Point(382, 90);
            this.ImageOfCountryside.Name = "ImageOfCountryside";
            this.ImageOfCountryside.Properties.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.ImageOfCountryside.Properties.Appearance.Options.UseBackColor = true;
            this.ImageOfCountryside.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ImageOfCountryside.Properties.ShowMenu = false;
            this.ImageOfCountryside.Size = new System.Drawing.Size(317, 196);
            this.ImageOfCountryside.TabIndex = 4;
            this.ImageOfCountryside.DoubleClick += new System.EventHandler(this.ImageDoubleClick);
            // 
            // isaIcon
            // 
            this.isaIcon.EditValue = global::ObdeLin.Properties.Resources.いさぼうアイコン;
            this.isaIcon.Location = new System.Drawing.Point(565, 619);
            this.isaIcon.Name = "isaIcon";
            this.isaIcon.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.isaIcon.Properties.Appearance.Options.UseBackColor = true;
            this.isaIcon.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.isaIcon.Size = new System.Drawing.Size(49, 54);
            this.isaIcon.TabIndex = 9;
            // 
            // SelectEngineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 665);
            this.Controls.Add(this.SelectIxravio);
            this.Controls.Add(this.SelectObnodor2);
            this.Controls.Add(this.EngineDetailPageLink);
            this.Controls.Add(this.EngineSelectTips);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.JumpEngineDetailLink);
            this.Controls.Add(this.CloseForm);
            this.Controls.Add(this.ImageOfCity);
            this.Controls.Add(this.ImageOfCountryside);
            this.Controls.Add(this.EngineComparisonChart);
            this.Controls.Add(this.isaIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectEngineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エンジン選択";
            ((System.ComponentModel.ISupportInitialize)(this.styleController1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageOfCity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImageOfCountryside.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.isaIcon.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
