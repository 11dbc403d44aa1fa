/*
 * Holds the river network and answers lookups and counts over it. Index lookups return FuncResult
 * values and mark a hit by setting Value and clearing IsEmpty. Counts and searches go through
 * OwnSections, which takes each river's own sections so a section shared as a link point is
 * counted once. Positional lookups and connection checks use the full Sections lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河道データ（河川網）を管理するクラスです。
    /// </summary>
    [Serializable]
    public class RiverChannelTable : FileBase
    {
        public RiverChannelTable()
        {
            this.RiverChannels = new List<RiverChannel>();
        }

        /// <summary>河川のリスト</summary>
        public List<RiverChannel> RiverChannels { get; set; }

        /// <summary>初期水位を与えられるか</summary>
        public bool CanGiveWaterLevel { get; set; }

        /// <summary>
        /// 河川を取得します。
        /// </summary>
        public FuncResult<RiverChannel> GetRecord(int riverChIndex)
        {
            // Out of range, the result is returned as constructed, with neither Value nor IsEmpty
            // set here.
            var result = new FuncResult<RiverChannel>();
            if (0 <= riverChIndex && riverChIndex < this.RiverChannels.Count)
            {
                result.Value = this.RiverChannels[riverChIndex];
                result.IsEmpty = false;
            }
            return result;
        }

        /// <summary>
        /// 河川の Sections の位置で断面を取得します。
        /// </summary>
        public FuncResult<RiverSection> GetRiverSecRecord(int riverChIndex, int riverSecIndex)
        {
            var result = new FuncResult<RiverSection>();
            var river = this.GetRecord(riverChIndex);
            // riverSecIndex is a position in Sections, link points included, not
            // RiverSection.Index.
            if (!river.IsEmpty && 0 <= riverSecIndex && riverSecIndex < river.Value.Sections.Count)
            {
                result.Value = river.Value.Sections[riverSecIndex];
                result.IsEmpty = false;
            }
            return result;
        }

        /// <summary>
        /// 断面特性を取得します。
        /// </summary>
        public FuncResult<RiverSectionCharacter> GetRiverCharRecord(int riverChIndex, int riverSecIndex, int charIndex)
        {
            var result = new FuncResult<RiverSectionCharacter>();
            var section = this.GetRiverSecRecord(riverChIndex, riverSecIndex);
            if (!section.IsEmpty && 0 <= charIndex && charIndex < section.Value.Characters.Count)
            {
                result.Value = section.Value.Characters[charIndex];
                result.IsEmpty = false;
            }
            return result;
        }

        /// <summary>
        /// 破堤地点を持つ断面と、その河道断面ID（"河川番号-断面番号"、1 から）を返します。
        /// </summary>
        public FuncResult<RiverSection> GetRiverSecFromBrokenPoint(BrokenPoint brokenPoint, out string riverSecId)
        {
            // Both banks are tested, and the first own section in river order wins.
            return this.FindSection(section => section.LeftBrokenPoint == brokenPoint || section.RightBrokenPoint == brokenPoint, out riverSecId);
        }

        /// <summary>
        /// 調整池を持つ断面と、その河道断面ID（"河川番号-断面番号"、1 から）を返します。
        /// </summary>
        public FuncResult<RiverSection> GetRiverSecFromRegulatingReservoir(RegulatingReservoir reservoir, out string riverSecId)
        {
            return this.FindSection(section => section.LinkedRegulatingReservoir == reservoir, out riverSecId);
        }

        private FuncResult<RiverSection> FindSection(Func<RiverSection, bool> match, out string riverSecId)
        {
            var result = new FuncResult<RiverSection>();
            riverSecId = "";
            // Stops at the first match. The ID uses the section's Index, so it follows list order
            // only after ReBuildSectionIndex; river Index 0 with section Index 2 gives "1-3". With
            // no match the result stays as constructed.
            foreach (RiverSection section in this.OwnSections().Where(match))
            {
                riverSecId = string.Format("{0}-{1}", section.Parent.Index + 1, section.Index + 1);
                result.Value = section;
                result.IsEmpty = false;
                break;
            }
            return result;
        }

        /// <summary>各河川が自身で持つ断面（接続点を除く）</summary>
        private IEnumerable<RiverSection> OwnSections()
        {
            return this.RiverChannels.SelectMany(river => river.RiverSectionsWithOutLinkPoint());
        }

        /// <summary>河川数</summary>
        public void GetRiverChannelCount(out int count)
        {
            count = this.RiverChannels.Count;
        }

        /// <summary>河道断面数（接続点を除く）</summary>
        public void GetRiverSecCount(out int count)
        {
            count = this.OwnSections().Count();
        }

        /// <summary>断面特性の行数</summary>
        public void GetRiverCharCount(out int count)
        {
            // Sums character rows over own sections only, so a shared section's rows are counted
            // once, under its owning river.
            count = this.OwnSections().Sum(section => section.Characters.Count);
        }

        /// <summary>破堤地点数</summary>
        public void GetBrokenPointCount(out int count)
        {
            // Delegates to each river, which counts left and right break points separately, so one
            // section can add 2.
            count = 0;
            foreach (RiverChannel river in this.RiverChannels)
            {
                int riverCount;
                river.GetBrokenPointCount(out riverCount);
                count += riverCount;
            }
        }

        /// <summary>調整池数</summary>
        public void GetRegulatingReservoirCount(out int count)
        {
            // A section counts when its reservoir is not the Empty instance, so each section adds
            // at most one.
            count = this.OwnSections().Count(section => !section.LinkedRegulatingReservoir.IsEmpty);
        }

        /// <summary>横流入地点数</summary>
        public void GetSideFlowCount(out int count)
        {
            count = this.OwnSections().Count(section => !section.SideInflow.IsEmpty);
        }

        /// <summary>
        /// 断面が他の河川の端に接続されているかを返します。
        /// </summary>
        public bool HasBeenConnected(RiverSection section)
        {
            // True when a river other than the section's Parent lists it in Sections; the owning
            // river itself is ignored.
            return this.RiverChannels.Any(river => !ReferenceEquals(river, section.Parent) && river.Sections.Contains(section));
        }

        /// <summary>
        /// 河川の両端が他の河川に接続されているかを返します。
        /// </summary>
        public static RiverConnectingState GetRiverConnectingState(RiverChannel river)
        {
            // An empty river is unconnected. A first or last section owned elsewhere marks that
            // end as connected. With one section owned elsewhere, both ends are that same section
            // and the result is ConnectingBothSection.
            if (river.Sections.Count == 0)
            {
                return RiverConnectingState.NoConnected;
            }
            bool upper = !ReferenceEquals(river.Sections[0].Parent, river);
            bool lower = !ReferenceEquals(river.Sections.Last().Parent, river);
            if (upper && lower)
            {
                return RiverConnectingState.ConnectingBothSection;
            }
            if (lower)
            {
                return RiverConnectingState.ConnectingLowerSection;
            }
            return upper ? RiverConnectingState.ConnectingUpperSection : RiverConnectingState.NoConnected;
        }
    }
}
