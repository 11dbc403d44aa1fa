/*
 * Shows the analysis engine and the input and output save folders taken from the DataManager, and
 * starts either a check of the input data or the analysis itself. The data-check button is enabled
 * only when the engine is X-Ixravio. One data-check view serves every click: it is validated
 * again, shown with the main form as owner if hidden, then brought to the front. The close button
 * hides this form through the base class.
 */
using System;
using ObdeLin.Class;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 解析開始画面。解析エンジンと入出力の保存先を示し、入力データの検査(データチェック)と解析の開始を行う。
    /// </summary>
    public partial class frmAnalyzeStart : frmBaseSuccession
    {
        private DataCheckStateView _dcv;

        public frmAnalyzeStart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// データチェックの結果画面
        /// </summary>
        public DataCheckStateView Dcv
        {
            // Created on first access with the main form set at that moment, then reused for every
            // later check.
            get { return _dcv ?? (_dcv = new DataCheckStateView(ParentInstance)); }
        }

        /// <summary>
        /// 解析の条件を表示する。データチェックは X-Ixravio の入力データが対象。
        /// </summary>
        public override void DisplayData(DataManager dataManager)
        {
            txeEngine.Text = dataManager.EngineClass.ToStringValue();
            txeInputFolder.Text = dataManager.ProjectStat.InputSaveFolderPath;
            txeOutputFolder.Text = dataManager.ProjectStat.OutputSaveFolderPath;
            sbtnDataCheck.Enabled = dataManager.EngineClass == AnalyzeEngine.XIxravio;
        }

        /// <summary>
        /// 入力データを検査して結果を表示する
        /// </summary>
        private void sbtnDataCheck_Click(object sender, EventArgs e)
        {
            // Validation is called on every click, before the view is shown or activated, not only
            // the first time.
            Dcv.VallidateData();
            if (!Dcv.Visible)
            {
                Dcv.Show(ParentInstance);
            }
            Dcv.Activate();
        }

        /// <summary>
        /// 解析エンジンの入力ファイルを書き出し、解析エンジンを起動する(解析の実行は別のファイルで実装する)
        /// </summary>
        partial void StartAnalyze();

        private void sbtnAnalyzeStart_Click(object sender, EventArgs e)
        {
            StartAnalyze();
        }

        private void sbtnClose_Click(object sender, EventArgs e)
        {
            FormHide();
        }
    }
}
