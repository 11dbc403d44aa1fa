/*
 * Keeps a river as an ordered list of sections that may include link points. A link point is a
 * section owned by another river, recognised by a Parent that is not this river. The insert
 * methods make a section owned, and ReBuildSectionIndex numbers only owned sections. GetGridType
 * alternates discharge and water-level points along the whole list and takes the phase from a
 * linked first section.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeLin.Data
{
    /// <summary>
    /// 一本の河川（上流から下流への河道断面の並び）を表すクラスです。
    /// 先頭・末尾には他の河川の断面（接続点）が入ることがあります。
    /// </summary>
    [Serializable]
    public class RiverChannel
    {
        public RiverChannel()
        {
            this.Sections = new List<RiverSection>();
            this.UpperStreamSideData = new UpperStreamSide();
            // The downstream boundary starts as a new instance, not LowerStreamSide.Empty, so its
            // IsEmpty is false.
            this.LowerStreamSideData = new LowerStreamSide();
        }

        /// <summary>河川の番号（0 から）</summary>
        public int Index { get; set; }

        /// <summary>河道断面（上流から下流へ）</summary>
        public List<RiverSection> Sections { get; set; }

        /// <summary>上流端の境界条件</summary>
        public UpperStreamSide UpperStreamSideData { get; set; }

        /// <summary>下流端の境界条件</summary>
        public LowerStreamSide LowerStreamSideData { get; set; }

        /// <summary>
        /// 断面を最上流に追加します。
        /// </summary>
        public void InsertRiverSectionToTop(RiverSection section)
        {
            // Setting Parent makes the section this river's own, so a section added this way is
            // never treated as a link point here.
            section.Parent = this;
            this.Sections.Insert(0, section);
        }

        /// <summary>
        /// 断面を最下流に追加します。
        /// </summary>
        public void InsertRiverSectionToLast(RiverSection section)
        {
            section.Parent = this;
            this.Sections.Add(section);
        }

        /// <summary>
        /// 指定位置の断面を削除します。
        /// </summary>
        public void RemoveSectionRecord(int index)
        {
            // Removal leaves Index values as they were; ReBuildSectionIndex renumbers them.
            this.Sections.RemoveAt(index);
        }

        /// <summary>
        /// この河川が持つ断面（接続点を除く）の Index を並び順に振り直します。
        /// </summary>
        public void ReBuildSectionIndex()
        {
            // Example: Sections [link, a, b, link] give a index 0 and b index 1, while the link
            // points keep the index from their own river.
            int index = 0;
            foreach (RiverSection section in this.RiverSectionsWithOutLinkPoint())
            {
                section.Index = index++;
            }
        }

        /// <summary>
        /// 他の河川から接続された断面を除いた、この河川自身の断面を返します。
        /// </summary>
        public IEnumerable<RiverSection> RiverSectionsWithOutLinkPoint()
        {
            return this.Sections.Where(section => ReferenceEquals(section.Parent, this));
        }

        /// <summary>
        /// 破堤地点の数を返します。
        /// </summary>
        public void GetBrokenPointCount(out int count)
        {
            count = this.RiverSectionsWithOutLinkPoint().Sum(
                section => (section.LeftBrokenPoint.IsEmpty ? 0 : 1) + (section.RightBrokenPoint.IsEmpty ? 0 : 1));
        }

        /// <summary>
        /// 断面の種類を返します。断面は流量・水位の順に交互に並び、先頭が他の河川の断面なら
        /// その種類から数えます。
        /// </summary>
        public RiverChannelGridType GetGridType(RiverSection section)
        {
            // Position counts link points too, and even positions are discharge points. If the
            // first section belongs to another river and is a water-level point there (asked
            // recursively of that river), the phase flips. Example: with such a link at 0,
            // positions 0 and 2 become water level and position 1 discharge.
            int position = this.Sections.IndexOf(section);
            bool isDischarge = position % 2 == 0;
            RiverSection top = this.Sections[0];
            if (!ReferenceEquals(top.Parent, this) && top.Parent.GetGridType(top) == RiverChannelGridType.WaterLewvel)
            {
                isDischarge = !isDischarge;
            }
            return isDischarge ? RiverChannelGridType.Discharge : RiverChannelGridType.WaterLewvel;
        }
    }
}
