//同一区域に、水路と下水道を配置した場合、この二項演算で入力状態を操作する
namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// Explicit values 0 to 2 keep stored numbers stable if the members are reordered.
    /// </summary>
    public enum IxravioWaterWayInputStateColor
    {
        NotEntered = 0,
        AlreadyEntered = 1,
        Fail = 2
    }
}
