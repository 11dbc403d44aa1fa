/*
 * Event data carrying the path of the clicked history entry, as stored in FileHistoryManager's
 * list.
 */
using System;

namespace RenvoZa.Forms {
    /// <summary>
    /// 最近使用したファイル一覧のメニューアイテムがクリックされた場合のイベントデータ
    /// </summary>
    public class FileHistoryMenuItemEventArgs : EventArgs {
        public FileHistoryMenuItemEventArgs(string fileName) {
            FileName = fileName;
        }

        /// <summary>
        /// クリックされたファイルのパス
        /// </summary>
        public string FileName { get; private set; }
    }
}
