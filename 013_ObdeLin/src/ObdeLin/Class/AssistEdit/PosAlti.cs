using RenvoZa.Drawing;

/// <summary>
/// 編集支援機能に関わるパッケージです。
/// </summary>
namespace ObdeLin.Class.AssistEdit
{
    /// <summary>
    /// 位置情報・高さ　情報
    /// </summary>
    public class PosAlti
    {
        /// <summary>
        /// Map position of a point, paired with its altitude in Alti.
        /// </summary>
        public PointD Pos { get; set; }
        public double Alti { get; set; }
    }
}
