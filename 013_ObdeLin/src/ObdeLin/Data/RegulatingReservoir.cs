/*
 * Describes a regulating reservoir: its name, overflow dimensions, storage limit, floor slope and
 * H-V rows. The empty reservoir is a single NullRegulatingReservoir whose HVDatas is null, and
 * IsEmpty compares against that object by reference. When binary serialization writes that object,
 * GetObjectData sends the helper type in its place. On deserialization the helper hands back the
 * same static instance, so the reference check still recognizes the empty reservoir after a round
 * trip.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 調整池を表すクラスです。
    /// </summary>
    [Serializable]
    public class RegulatingReservoir
    {
        #region 本体
        /// <summary>
        /// 名前などのフィールド等を初期化しつつ、インスタンスを初期化します。
        /// </summary>
        public RegulatingReservoir()
        {
            this.DisplayName = "";
            this.OverFlowWidth = 0.0;
            this.OverFlowHeight = 0.0;
            this.LimitedStorageVolume = 0.0;
            this.ChannelFloorSlope = 0.0;
            // A new reservoir starts with an empty list, so HVCount is 0 here; only the Empty
            // instance has a null list.
            this.HVDatas = new List<HVData>();
        }
        #endregion

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly RegulatingReservoir Empty = NullRegulatingReservoir.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Uses reference equality, so a normal reservoir with all-zero values and a blank
                // name still reports false.
                return (this == RegulatingReservoir.Empty);
            }
        }

        #region プロパティ
        /// <summary>
        /// 表示名を取得または設定します。<em>場所を区別するための情報として使いますので、
        /// 入力が任意であり、同じ値が設定されていても別の地点となります。</em>
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// オーバーフロー幅 [ m ] を取得または設定します。
        /// </summary>
        public double OverFlowWidth { get; set; }

        /// <summary>
        /// オーバーフロー高 [ m ] を取得または設定します。
        /// </summary>
        public double OverFlowHeight { get; set; }

        /// <summary>
        /// 疎通能力容量 [ m3 ] を取得または設定します。
        /// </summary>
        public double LimitedStorageVolume { get; set; }

        /// <summary>
        /// 水路床こう配 [ % ] を取得または設定します。
        /// </summary>
        public double ChannelFloorSlope { get; set; }

        /// <summary>
        /// H-V曲線のリストを取得または設定します。
        /// </summary>
        public List<HVData> HVDatas { get; set; }

        /// <summary>
        /// H-V曲線の列の行数を取得します。
        /// </summary>
        public int HVCount
        {
            get
            {
                // Reads the list directly, with no null guard: on Empty, whose HVDatas is null,
                // this throws NullReferenceException, so callers check IsEmpty first.
                return this.HVDatas.Count;
            }
        }
        #endregion
    }

    /// <summary>
    /// 調整池を表すクラスの空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullRegulatingReservoir : RegulatingReservoir, ISerializable
    {
        /// <summary>
        /// このクラスのインスタンス生成メソッドです。
        /// </summary>
        /// <returns>このクラスのインスタンスです。</returns>
        public static NullRegulatingReservoir GetInstance()
        {
            return NullRegulatingReservoir.instance;
        }

        /// <summary>
        /// The base constructor first builds a new list, and then this initializer replaces it with
        /// null, which marks this instance as empty.
        /// </summary>
        private static readonly NullRegulatingReservoir instance = new NullRegulatingReservoir()
        {
            DisplayName = "",
            OverFlowWidth = 0.0,
            OverFlowHeight = 0.0,
            LimitedStorageVolume = 0.0,
            ChannelFloorSlope = 0.0,
            HVDatas = null,
        };

        /// <summary>
        /// Writes no field data and only swaps in the helper type, so deserialization produces the
        /// helper and it resolves to the shared Empty.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.SetType(typeof(NullRegulatingReservoirSerializationHelper));
        }
    }

    #region ヌルオブジェクトのシリアライズ・オブジェクトグラフ
    [Serializable]
    internal sealed class NullRegulatingReservoirSerializationHelper : IObjectReference
    {
        /// <summary>
        /// Returning the static instance instead of a new object keeps IsEmpty true for the
        /// deserialized value.
        /// </summary>
        public object GetRealObject(StreamingContext context)
        {
            return RegulatingReservoir.Empty;
        }
    }
    #endregion
}
