/*
 * Says on which side or end one river joins another river. The five ordinals run 0 to 4, with None
 * last.
 */
namespace ObdeLin.Data
{
    /// <summary>
    ///  川の位置(左から)。
    /// </summary>
    public enum RiverChannelPosition 
    {
        /// <summary>他の川の左側に接続されている。。</summary>
        Left,
        /// <summary>他の川の右側に接続されている。。</summary>
        Right,
        /// <summary>他の川の下流側に接続されている。。</summary>
        Up,
        /// <summary>他の川の上流側に接続されている。。</summary>
        Down,
        None
    }
}
