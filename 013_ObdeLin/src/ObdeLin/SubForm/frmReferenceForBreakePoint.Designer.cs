namespace ObdeLin.SubForm
{
    partial class frmReferenceForBreakePoint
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReferenceForBreakePoint));
            this.exp1RadioButton = new System.Windows.Forms.RadioButton();
            this.exp2RadioButton = new System.Windows.Forms.RadioButton();
            this.exp1PictureBox = new System.Windows.Forms.PictureBox();
            this.exp2PictureBox = new System.Windows.Forms.PictureBox();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.exp1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exp2PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // exp1RadioButton
            // 
            this.exp1RadioButton.AutoSize = true;
            this.exp1RadioButton.Location = new System.Drawing.Point(12, 12);
            this.exp1RadioButton.Name = "exp1RadioButton";
            this.exp1RadioButton.Size = new System.Drawing.Size(83, 16);
            this.exp1RadioButton.TabIndex = 1;
            this.exp1RadioButton.TabStop = true;
            this.exp1RadioButton.Text = "破堤流量式";
            this.exp1RadioButton.UseVisualStyleBackColor = true;
            this.exp1RadioButton.CheckedChanged += new System.EventHandler(this.exp1RadioButton_CheckedChanged);
            // 
            // exp2RadioButton
            // 
            this.exp2RadioButton.AutoSize = true;
            this.exp2RadioButton.Location = new System.Drawing.Point(101, 12);
            this.exp2RadioButton.Name = "exp2RadioButton";
            this.exp2RadioButton.Size = new System.Drawing.Size(83, 16);
            this.exp2RadioButton.TabIndex = 2;
            this.exp2RadioButton.TabStop = true;
            this.exp2RadioButton.Text = "溢水流量式";
            this.exp2RadioButton.UseVisualStyleBackColor = true;
            this.exp2RadioButton.CheckedChanged += new System.EventHandler(this.exp2RadioButton_CheckedChanged);
            // 
            // exp1PictureBox
            // 
            this.exp1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("exp1PictureBox.Image")));
            this.exp1PictureBox.Location = new System.Drawing.Point(12, 34);
            this.exp1PictureBox.Name = "exp1PictureBox";
            this.exp1PictureBox.Size = new System.Drawing.Size(383, 279);
            this.exp1PictureBox.TabIndex = 3;
            this.exp1PictureBox.TabStop = false;
            // 
            // exp2PictureBox
            // 
            this.exp2PictureBox.BackColor = System.Drawing.Color.White;
            this.exp2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("exp2PictureBox.Image")));
            this.exp2PictureBox.Location = new System.Drawing.Point(12, 34);
            this.exp2PictureBox.Name = "exp2PictureBox";
            this.exp2PictureBox.Size = new System.Drawing.Size(383, 279);
            this.exp2PictureBox.TabIndex = 5;
            this.exp2PictureBox.TabStop = false;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(294, 319);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(101, 33);
            this.closeButton.TabIndex = 7;
            this.closeButton.Text = "閉じる";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 319);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(211, 14);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = "OBNODOR2.0都市域氾濫解析モデル マニュアル";
            // 
            // frmReferenceForBreakePoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(407, 361);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.exp2RadioButton);
            this.Controls.Add(this.exp1RadioButton);
            this.Controls.Add(this.exp2PictureBox);
            this.Controls.Add(this.exp1PictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReferenceForBreakePoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "流量算定式";
            ((System.ComponentModel.ISupportInitialize)(this.exp1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exp2PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton exp1RadioButton;
        private System.Windows.Forms.RadioButton exp2RadioButton;
        private System.Windows.Forms.PictureBox exp1PictureBox;
        private System.Windows.Forms.PictureBox exp2PictureBox;
        private DevExpress.XtraEditors.SimpleButton closeButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
