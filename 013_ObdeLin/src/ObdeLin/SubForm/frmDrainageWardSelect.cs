/*
 * Lets the user pick a drainage ward number from a dropdown and pushes it into the parent frmMain.
 * The constructor stores the parent before Init fills the list from the parent's AppConfig. Init
 * raises EventStopFlg so the initial selection is not written back; later selections are.
 */
using System;
using System.Windows.Forms;


namespace ObdeLin.SubForm
{
	/// <summary>
    /// 排水区選択フォーム
	/// </summary>
	public partial class frmDrainageWardSelect : frmBaseSuccession
	{
		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public frmDrainageWardSelect(frmMain parentInstance)
		{
			InitializeComponent();

			// 親クラスのインスタンスをセット
			this.ParentCallBack = parentInstance;

			// Init reads AppConfig through ParentCallBack, so it must run after the assignment
			// above.
			Init();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// 親クラスのインスタンスを保持
		/// </summary>
		public frmMain ParentCallBack { get; set; }
		#endregion

		#region 初期化
		/// <summary>
		/// 初期化
		/// </summary>
		protected override void Init()
		{
			try
			{
				// Keeps the SelectedIndexChanged handler from writing to the parent while the
				// items are rebuilt and reset.
				this.EventStopFlg = true;
				this.cmbeDrainageWard.SuspendLayout();

                int max = this.ParentCallBack.AppConfig.MaxDrainageWard;

				// アイテムをクリア
				cmbeDrainageWard.Properties.Items.Clear();

				// ドロップダウンリストに追加
				for (int i = 0; i < max; i++)
				{
                    // Items are 1-based text, e.g. max 3 gives "1", "2", "3".
                    string str = Convert.ToString(i + 1);
					cmbeDrainageWard.Properties.Items.Add(str);
				}

				cmbeDrainageWard.SelectedIndex = 0;
			}
			finally
			{
				this.cmbeDrainageWard.ResumeLayout();
				this.EventStopFlg = false;
			}
		}
		#endregion

		#region 排水区番号の更新
		/// <summary>
		/// 排水区番号の更新
		/// </summary>
		/// <param name="selectedIndex"></param>
		private void UpdateDrainWard(int selectedIndex)
		{
            // Receives the ward number parsed from the item text, e.g. 3 for the third item, not a
            // zero-based index.
            this.ParentCallBack.SelectedDrainageWard = selectedIndex;
		}
		#endregion

		#region イベント

		#region 戻るボタン
		/// <summary>
		/// 戻るボタンクリック時の処理
		/// </summary>
		private void sbtnCancel_Click(object sender, EventArgs e)
		{
			this.FormHide();
		}
		#endregion

		#region 排水区選択リストボックス
		/// <summary>
		/// 排水区ドロップダウンリスト選択時の処理
		/// </summary>
		private void cmbeDrainageWard_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.EventStopFlg) return;

			// The text editor is disabled, so Text is always one of the numeric items.
			int selected = Convert.ToInt32(this.cmbeDrainageWard.Text);
			this.UpdateDrainWard(selected);
		}
		#endregion
		#endregion
	}
}
