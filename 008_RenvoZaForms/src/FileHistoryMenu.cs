using System;

namespace RenvoZa.Forms {
    /// <summary>
    /// 最近使用したファイル一覧のメニューアイテムがクリックされた場合のデリゲート
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void FileHistoryMenuItemEventHandler(Object sender, FileHistoryMenuItemEventArgs e);
}
