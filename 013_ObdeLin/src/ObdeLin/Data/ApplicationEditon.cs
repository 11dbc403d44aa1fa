/*
 * Lists the three application editions, each naming which kind of flooding analysis is available.
 */
namespace ObdeLin.Data
{
    /// <summary>
    /// アプリケーションの版（解析できる範囲）
    /// </summary>
    public enum ApplicationEditon
    {
        内外水編,
        内水編,
        外水編
    }
}
