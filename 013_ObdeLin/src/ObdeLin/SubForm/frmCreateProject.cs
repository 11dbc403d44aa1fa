/*
 * Asks for a save folder and a project name and builds the full project file path from them with a
 * fixed extension. The constructor fills both fields from the main form's current project. The OK
 * handler closes the dialog with OK only after validation passes, so the caller reads
 * CreatingProjectFileName once ShowDialog returns OK.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// プロジェクトファイル名の入力画面(名前を付けて保存)。
    /// 保存先フォルダとプロジェクト名から保存するファイル名を作る。
    /// </summary>
    public partial class frmCreateProject : Form
    {
        /// <summary>
        /// 保存するプロジェクトファイルの拡張子
        /// </summary>
        private const string ProjectFileExtension = ".cfp3";

        public frmCreateProject(frmMain parentInstance)
        {
            InitializeComponent();

            // 保存済みのプロジェクトならそのフォルダと名前を、未保存ならマイドキュメントとプロジェクト名を初期値にする
            string current = parentInstance.EditManager.ProjectStat.ProjectFileName;
            // File.Exists is false for a null, empty or not yet written name, so such a project
            // falls back to My Documents and its project name.
            if (File.Exists(current))
            {
                txeFolder.Text = Path.GetDirectoryName(current);
                txeProjectName.Text = Path.GetFileNameWithoutExtension(current);
            }
            else
            {
                txeFolder.Text = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                txeProjectName.Text = parentInstance.EditManager.ProjectStat.ProjectName;
            }
        }

        /// <summary>
        /// 作成するプロジェクトファイル名(フルパス)
        /// </summary>
        public string CreatingProjectFileName
        {
            // Both parts are trimmed; e.g. folder "C:\Work " and name " Site1" give
            // C:\Work\Site1.cfp3.
            get { return Path.Combine(txeFolder.Text.Trim(), txeProjectName.Text.Trim() + ProjectFileExtension); }
        }

        /// <summary>
        /// 入力値の検査。上書きになる場合は確認する。
        /// </summary>
        private bool ValidateData()
        {
            string name = txeProjectName.Text.Trim();
            string msg = null;
            // Checks run in order and only the first failure is shown; an empty name is caught
            // before the character test.
            if (name.Length == 0)
            {
                msg = "プロジェクト名が入力されていません。";
            }
            else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                msg = "プロジェクト名に使用できない文字が含まれています。";
            }
            else if (!Directory.Exists(txeFolder.Text.Trim()))
            {
                msg = "保存先フォルダが見つかりません。";
            }
            if (msg != null)
            {
                MessageBox.Show(this, msg, "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            // Reached only with valid input; No is the default button, and answering No keeps the
            // dialog open.
            if (File.Exists(CreatingProjectFileName))
            {
                return MessageBox.Show(this, CreatingProjectFileName + Environment.NewLine + "は既に存在します。上書きしますか？", "上書き確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
            }
            return true;
        }

        private void sbtnFolderSelect_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog())
            {
                // Starts the browser at the current text; the field changes only when the user
                // confirms.
                dialog.SelectedPath = txeFolder.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    txeFolder.Text = dialog.SelectedPath;
                }
            }
        }

        private void sbtnOk_Click(object sender, EventArgs e)
        {
            if (ValidateData())
            {
                // Setting DialogResult closes the modal dialog with OK; on failure it stays open
                // for correction.
                this.DialogResult = DialogResult.OK;
            }
        }

        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            // Also reached by Esc, since this button is the form's CancelButton.
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
