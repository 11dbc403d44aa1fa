/*
 * Wraps the list of regulating reservoirs in an XML-serializable table. A parameterless
 * construction starts with an empty list. Empty is a single static table whose list is null, and
 * IsEmpty compares against it by reference. Unlike BrokenPointTable, the count here has no null
 * guard.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 調整池を表すクラスを管理するクラスです。
    /// </summary>
    [Serializable]
    public class RegulatingReservoirTable
    {
        #region 本体
        /// <summary>
        /// シリアライズを伴うインスタンス化を可能とするコンストラクタです。
        /// XMLへのシリアライズには、引数無しのコンストラクタが必要であり、無ければ生じる
        /// <com>NotSupportedException</com>を回避するためにも、引数無しのコンストラクタが必要です。
        /// </summary>
        public RegulatingReservoirTable()
        {
            this.RegulatingReservoirs = new List<RegulatingReservoir>();
        }
        #endregion

        /// <summary>
        /// 調整池リストを取得または設定します。
        /// </summary>
        public List<RegulatingReservoir> RegulatingReservoirs { get; set; }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly RegulatingReservoirTable Empty = new RegulatingReservoirTable()
        {
            RegulatingReservoirs = null,
        };

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Only the static Empty object matches; another table with a null list does not
                // count as empty.
                return (this == RegulatingReservoirTable.Empty);
            }
        }

        /// <summary>
        /// 調整池の登録数を取得します。
        /// </summary>
        public int RegulatingReservoirCount
        {
            get
            {
                // On Empty, whose list is null, this throws NullReferenceException rather than
                // returning 0.
                return this.RegulatingReservoirs.Count;
            }
        }
    }
}
