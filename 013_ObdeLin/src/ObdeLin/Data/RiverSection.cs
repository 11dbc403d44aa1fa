/*
 * Models one river cross-section: identity, geometry, roughness, initial state, H-A-R characters,
 * and linked break points, side inflow and reservoir. Optional links default to their types' Empty
 * instances instead of null. A section shared as a link point sits in two rivers' lists but keeps
 * its owning Parent, so IsFirst, IsLast and GetGridType answer for that owner. Serialization maps
 * the single NullRiverSection to a helper that resolves back to RiverSection.Empty, so IsEmpty's
 * identity test still holds after a round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RenvoZa;
using RenvoZa.Drawing.Geo;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道断面を表すクラスです。他の河川の端に接続された断面は、その河川の Sections にも入ります
    /// （Parent は元の河川のまま）。
    /// </summary>
    [Serializable]
    public class RiverSection : IObjectId<RiverSection>
    {
        private ObjectId<RiverSection> _objId;

        public RiverSection()
        {
            // ObjId is assigned once here and has no setter.
            this._objId = ObjectId<RiverSection>.NewId();
            this.DisplayName = "";
            this.Characters = new List<RiverSectionCharacter>();
            // Empty instances stand for no inflow, no break point and no reservoir, so the table's
            // counts test IsEmpty rather than null.
            this.SideInflow = SideInFlowQuantity.Empty;
            this.LeftBrokenPoint = BrokenPoint.Empty;
            this.RightBrokenPoint = BrokenPoint.Empty;
            this.LinkedRegulatingReservoir = RegulatingReservoir.Empty;
            this.Location = Vector.Empty;
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly RiverSection Empty = NullRiverSection.GetInstance();

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            // Empty means being the shared NullRiverSection instance, not having empty data.
            get { return (this == RiverSection.Empty); }
        }

        /// <summary>断面の識別子</summary>
        public ObjectId<RiverSection> ObjId
        {
            get { return this._objId; }
        }

        /// <summary>親河川の自断面の中での番号（0 から、接続点を除く）</summary>
        public int Index { get; set; }

        /// <summary>解析ファイルに書く河道断面番号</summary>
        public int N2RiverSecId { get; set; }

        /// <summary>表示名</summary>
        public string DisplayName { get; set; }

        /// <summary>この断面を持つ河川</summary>
        public RiverChannel Parent { get; set; }

        /// <summary>親河川の最上流の断面か</summary>
        public bool IsFirst
        {
            // Both need Parent set and compare with the owner's list, so for a link point they
            // describe its place in the owning river, not in the river that borrows it.
            get { return this.Parent != null && this.Parent.Sections.Count > 0 && this.Parent.Sections[0] == this; }
        }

        /// <summary>親河川の最下流の断面か</summary>
        public bool IsLast
        {
            get { return this.Parent != null && this.Parent.Sections.Count > 0 && this.Parent.Sections.Last() == this; }
        }

        /// <summary>地図上の位置</summary>
        public Vector Location { get; set; }

        /// <summary>位置を固定した断面（端点）か</summary>
        public bool IsAnchorPoint { get; set; }

        /// <summary>距離標</summary>
        public double Distance { get; set; }

        /// <summary>断面間距離</summary>
        public double SectionDistance { get; set; }

        /// <summary>計画高水位</summary>
        public double HWL { get; set; }

        /// <summary>最深河床高</summary>
        public double DeepestChannelFloorHeight { get; set; }

        /// <summary>左岸堤防高</summary>
        public double LeftLeveeCrownHeight { get; set; }

        /// <summary>右岸堤防高</summary>
        public double RightLeveeCrownHeight { get; set; }

        /// <summary>左岸高水敷高</summary>
        public double LeftHighWaterChannelHeight { get; set; }

        /// <summary>右岸高水敷高</summary>
        public double RightHighWaterChannelHeight { get; set; }

        /// <summary>左岸堤内地盤高</summary>
        public double LeftLandsideHeight { get; set; }

        /// <summary>右岸堤内地盤高</summary>
        public double RightLandsideHeight { get; set; }

        /// <summary>高水敷粗度係数</summary>
        public double HighWaterChannelRoughness { get; set; }

        /// <summary>低水路粗度係数</summary>
        public double LowWaterChannelRoughness { get; set; }

        /// <summary>初期流量</summary>
        public double InitialDischarge { get; set; }

        /// <summary>初期水位</summary>
        public double InitialWaterLevel { get; set; }

        /// <summary>複断面の断面特性を使うか</summary>
        public bool UsePluralCharacterFlg { get; set; }

        /// <summary>断面特性（H-A-R表）</summary>
        public List<RiverSectionCharacter> Characters { get; set; }

        /// <summary>横流入量</summary>
        public SideInFlowQuantity SideInflow { get; set; }

        /// <summary>左岸の破堤地点</summary>
        public BrokenPoint LeftBrokenPoint { get; set; }

        /// <summary>右岸の破堤地点</summary>
        public BrokenPoint RightBrokenPoint { get; set; }

        /// <summary>接続された調整池</summary>
        public RegulatingReservoir LinkedRegulatingReservoir { get; set; }

        /// <summary>
        /// 断面の種類（水位／流量）を、親河川での並びから返します。
        /// </summary>
        public RiverChannelGridType GetGridType()
        {
            // Parent must be set; this delegates to the owning river, whose list decides the type.
            return this.Parent.GetGridType(this);
        }

        /// <summary>
        /// 断面特性の Index を並び順に振り直します。
        /// </summary>
        public void ReBuildCharactersIndex()
        {
            // Indexes become 0..Count-1 in list order; RemoveCharacterRecord leaves gaps until
            // this runs.
            for (int i = 0; i < this.Characters.Count; i++)
            {
                this.Characters[i].Index = i;
            }
        }

        /// <summary>
        /// 指定位置の断面特性を削除します。
        /// </summary>
        public void RemoveCharacterRecord(int index)
        {
            this.Characters.RemoveAt(index);
        }

        /// <summary>
        /// 他の河川の Sections からこの断面が参照されているか（接続されているか）を返します。
        /// </summary>
        public bool IsConnectedFromOhterRivers(RiverChannelTable table)
        {
            // Delegates to the table, which skips Parent and checks the other rivers' lists.
            return table.HasBeenConnected(this);
        }
    }

    /// <summary>
    /// 河道断面の空の情報を表すインスタンスの定義を含めるためのクラスです。
    /// </summary>
    [Serializable]
    public class NullRiverSection : RiverSection, ISerializable
    {
        /// <summary>
        /// Built during type initialisation; its base constructor runs as for any section, so it
        /// also gets the Empty links and an id.
        /// </summary>
        private static readonly NullRiverSection instance = new NullRiverSection();

        public static NullRiverSection GetInstance()
        {
            return NullRiverSection.instance;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writes the helper type instead of this object's data, so no field of the singleton
            // is stored.
            info.SetType(typeof(NullRiverSectionSerializationHelper));
        }
    }

    #region ヌルオブジェクトのシリアライズ・オブジェクトグラフ
    [Serializable]
    internal sealed class NullRiverSectionSerializationHelper : IObjectReference
    {
        public object GetRealObject(StreamingContext context)
        {
            // Deserialization resolves to the process's own Empty, so a round-tripped empty
            // section is still identical to RiverSection.Empty.
            return RiverSection.Empty;
        }
    }
    #endregion
}
