/*
 * Maps each AnalyzeEngine value to a fixed integer code and to a display label through two
 * parallel switches. None, Obnodor2 and XIxravio map to 0, 1 and 2. Any other value, such as an
 * undefined integer cast to the enum, throws ArgumentOutOfRangeException.
 */
using System;


namespace ObdeLin.Class
{
    #region 計算エンジンクラスのアプリケーション型列挙型と拡張メソッド

    /// <summary>
    /// 計算エンジンクラスの定義
    /// </summary>
    [Serializable]
    public static class AnalyzeEngineClassification
    {
        /// <summary>
        /// アプリケーション型列挙型からintに変換する拡張メソッド
        /// </summary>
        /// <param name="value">アプリケーション型列挙型</param>
        /// <returns>アプリケーション型の数値</returns>
        public static int ToIntValue(this AnalyzeEngine value)
        {
            // A member added to the enum must also be added here, or it falls to default and
            // throws instead of getting a code.
            switch (value)
            {
                case AnalyzeEngine.None:
                    return 0;
                case AnalyzeEngine.Obnodor2:
                    return 1;
                case AnalyzeEngine.XIxravio:
                    return 2;
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }

        /// <summary>
        /// アプリケーション型列挙型から文字列に変換する拡張メソッド
        /// </summary>
        /// <param name="value">アプリケーション型列挙型</param>
        /// <returns>アプリケーション型の文字列</returns>
        public static string ToStringValue(this AnalyzeEngine value)
        {
            // Keep this switch in step with ToIntValue, or a member handled in only one of them
            // converts one way and throws the other.
            switch (value)
            {
                case AnalyzeEngine.None:
                    return "未設定";
                case AnalyzeEngine.Obnodor2:
                    return "Obnodor 2.0";
                case AnalyzeEngine.XIxravio:
                    return "X-Ixravio 2.0";
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }

    #endregion
}
