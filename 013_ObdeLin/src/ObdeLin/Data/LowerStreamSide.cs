/*
 * Describes a channel's downstream boundary as a water-level series and H-Q constants, with a
 * shared null-object instance whose identity marks the empty case.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道の下流端の境界条件（水位の時系列とH-Q式）を表すクラスです。
    /// </summary>
    [Serializable]
    public class LowerStreamSide
    {
        public LowerStreamSide()
        {
            // Starts with a zero-length array rather than null.
            this.WaterLevels = new double[0];
            this.HQConsts = new List<HQConst>();
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly LowerStreamSide Empty = NullLowerStreamSide.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            // Empty means being the one shared NullLowerStreamSide instance; an ordinary instance
            // with no levels or constants is not empty.
            get { return (this == LowerStreamSide.Empty); }
        }

        /// <summary>水位(標高m)の時系列</summary>
        public double[] WaterLevels { get; set; }

        /// <summary>H-Q式の定数</summary>
        public List<HQConst> HQConsts { get; set; }
    }

    /// <summary>
    /// 下流端の空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullLowerStreamSide : LowerStreamSide, ISerializable
    {
        private static readonly NullLowerStreamSide instance = new NullLowerStreamSide();

        public static NullLowerStreamSide GetInstance()
        {
            return NullLowerStreamSide.instance;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serializes the singleton as NullLowerStreamSideSerializationHelper instead of its
            // own data, since IsEmpty depends on identity with this instance.
            info.SetType(typeof(NullLowerStreamSideSerializationHelper));
        }
    }
}
