/*
 * A borderless 500x401 splash window, centred on screen, that shows the Splash resource image. It
 * closes when clicked, or, when shown through ShowSplash, on the first tick of its timer after the
 * given number of seconds.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ObdeLin.Data;

namespace ObdeLin
{
	public class frmSplash : Form
	{
		//--------------------
		//変数等
		//--------------------
		private System.Windows.Forms.Timer tmrFormClose;
		/// <summary>
		/// This container owns the timer, so disposing it in Dispose disposes the timer too.
		/// </summary>
		private System.ComponentModel.IContainer components;

		//--------------------
		//構築子等
		//--------------------
		/// <summary>
		///スプラッシュフォームを生成する
		/// </summary>
        public frmSplash()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // Assigned again after InitializeComponent, which already sets the same image.
            this.BackgroundImage = global::ObdeLin.Properties.Resources.Splash;
		}

        /// <summary>
        /// Resets the background to the same image whatever edition is passed; Refresh repaints at
        /// once instead of waiting for the next paint message.
        /// </summary>
        public void SetEdition(ApplicationEditon edition)
        {
            this.BackgroundImage = global::ObdeLin.Properties.Resources.Splash;
            this.Refresh();
        }

		/// <summary>
		///スプラッシュフォームを表示する
		/// </summary>
		/// <param name="hideInterval">スプラッシュフォームを隠すまでの間隔(秒)</param>
		public void ShowSplash(int hideInterval)
		{
            // TopMost keeps the splash above other windows until the timer closes it.
            this.TopMost = true;
			this.Show();
			// Seconds become milliseconds, e.g. 2 becomes 2000; Timer.Interval rejects values
			// below 1, so hideInterval must be at least 1.
			int ms = hideInterval * 1000;
			tmrFormClose.Interval = ms;
			tmrFormClose.Enabled = true;
		}

		/// <summary>
		///スプラッシュフォームを表示する(２秒で隠す)
		/// </summary>
		public void ShowSplash()
		{
			ShowSplash(2);
		}
		
		//--------------------
		//イベントハンドラ
		//--------------------

		/// <summary>
		/// timer: まだフォームが表示されているときは閉じる
		/// </summary>
		private void tmrFormClose_Tick(object sender, System.EventArgs e)
		{
			// Closing on the first tick means the timer is never stopped by hand; it is disposed
			// with the form through components.
			this.Close();
		}

		/// <summary>
		/// クリック : フォームを閉じる
		/// </summary>
		private void frmSplash_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        private void frmSplash_Load(object sender, EventArgs e)
        {

        }



		//--------------------
		//メソッド等
		//--------------------

		//クリーンアップ
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true, i.e. when called from Dispose
			// rather than from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplash));
            this.tmrFormClose = new System.Windows.Forms.Timer(this.components);
            this.tmrFormClose.Tick += new System.EventHandler(this.tmrFormClose_Tick);
            this.SuspendLayout();
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::ObdeLin.Properties.Resources.Splash;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(500, 401);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSplash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "氾濫解析 起動中...";
            this.Load += new System.EventHandler(this.frmSplash_Load);
            this.Click += new System.EventHandler(this.frmSplash_Click);
            this.ResumeLayout(false);

		}
	}
}
