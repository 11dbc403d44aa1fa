/*
 * Validates the grid types of each river channel's cross sections against the way that channel
 * connects to others. The table overload walks the channels in list order, gives each one a
 * running zero-based index and concatenates the per-channel results. Each channel passes through
 * three stages: at least two sections, then ends that connect to other channels must be
 * water-level points, then one rule that depends on the kind of channel. A failing stage stops the
 * checks for that channel, and a Success entry appears only when nothing failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河川情報をチェックするクラスです。
    /// </summary>
    public class RiverChannelChecker
    {
        /// <summary>
        /// チェック結果を表す列挙値です。
        /// </summary>
        public enum CheckResult
        {
            /// <summary>
            /// チェック成功を表します。
            /// </summary>
            Success,

            /// <summary>
            /// チェック失敗を表します。
            /// </summary>
            Failure,
        }

        /// <summary>
        /// 個々のチェック結果を送る構造体です。
        /// </summary>
        public struct CheckInfo
        {
            /// <summary>
            /// チェックした河川のインデックスを取得または設定します。0から始まります。
            /// </summary>
            public int Index;
            /// <summary>
            /// チェックした河川を取得または設定します。
            /// </summary>
            public RiverChannel RiverChannel;
            /// <summary>
            /// チェック結果を取得または設定します。
            /// </summary>
            public CheckResult CheckResult;
            /// <summary>
            /// チェック内容のメッセージを取得または設定します。
            /// </summary>
            public string Description;

            /// <summary>
            /// 指定した値で初期化します。
            /// </summary>
            /// <param name="index">チェックした河川の0始まりのインデックス。</param>
            /// <param name="riverChannel">チェックした河川。</param>
            /// <param name="checkResult">チェック結果。</param>
            /// <param name="description">チェック内容のメッセージ文字列。</param>
            public CheckInfo(int index, RiverChannel riverChannel, CheckResult checkResult, string description)
            {
                this.Index = index;
                this.RiverChannel = riverChannel;
                this.CheckResult = checkResult;
                this.Description = description;
            }
        }

        /// <summary>
        /// 指定した河川のリストをチェックします。
        /// </summary>
        /// <param name="rcTable">河川のリスト。</param>
        /// <returns>あるID（配列上のインデックスで指定）の河川に対するチェック結果構造体のリスト</returns>
        public static List<CheckInfo> Check(RiverChannelTable rcTable)
        {
            // The index follows enumeration order, so it matches each channel's position in
            // RiverChannels.
            int i = 0;
            List<CheckInfo> checkInfos = new List<CheckInfo>();
            foreach (RiverChannel channel in rcTable.RiverChannels)
            {
                // Post-increment gives the first channel index 0 and the next one 1.
                List<CheckInfo> cs = RiverChannelChecker.Check(i++, channel, rcTable);
                checkInfos.AddRange(cs);
            }
            return checkInfos;
        }

        /// <summary>
        /// 指定した河川のパラメータをチェックします。
        /// </summary>
        /// <param name="index">配列上のインデックス（〇番目の行）です。0始まりです。</param>
        /// <param name="riverChennel">河川です。</param>
        /// <param name="rcTable">河川のリスト情報です。</param>
        /// <returns>あるID（配列上のインデックスで指定）の河川に対するチェック結果構造体のリスト</returns>
        public static List<CheckInfo> Check(int index, RiverChannel riverChennel, RiverChannelTable rcTable)
        {
            List<CheckInfo> checkInfos = new List<CheckInfo>();
            // The connection state is read before the section count check, and both switches below
            // depend on it.
            var connectingState = RiverChannelTable.GetRiverConnectingState(riverChennel);
            // 河道断面は2つ以上無ければならない。
            if (riverChennel.Sections.Count < 2)
            {
                // Returns at once because the later checks read Sections.Last() and Sections[Count
                // - 2], which need at least two sections.
                checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "河道断面は２つ以上必要です。"));
                return checkInfos;
            }

            // 河道断面の接続先の種類チェック
            switch (connectingState)
            {
                // A channel that flows into another one must end on a water-level point; on
                // failure the type checks below are skipped.
                case RiverConnectingState.ConnectingLowerSection:
                    // 下流端に接続先が有る場合の規定
                    if (riverChennel.Sections.Last().GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "下流端の接続先は、水位ポイントにする必要があります。"));
                        return checkInfos;
                    }
                    break;
                // Both ends are checked before returning, so a channel can report two failures
                // together; the next switch runs only when both ends pass.
                case RiverConnectingState.ConnectingBothSection:
                    // 下流端と上流端両方に接続先が有る場合の規定
                    if (riverChennel.Sections.Last().GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "下流端の接続先は、水位ポイントにする必要があります。"));
                    }
                    if (riverChennel.Sections[0].GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "上流端の接続先は、水位ポイントにする必要があります。"));
                    }
                    if (0 < checkInfos.Count)
                    {
                        return checkInfos;
                    }
                    break;
                // A channel that branches off another one must start on a water-level point.
                case RiverConnectingState.ConnectingUpperSection:
                    // 上流端に接続先が有る場合の規定
                    if (riverChennel.Sections[0].GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "上流端の接続先は、水位ポイントにする必要があります。"));
                        return checkInfos;
                    }
                    break;
            }

            // 河道断面の種類チェック
            switch (connectingState)
            {
                // A channel with no connections is not handled by the first switch, so its
                // downstream end is checked only here.
                case RiverConnectingState.NoConnected:
                    // 本川の場合（他の河川と未接続な場合）は、下流端が水位ポイントであることを保障する。
                    if (riverChennel.Sections.Last().GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "本川(接続なしの河川)の下流端は水位ポイントにする必要があります。"));
                    }
                    break;
                // Count - 2 is the section just before the connecting end; with 5 sections that is
                // index 3. The first switch has already required the last section to be a
                // water-level point.
                case RiverConnectingState.ConnectingLowerSection:
                    // 支川の場合、下流端接続点の直前が流量ポイントであることを保障する。
                    if (riverChennel.Sections[riverChennel.Sections.Count - 2].GetGridType() != RiverChannelGridType.Discharge)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "支川の下流端接続ポイントの直前のポイントは流量ポイントにする必要があります。"));
                    }
                    break;
                // Same rule as for a tributary, checked on the section before the downstream end.
                // Both ends are known to be water-level points at this stage.
                case RiverConnectingState.ConnectingBothSection:
                    // 捷水路の場合、下流端接続点の直前が流量ポイントであることを保障する。
                    if (riverChennel.Sections[riverChennel.Sections.Count - 2].GetGridType() != RiverChannelGridType.Discharge)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "捷水路の下流端接続ポイントの直前のポイントは流量ポイントにする必要があります。"));
                    }
                    break;
                // The first switch checked only the upstream end of this channel, so the
                // downstream end is verified here.
                case RiverConnectingState.ConnectingUpperSection:
                    // 分水路の場合、下流端が水位ポイントであることを保障する。
                    if (riverChennel.Sections.Last().GetGridType() != RiverChannelGridType.WaterLewvel)
                    {
                        checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Failure, "分水路の下流端は水位ポイントにする必要があります。"));
                    }
                    break;
            }

            // The result is therefore either one Success entry, or one or more Failure entries,
            // and never empty.
            if (checkInfos.Count == 0)
            {
                checkInfos.Add(new CheckInfo(index, riverChennel, CheckResult.Success, "正しい"));
            }
            return checkInfos;
        }
    }
}
