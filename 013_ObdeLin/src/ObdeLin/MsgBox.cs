/*
 * Wraps MessageBox.Show so that messages and titles are chosen from two enums whose member names
 * are the Japanese display text itself. Every overload turns the chosen members into strings with
 * ToString, optionally appends extra text to the message, and passes the buttons, icon and default
 * button through. The out variants also return which button was pressed. The two short overloads
 * fix the buttons to OK with an asterisk icon.
 */
using System.Windows.Forms;

namespace ObdeLin
{
    /// <summary>
    /// メッセージボックス共通Class
    /// </summary>
    public class MsgBox
    {
        /// <summary>
        /// メッセージボックスで使用するメッセージ
        /// </summary>
        public enum メッセージ
        {
            /// <summary>
            /// ToString returns the member name, so renaming a member changes the text on screen.
            /// The numeric values only group the messages by kind, and Nop (0) would display the
            /// literal text Nop.
            /// </summary>
            Nop = 0,
            //--保存関連
            プロジェクトファイルに保存しました = 1000,

            //--情報・確認変更
            メッシュ位置を再設定しました = 1100,

            //--確認
            選択したレイヤを削除しますか = 3001,

            //--入力チェック関連
            ファイルが選択されていません = 4000,
            削除対象レイヤが指定されていません = 4001,

            //--警告
            地図画像を表示出来ません = 5000,
            選択したレイヤーを削除できません = 5001,

            //--データベース
            レイヤ名を更新できません = 6000,
            レイヤ表示を更新できません = 6001,
            塗り潰し色を更新できません = 6002,
            外周ライン色を更新できません = 6003,
            ライン色を更新できません = 6004,
            透過色を更新できません = 6005

        }

        /// <summary>
        /// メッセージボックスで使用するタイトル
        /// </summary>
        public enum タイトル
        {
            /// <summary>
            /// These values are never shown to the user; only the member names become the caption.
            /// </summary>
            処理完了 = 0,
            入力チェック = 100,
            削除確認 = 200,
            プロジェクト保存 = 301,
            表示エラー = 500,
            削除エラー = 501,
            更新エラー = 502
        }

        /// <summary>
        /// メッセージボックスを表示
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title,
                  MessageBoxButtons Btn, MessageBoxIcon Icon)
        {
            // An integer cast to メッセージ that matches no member makes ToString return the number
            // itself, and that number is what would be displayed.
            string msgString = Msg.ToString();
            string msgTitle = Title.ToString();
            MessageBox.Show(msgString, msgTitle, Btn, Icon);
        }

        /// <summary>
        /// メッセージボックスを表示
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, MessageBoxDefaultButton DefBtn)
        {
            string msgString = Msg.ToString();
            string msgTitle = Title.ToString();
            MessageBox.Show(msgString, msgTitle, Btn, Icon, DefBtn);

        }

        /// <summary>
        /// メッセージボックスに追記メッセージを付ける
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        /// <param name="AddMessage">追記メッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, string AddMessage)
        {
            // AddMessage is appended with no separator, so callers must supply any space or line
            // break themselves; a null AddMessage adds nothing to the concatenation.
            string msgString = Msg.ToString() + AddMessage;
            string msgTitle = Title.ToString();
            MessageBox.Show(msgString, msgTitle, Btn, Icon);
        }

        /// <summary>
        /// メッセージボックスに追記メッセージを付ける
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        /// <param name="AddMessage">追記メッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, MessageBoxDefaultButton DefBtn,
                  string AddMessage)
        {
            string msgString = Msg.ToString() + AddMessage;
            string msgTitle = Title.ToString();

            MessageBox.Show(msgString, msgTitle, Btn, Icon, DefBtn);

        }

        /// <summary>
        /// メッセージボックスを表示
        /// ※ボタンの戻り値取得可
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon,
                  out DialogResult resultStat)
        {
            string msgString = Msg.ToString() ;
            string msgTitle = Title.ToString();

            // The pressed button comes back through resultStat, for example DialogResult.Yes for a
            // Yes/No box; the method itself returns nothing.
            resultStat = MessageBox.Show(msgString, msgTitle, Btn, Icon);
        }

        /// <summary>
        /// メッセージボックスを表示
        /// ※ボタンの戻り値取得可
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, MessageBoxDefaultButton DefBtn,
                  out DialogResult resultStat)
        {
            string msgString = Msg.ToString();
            string msgTitle = Title.ToString();

            resultStat = MessageBox.Show(msgString, msgTitle, Btn, Icon, DefBtn);

        }

        /// <summary>
        /// メッセージボックスに追記メッセージを付ける
        /// ※ボタンの戻り値取得可
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        /// <param name="AddMessage">追記メッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, string AddMessage,
                  out DialogResult resultStat)
        {
            string msgString = Msg.ToString() + AddMessage;
            string msgTitle = Title.ToString();

            resultStat = MessageBox.Show(msgString, msgTitle, Btn, Icon);
        }

        /// <summary>
        /// メッセージボックスに追記メッセージを付ける
        /// ※ボタンの戻り値取得可
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        /// <param name="AddMessage">追記メッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, MessageBoxButtons Btn,
                  MessageBoxIcon Icon, string AddMessage,
                  MessageBoxDefaultButton DefBtn, out DialogResult resultStat)
        {
            // The parameter order differs from the overload without an out parameter: here
            // AddMessage comes before DefBtn, while there it comes after.
            string msgString = Msg.ToString() + AddMessage;
            string msgTitle = Title.ToString();

            resultStat = MessageBox.Show(msgString, msgTitle, Btn, Icon, DefBtn);
        }

        /// <summary>
        /// メッセージボックスを表示
        /// ※ボタンはOKのみ
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title)
        {
            // Delegates to the four-argument overload with an OK button and the Asterisk icon,
            // which is the information icon.
            MsgBox.Show(Msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// メッセージボックスを表示
        /// ※ボタンはOKのみ
        /// </summary>
        /// <param name="Msg">表示させるメッセージ</param>
        public static
        void Show(メッセージ Msg, タイトル Title, string AddMessage)
        {
            // The same fixed OK and Asterisk choice, routed through the AddMessage overload so the
            // extra text is appended.
            MsgBox.Show(Msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, AddMessage);
        }

    }
}
