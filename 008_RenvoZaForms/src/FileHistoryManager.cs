/*
 * Keeps a most-recent-first list of file paths capped at maxCount and rebuilds a menu's drop-down
 * from it. When an entry is clicked, it raises MenuItemClick with the chosen path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RenvoZa.Forms {
    /// <summary>
    /// 最近使用したファイル一覧。新しいものが先頭に来る。
    /// </summary>
    public class FileHistoryManager {
        /// <param name="maxCount">一覧に残すファイルの数</param>
        public FileHistoryManager(int maxCount = 10) {
            this.maxCount = maxCount;
            Files = new List<string>();
        }

        /// <summary>
        /// ファイルのパス（先頭が最新）
        /// </summary>
        public IList<string> Files { get; private set; }

        /// <summary>
        /// 一覧のメニューアイテムがクリックされた
        /// </summary>
        public event FileHistoryMenuItemEventHandler MenuItemClick;

        /// <summary>
        /// ファイルを先頭に加える。既にあれば先頭へ移し、上限を超えた古いものは消す。
        /// </summary>
        public void Add(string path) {
            // Walking backward lets RemoveAt run without skipping the next entry; paths that
            // differ only in letter case count as duplicates.
            for (int i = Files.Count - 1; i >= 0; i--) {
                if (string.Equals(Files[i], path, StringComparison.OrdinalIgnoreCase))
                    Files.RemoveAt(i);
            }
            Files.Insert(0, path);
            // With maxCount 3 and the list a,b,c, adding d gives d,a,b, while adding B instead
            // gives B,a,c.
            while (Files.Count > maxCount)
                Files.RemoveAt(Files.Count - 1);
        }

        /// <summary>
        /// 一覧をメニューのサブアイテムとして作り直す
        /// </summary>
        public void SetTo(ToolStripMenuItem menu) {
            menu.DropDownItems.Clear();
            foreach (string file in Files) {
                string path = file;
                ToolStripMenuItem item = new ToolStripMenuItem(path);
                // The handler reads MenuItemClick at click time, so subscribers added after SetTo
                // still get the event; the sender is the menu item.
                item.Click += (sender, e) => {
                    if (MenuItemClick != null)
                        MenuItemClick(sender, new FileHistoryMenuItemEventArgs(path));
                };
                menu.DropDownItems.Add(item);
            }
        }

        private readonly int maxCount;
    }
}
