/*
 * Describes side inflow into a river section as a discharge time series. Empty is the single
 * NullSideInFlowQuantity instance and IsEmpty tests for that exact object, while the null subclass
 * serializes as a helper type instead of itself.
 */
using System;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道断面への横流入量（時系列）を表すクラスです。
    /// </summary>
    [Serializable]
    public class SideInFlowQuantity
    {
        public SideInFlowQuantity()
        {
            // A new instance gets a zero-length series rather than null.
            this.Discharges = new double[0];
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly SideInFlowQuantity Empty = NullSideInFlowQuantity.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get { return (this == SideInFlowQuantity.Empty); }
        }

        /// <summary>流量(m3/s)の時系列</summary>
        public double[] Discharges { get; set; }
    }

    /// <summary>
    /// 横流入量の空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullSideInFlowQuantity : SideInFlowQuantity, ISerializable
    {
        private static readonly NullSideInFlowQuantity instance = new NullSideInFlowQuantity();

        public static NullSideInFlowQuantity GetInstance()
        {
            return NullSideInFlowQuantity.instance;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // No fields are written; the stored type becomes the helper, so deserialization builds
            // that helper instead of a new NullSideInFlowQuantity.
            info.SetType(typeof(NullSideInFlowQuantitySerializationHelper));
        }
    }
}
