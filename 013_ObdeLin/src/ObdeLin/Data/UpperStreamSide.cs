/*
 * Describes the upstream boundary of a river as a discharge time series. Empty is the single
 * NullUpperStreamSide instance and IsEmpty checks for that exact object; the null subclass
 * serializes as a helper type rather than as itself.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道の上流端の境界条件（流量の時系列）を表すクラスです。
    /// </summary>
    [Serializable]
    public class UpperStreamSide
    {
        public UpperStreamSide()
        {
            // A new boundary starts with no time steps instead of a null array.
            this.Discharges = new double[0];
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly UpperStreamSide Empty = NullUpperStreamSide.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get { return (this == UpperStreamSide.Empty); }
        }

        /// <summary>流量(m3/s)の時系列</summary>
        public double[] Discharges { get; set; }
    }

    /// <summary>
    /// 上流端の空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullUpperStreamSide : UpperStreamSide, ISerializable
    {
        private static readonly NullUpperStreamSide instance = new NullUpperStreamSide();

        public static NullUpperStreamSide GetInstance()
        {
            return NullUpperStreamSide.instance;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Nothing is written except the helper type, which a deserializer creates in place of
            // a new NullUpperStreamSide.
            info.SetType(typeof(NullUpperStreamSideSerializationHelper));
        }
    }
}
