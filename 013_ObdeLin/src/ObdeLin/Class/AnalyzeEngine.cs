using System;


namespace ObdeLin.Class
{
    /// <summary>
    /// 解析エンジンの種別
    /// </summary>
    [Serializable]
    public enum AnalyzeEngine
    {
        /// <summary>
        /// None means no engine is chosen yet. Removal code branches on Obnodor2 and XIxravio.
        /// </summary>
        None,
        /// <summary>
        /// 解析エンジン"OBNODOR2"
        /// </summary>
        Obnodor2,

        /// <summary>
        /// 解析エンジン"IXRAVIO"
        /// </summary>
        XIxravio
    }
}
