/*
 * The dialog gathers one or more map file paths plus a layer type and a zoom choice, and turns
 * them into a list of MapFileInfo entries that the caller reads through TargetFileInfo. The
 * constructor builds the controls and then runs Init, which resets the fields, selects the
 * shape-file option and disables the image option when the FWTools path lookup fails or comes back
 * empty. The file select button writes the chosen paths into the name box, joined by '|'. OK runs
 * ValidateData, then CreateFileInfo, records DialogResult.OK and hides the form; Cancel records
 * DialogResult.Cancel and hides it.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using ObdeLin.Properties;

using SharpMap.Extensions.Data;


namespace ObdeLin.SubForm
{
    /// <summary>
    /// 地図ファイルのオープン画面クラス。
    /// </summary>
    public partial class frmMapFileDialog : frmBaseSuccession
    {

        #region 定数宣言

        /// <summary>
        /// ファイルダイアログでのシェープファイルのインデックス。
        /// </summary>
        private const int ShapeIndex = 2;

        /// <summary>
        /// ファイルダイアログでのGDALファイル（tif）のインデックス。
        /// </summary>
        private const int TiffIndex = 0;

        #endregion //定数宣言

        #region private変数宣言

        /// <summary>
        /// 対象ファイル情報。
        /// </summary>
        private List<frmMapManager.MapFileInfo> _targetFileInfo;

        /// <summary>
        /// 親フォームコールバック変数。
        /// </summary>
        private frmMain _parentCallback;

        #endregion //private変数宣言

        #region プロパティ

        /// <summary>
        /// 対象ファイル情報 取得・設定用プロパティ。
        /// </summary>
        public List<frmMapManager.MapFileInfo> TargetFileInfo
        {
            get { return _targetFileInfo; }
            set { _targetFileInfo = value; }
        }

        #endregion //プロパティ

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="parentInstance">親のフォームインスタンス。</param>
        public frmMapFileDialog(frmMain parentInstance)
        {
            // Init reads and sets controls, so the designer code has to create them first.
            InitializeComponent();

            _parentCallback = parentInstance;
            Init();
        }

        #endregion //コンストラクタ

        #region protected メソッド

        protected override bool ValidateData()
        {
            string errorMsg;
            string targetFileName = txeFileName.Text;

            // Trim is used only for this emptiness test; the split below works on the untrimmed
            // text.
            if (targetFileName.Trim().Length == 0)
            {
                // 未選択の場合
                errorMsg = "地図ファイルが選択されていません。"; //ユーザーエラー
                MessageBox.Show(errorMsg, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                depErrorProvider.SetError(txeFileName, errorMsg, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

                return false;
            }

            // RemoveEmptyEntries drops the empty piece left by the trailing separator of a
            // multi-file selection, so "a.shp|b.shp|" yields two names.
            string[] fileNames = targetFileName.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string fileName in fileNames)
            {
                // The first missing path ends the check, and the message shows the whole box text
                // rather than just that path.
                if (System.IO.File.Exists(fileName) == false)
                {
                    // 対象ファイルが存在しない場合
                    errorMsg = "指定されたファイルが見つかりません。" + Environment.NewLine + targetFileName; //ユーザーエラー
                    MessageBox.Show(errorMsg, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    depErrorProvider.SetError(txeFileName, errorMsg, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);

                    return false;
                }
            }

            return true;
        }

        #endregion //protected メソッド

        #region public メソッド

        /// <summary>
        /// 入力項目初期化処理。
        /// </summary>
        /// <remarks>入力項目を初期化する処理。</remarks>
        public void InitFields()
        {
            // A new list replaces the old one instead of clearing it, so a list the caller
            // obtained earlier through TargetFileInfo keeps its entries.
            txeFileName.Text = "";

            _targetFileInfo = new List<frmMapManager.MapFileInfo>();
        }

        #endregion //public メソッド

        #region protected 初期化メソッド

        /// <summary>
        /// 初期化処理。
        /// </summary>
        /// <remarks>画面の初期化。</remarks>
        protected sealed override void Init()
        {
            InitFields();

            // Index 0 is the shape-file option, so that becomes the default layer type.
            rgrpLayerType.SelectedIndex = 0;

            _targetFileInfo = new List<frmMapManager.MapFileInfo>();

            string gdalPath;
            try
            {
                // The lookup can throw, return null or return an empty string; each of these ends
                // up as an empty path, and that disables image files below.
                gdalPath = FwToolsHelper.CurrentFWToolsPath;
            }
            catch (TypeInitializationException)
            {
                gdalPath = "";
            }
            catch (FwToolsHelper.FwToolsPathException)
            {
                gdalPath = "";
            }

            if (gdalPath == null)
            {
                gdalPath = "";
            }

            if (gdalPath.Length <= 0)
            {
                UnUsedGdalRadioButton();
                string msg =
                "FWTools が使用できない為、画像ファイルは使用できません。" + Environment.NewLine +
                "画像を表示する場合は「FWTools 」をインストールしてください。";

                MessageBox.Show(msg, "利用制限", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// 画像ファイルを使用できないように変更。
        /// </summary>
        private void UnUsedGdalRadioButton()
        {
            // Item 1 is the image-file option; only that option is disabled, and the shape-file
            // option stays selectable.
            rgrpLayerType.Properties.Items[1].Enabled = false;
        }

        /// <summary>
        /// ファイル情報を作成する処理。
        /// </summary>
        /// <remarks>検索されたファイル情報を作成する処理。</remarks>
        private void CreateFileInfo()
        {
            // Names come from the file name box, as ValidateData checked them (filled by the file
            // dialog or typed). The one layer type and zoom choice apply to every file alike.
            foreach (string file in txeFileName.Text.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Each entry starts from Init, and then has its type, zoom flag and path
                // overwritten.
                frmMapManager.MapFileInfo mapFileInfo = new frmMapManager.MapFileInfo();
                mapFileInfo.Init();

                // Only index 0 counts as a shape file; any other selection marks the entry as an
                // image file.
                if (rgrpLayerType.SelectedIndex == 0)
                {
                    mapFileInfo.IsShapeFile = true;
                }
                else
                {
                    mapFileInfo.IsShapeFile = false;
                }

                // Only the Checked state sets the flag, so an indeterminate check counts as false.
                if (chkeUseZoomToExtents.CheckState == CheckState.Checked)
                {
                    mapFileInfo.IsZoomToExtents = true;
                }
                else
                {
                    mapFileInfo.IsZoomToExtents = false;
                }

                mapFileInfo.FilePath = file;

                // Entries are appended, so those from an earlier OK stay in the list unless
                // InitFields has run in between.
                _targetFileInfo.Add(mapFileInfo);
            }

        }


        #endregion //protected 初期化メソッド

        #region イベント

        /// <summary>
        /// レイヤタイプ選択値が変更された時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void rgrpLayerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rgrpLayerType.SelectedIndex == 0)
            {
                // OpenFileDialog numbers filter pairs from 1, so 2 selects the Shape(*.shp) pair
                // in the designer's filter string.
                ofdFileSelect.FilterIndex = ShapeIndex;
            }
            else
            {
                //GDALファイル（Tiff）
                ofdFileSelect.FilterIndex = TiffIndex;
            }
        }

        /// <summary>
        /// 入力内容が正常であればファイル情報の作成を行います。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void sbtnFileOpen_Click(object sender, EventArgs e)
        {
            bool isOk = ValidateData();

            if (isOk)
            {
                CreateFileInfo();

                // The caller learns the outcome from DialogResult and then reads the entries from
                // TargetFileInfo.
                this.DialogResult = DialogResult.OK;
                this.Hide();
            }
        }

        /// <summary>
        /// キャンセルとして画面を閉じます。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // Cancel leaves both the list and the name box as they were.
            this.DialogResult = DialogResult.Cancel;
            this.Hide();
        }

        /// <summary>
        /// ファイルダイアログを開いてデータファイルを選択させます。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void sbtnFileSelect_Click(object sender, EventArgs e)
        {
            // Clearing the name keeps an earlier selection from being offered again as the
            // default.
            ofdFileSelect.FileName = "";

            DialogResult result = ofdFileSelect.ShowDialog(this);

            if (result == DialogResult.OK)
            {

                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // With several files each path is followed by '|', for example "a.shp|b.shp|"; a
                // single file is written bare with no separator, and both forms split the same way
                // in ValidateData and CreateFileInfo.
                if (ofdFileSelect.FileNames.Length > 1)
                {
                    foreach (string fileName in ofdFileSelect.FileNames)
                    {
                        sb.Append(fileName);
                        sb.Append("|");
                    }
                }
                else
                {
                    sb.Append(ofdFileSelect.FileName);
                }

                // This replaces any typed text, while cancelling the file dialog leaves the box
                // unchanged.
                txeFileName.Text = sb.ToString();
            }
        }

        /// <summary>
        /// フォーム起動時に発生します。
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト。</param>
        /// <param name="e">イベント引数。</param>
        private void frmMapFileDialog_Load(object sender, EventArgs e)
        {

        }


        #endregion //イベント
    }
}
