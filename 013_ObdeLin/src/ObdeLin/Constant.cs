/*
 * Holds fixed user-facing message strings for file-writing and export failures, grouped under
 * Constant.Message with numbered identifiers.
 */
namespace ObdeLin
{
    /// <summary>
    /// 定数
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// メッセージ
        /// </summary>
        public static class Message
        {
            public const string MSG_054 = "ファイルの書き込みに失敗しました。";
            public const string MSG_055 = "ファイルが使用中でないか確認してください。";
            public const string MSG_057 = "出力するデータがありません。";
            public const string MSG_058 = "出力するデータが範囲外です。";
        }
    }
}
