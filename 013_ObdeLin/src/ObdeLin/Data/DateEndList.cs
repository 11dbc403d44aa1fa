using System;

namespace ObdeLin.Data
{
    /// <summary>
    /// グラフの日付の区切り（その日の最後のデータの位置）
    /// </summary>
    public class DateEndList
    {
        /// <summary>日付</summary>
        public DateTime dataDateTime { get; set; }

        /// <summary>区切りのデータ位置</summary>
        public int startIndex { get; set; }
    }
}
