/*
 * Converts a flood-condition value to its numeric code for storage.
 */
using System;

namespace ObdeLin.Class.Ixravio
{
    #region 列挙型
    /// <summary>
    /// 外部施設流況の区分
    /// </summary>
    [Serializable()]
    public static class FloodConditionsClassification
    {
        /// <summary>
        /// None maps to -1, RiverLevel to 0 and FloodVolume to 1; any other value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static int ToIntValue(this FloodConditions value)
        {
            switch (value)
            {
                case FloodConditions.None:
                    return -1;
                case FloodConditions.RiverLevel:
                    return 0;
                case FloodConditions.FloodVolume:
                    return 1;
                    
                default:
                    throw new ArgumentOutOfRangeException("value");
            }
        }
    }
    #endregion
}
