using System.Drawing;

namespace ObdeLin
{
    /// <summary>
    /// 画面で共通に使う定義
    /// </summary>
    public static class PublicDefine
    {
        /// <summary>編集できないグリッドセルの背景色</summary>
        public static readonly Color GridBackColot_Lock = Color.FromArgb(230, 222, 203);
    }
}
