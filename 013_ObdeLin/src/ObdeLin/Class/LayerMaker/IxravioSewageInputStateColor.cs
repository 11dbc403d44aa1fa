//同一区域に、水路と下水道を配置した場合、この二項演算で入力状態を操作する
namespace ObdeLin.Class.LayerMaker
{
    /// <summary>
    /// The values are explicit, 0 through 4, so stored numbers stay fixed if the members move.
    /// </summary>
    public enum IxravioSewageInputStateColor
    {
        NotEntered = 0,
        AlreadyEntered = 1,
        NotLiked = 2,
        Liked = 3,
        Fail = 4
    }
}
