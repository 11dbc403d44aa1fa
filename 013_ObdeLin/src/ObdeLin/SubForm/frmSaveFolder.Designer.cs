using System;
using System.Windows.Forms;

namespace ObdeLin.SubForm
{
    public class frmSaveFolder : frmBaseSuccession
    {
        public frmSaveFolder(frmMain ParentInstance)
        {
            InitializeComponent();
            this.ParentCallBack = ParentInstance;
            Init();
        }
        /// <summary>親フォームへの参照</summary>
        public frmMain ParentCallBack { get; set; }

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.txtOutputFolder = new System.Windows.Forms.TextBox();
            this.lblTitle001 = new System.Windows.Forms.Label();
            this.sbtnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnFolderChoice_Output = new DevExpress.XtraEditors.SimpleButton();
            this.fbdFolderChoice = new System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new System.Windows.Forms.Label();
            this.txtInputSaveFolder = new System.Windows.Forms.TextBox();
            this.sbtnFolderChoice_Input = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // txtOutputFolder
            // 
            this.txtOutputFolder.AcceptsReturn = true;
            this.txtOutputFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtOutputFolder.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOutputFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtOutputFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtOutputFolder.Location = new System.Drawing.Point(12, 97);
            this.txtOutputFolder.MaxLength = 0;
            this.txtOutputFolder.Multiline = true;
            this.txtOutputFolder.Name = "txtOutputFolder";
            this.txtOutputFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtOutputFolder.Size = new System.Drawing.Size(682, 20);
            this.txtOutputFolder.TabIndex = 2;
            // 
            // lblTitle001
            // 
            this.lblTitle001.AutoSize = true;
            this.lblTitle001.BackColor = System.Drawing.SystemColors.Control;
            this.lblTitle001.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblTitle001.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle001.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle001.Location = new System.Drawing.Point(12, 78);
            this.lblTitle001.Name = "lblTitle001";
            this.lblTitle001.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTitle001.Size = new System.Drawing.Size(120, 16);
            this.lblTitle001.TabIndex = 7;
            this.lblTitle001.Text = "計算結果出力先";
            // 
            // sbtnUpdate
            // 
            this.sbtnUpdate.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnUpdate.Appearance.Options.UseFont = true;
            this.sbtnUpdate.Location = new System.Drawing.Point(541, 134);
            this.sbtnUpdate.Name = "sbtnUpdate";
            this.sbtnUpdate.Size = new System.Drawing.Size(82, 34);
            this.sbtnUpdate.TabIndex = 4;
            this.sbtnUpdate.Text = "OK";
            this.sbtnUpdate.Click += new System.EventHandler(this.sbtnUpdate_Click);
            // 
            // sbtnCancel
            // 
            this.sbtnCancel.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.sbtnCancel.Appearance.Options.UseFont = true;
            this.sbtnCancel.Location = new System.Drawing.Point(640, 134);
            this.sbtnCancel.Name = "sbtnCancel";
            this.sbtnCancel.Size = new System.Drawing.Size(82, 34);
            this.sbtnCancel.TabIndex = 5;
            this.sbtnCancel.Text = "キャンセル";
            this.sbtnCancel.Click += new System.EventHandler(this.sbtnCancel_Click);
            // 
            // sbtnFolderChoice_Output
            // 
            this.sbtnFolderChoice_Output.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnFolderChoice_Output.Appearance.Options.UseFont = true;
            this.sbtnFolderChoice_Output.Location = new System.Drawing.Point(697, 97);
            this.sbtnFolderChoice_Output.Name = "sbtnFolderChoice_Output";
            this.sbtnFolderChoice_Output.Size = new System.Drawing.Size(22, 20);
            this.sbtnFolderChoice_Output.TabIndex = 3;
            this.sbtnFolderChoice_Output.Text = "..";
            this.sbtnFolderChoice_Output.Click += new System.EventHandler(this.sbtnFolderChoice_Output_Click);
            // 
            // fbdFolderChoice
            // 
            this.fbdFolderChoice.Description = "出力先フォルダを選択します。";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(12, 6);
            this.label1.Name = "label1";
            this.label1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label1.Size = new System.Drawing.Size(138, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "データファイル作成先";
            // 
            // txtInputSaveFolder
            // 
            this.txtInputSaveFolder.AcceptsReturn = true;
            this.txtInputSaveFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtInputSaveFolder.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtInputSaveFolder.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtInputSaveFolder.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtInputSaveFolder.Location = new System.Drawing.Point(12, 25);
            this.txtInputSaveFolder.MaxLength = 0;
            this.txtInputSaveFolder.Multiline = true;
            this.txtInputSaveFolder.Name = "txtInputSaveFolder";
            this.txtInputSaveFolder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtInputSaveFolder.Size = new System.Drawing.Size(682, 20);
            this.txtInputSaveFolder.TabIndex = 0;
            // 
            // sbtnFolderChoice_Input
            // 
            this.sbtnFolderChoice_Input.Appearance.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sbtnFolderChoice_Input.Appearance.Options.UseFont = true;
            this.sbtnFolderChoice_Input.Location = new System.Drawing.Point(697, 25);
            this.sbtnFolderChoice_Input.Name = "sbtnFolderChoice_Input";
            this.sbtnFolderChoice_Input.Size = new System.Drawing.Size(22, 20);
            this.sbtnFolderChoice_Input.TabIndex = 1;
            this.sbtnFolderChoice_Input.Text = "..";
            this.sbtnFolderChoice_Input.Click += new System.EventHandler(this.sbtnFolderChoice_Input_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Location = new System.Drawing.Point(264, 51);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(190, 25);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "この画面は未使用です";
            // 
            // frmSaveFolder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 182);
            this.ControlBox = false;
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.sbtnFolderChoice_Input);
            this.Controls.Add(this.sbtnFolderChoice_Output);
            this.Controls.Add(this.sbtnCancel);
            this.Controls.Add(this.sbtnUpdate);
            this.Controls.Add(this.txtInputSaveFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOutputFolder);
            this.Controls.Add(this.lblTitle001);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::ObdeLin.Properties.Settings.Default, "FSaveFolderPos", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::ObdeLin.Properties.Settings.Default.FSaveFolderPos;
            this.Name = "frmSaveFolder";
            this.Text = "保存フォルダ";
            this.Load += new System.EventHandler(this.frmSaveFolder_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtOutputFolder;
        private System.Windows.Forms.Label lblTitle001;
        private DevExpress.XtraEditors.SimpleButton sbtnUpdate;
        private DevExpress.XtraEditors.SimpleButton sbtnCancel;
        private DevExpress.XtraEditors.SimpleButton sbtnFolderChoice_Output;
        private System.Windows.Forms.FolderBrowserDialog fbdFolderChoice;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInputSaveFolder;
        private DevExpress.XtraEditors.SimpleButton sbtnFolderChoice_Input;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        #endregion

        /// <summary>
        /// 編集不能表示のためデータロジックを制御する
        /// </summary>
        private void SetDemoOperation()
        {
            sbtnUpdate.Enabled = false;
        }

        #region BaseClass Override Methods
        /// <summary>
        /// 初期化を行います
        /// </summary>
        protected override void Init()
        {
            txtOutputFolder.Clear();
        }
        /// <summary>
        /// 与えられたデータクラスから、画面に値を表示させる
        /// </summary>
        public override void DisplayData(Data.DataManager dataRootClass)
        {
            Data.ProjectStatTable data = dataRootClass.ProjectStat;
            this.txtOutputFolder.Text = data.OutputSaveFolderPath;
            this.txtInputSaveFolder.Text = data.InputSaveFolderPath;
        }
        /// <summary>
        /// 編集結果の値をデータクラスに格納します。
        /// </summary>
        protected override MethodResult UpdateFields(Data.DataManager dataRootClass)
        {
            MethodResult ret = new MethodResult(true);
            try
            {
                dataRootClass.ProjectStat.OutputSaveFolderPath = txtOutputFolder.Text;
                dataRootClass.ProjectStat.InputSaveFolderPath = txtInputSaveFolder.Text;
            }
            catch (System.InvalidCastException)
            {
                ret.FailReason = MethodResult.FailResultEnum.InvalidCastException;
                ret.IsSuccess = false;
            }
            catch (ArgumentException)
            {
                ret.FailReason = MethodResult.FailResultEnum.ArgumentException;
                ret.IsSuccess = false;
            }
            return ret;
        }
        /// <summary>
        /// 入力値が適切な値になっているかどうか
        /// </summary>
        /// <returns>[True]正常な値 [false]不正な値</returns>
        protected override bool ValidateData()
        {
            bool ret = false;
            ret = System.IO.Directory.Exists(this.txtOutputFolder.Text);
            if (ret == true)
                ret = System.IO.Directory.Exists(this.txtInputSaveFolder.Text);
            return ret;
        }
        #endregion

        #region EventHandler
        ///<summary>
        ///フォームロード直後
        ///</summary>
        private void frmSaveFolder_Load(System.Object sender, System.EventArgs e)
        {
        }

        private void sbtnCancel_Click(object sender, EventArgs e)
        {
            this.FormHide();
        }

        private void sbtnUpdate_Click(object sender, EventArgs e)
        {
            ObdeLin.MethodResult result = new ObdeLin.MethodResult(true);

            bool resultStat = this.ValidateData();
            if (resultStat == true)
            {
                result = this.UpdateFields(this.ParentCallBack.EditManager);
                if (result.IsSuccess == true)
                {
                    this.FormHide();
                }
                else
                {
                    MessageBox.Show("更新できませんでした。", "更新結果", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("不正な値が設定されています。", "入力チェック", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void sbtnFolderChoice_Input_Click(object sender, EventArgs e)
        {
            DialogResult dialogRet = DialogResult.Cancel;
            this.fbdFolderChoice.ShowNewFolderButton = true;
            this.fbdFolderChoice.Description = "解析用データファイル出力先フォルダ";
            bool isExist = false;
            string currentPath = this.txtInputSaveFolder.Text;
            isExist = System.IO.Directory.Exists(currentPath);
            if (isExist == true)
                this.fbdFolderChoice.SelectedPath = currentPath;

            dialogRet = this.fbdFolderChoice.ShowDialog(this);
            if (dialogRet == DialogResult.OK)
                this.txtInputSaveFolder.Text = this.fbdFolderChoice.SelectedPath + "\\";
        }

        private void sbtnFolderChoice_Output_Click(object sender, EventArgs e)
        {
            DialogResult dialogRet = DialogResult.Cancel;
            this.fbdFolderChoice.ShowNewFolderButton = true;
            this.fbdFolderChoice.Description = "解析結果出力先フォルダ";
            bool isExist = false;
            string currentPath = this.txtOutputFolder.Text;
            isExist = System.IO.Directory.Exists(currentPath);
            if (isExist == true)
                this.fbdFolderChoice.SelectedPath = currentPath;

            dialogRet = this.fbdFolderChoice.ShowDialog(this);
            if (dialogRet == DialogResult.OK)
                this.txtOutputFolder.Text = this.fbdFolderChoice.SelectedPath + "\\";
        }
        #endregion
    }
}
