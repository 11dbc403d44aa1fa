/*
 * Wraps a project reset or project open in a using block. The constructor saves the current
 * cursor, shows the wait cursor and suspends main-form layout, and Dispose resumes layout and
 * restores the cursor. Between the two, OnProjectInit or OnProjectLoad closes the editing
 * toolbars, and OnProjectInit also resets the view menu checks.
 */
using System;
using System.Windows.Forms;

namespace ObdeLin.Class
{
    /// <summary>
    /// プロジェクトを作り直す・開く間、メイン画面のメニューとツールバーの表示状態を整える
    /// </summary>
    /// <remarks>usingの間は待ちカーソルにし、画面の配置を止める。</remarks>
    public class VisibleState : IDisposable
    {
        private readonly frmMain _mainForm;
        private readonly Cursor _cursor;

        public VisibleState(frmMain mainForm)
        {
            _mainForm = mainForm;
            // Saved so that Dispose restores whatever cursor was showing before, not just the
            // default.
            _cursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            _mainForm.SuspendLayout();
        }

        /// <summary>
        /// 新規プロジェクト: 編集用ツールバーと解析結果の表示を閉じ、表示メニューを既定に戻す
        /// </summary>
        public void OnProjectInit()
        {
            // OnProjectInit does everything OnProjectLoad does, then switches four view items on
            // and the grid item off. The items are looked up by name, so a missing name throws.
            OnProjectLoad();
            var items = _mainForm.MenuIndicationObj.DropDownItems;
            foreach (var name in new[] { "Menu_Indication_ShowMeshGrid", "Menu_Indication_ShowOnMapItems", "Menu_Indication_ShowBackImage", "Menu_Indication_ShowUnCalcArea" })
            {
                ((ToolStripMenuItem)items[name]).Checked = true;
            }
            ((ToolStripMenuItem)items["Menu_Indication_ShowGrid"]).Checked = false;
        }

        /// <summary>
        /// プロジェクトを開く: 編集用ツールバーと解析結果の表示を閉じる
        /// </summary>
        public void OnProjectLoad()
        {
            _mainForm.ClearAllToolBar();
            _mainForm.DepthPondToolBarObj.Visible = false;
        }

        public void Dispose()
        {
            // Called when the using block ends, even if the work inside it threw.
            _mainForm.ResumeLayout();
            Cursor.Current = _cursor;
        }
    }
}
