/*
 * Holds the list of points where flow enters a river, as an XML-serializable table with a shared
 * Empty instance. Empty is the one table whose list is null, and IsEmpty matches only that exact
 * object, so a different table with a null list is not reported as empty. BrokenPointCount treats
 * a null list as zero entries.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObdeLin.Data
{
    /// <summary>
    /// 河川への流入地点を管理するクラスです。
    /// </summary>
    [Serializable]
    public class BrokenPointTable
    {
        #region 本体
        /// <summary>
        /// シリアライズを伴うインスタンス化を可能とするコンストラクタです。
        /// XMLへのシリアライズには、引数無しのコンストラクタが必要であり、無ければ生じる
        /// <com>NotSupportedException</com>を回避するためにも、引数無しのコンストラクタが必要です。
        /// </summary>
        public BrokenPointTable()
        {
            this.BrokenPoints = new List<BrokenPoint>();
        }
        #endregion

        /// <summary>
        /// 河川への流入地点リストを取得または設定します。
        /// </summary>
        public List<BrokenPoint> BrokenPoints { get; set; }

        /// <summary>
        /// 河川への流入地点の登録数を取得します。
        /// </summary>
        public int BrokenPointCount
        {
            get
            {
                // Guards the null list that Empty carries, so asking Empty for its count gives 0
                // instead of throwing.
                if (this.BrokenPoints == null)
                {
                    return 0;
                }
                else
                {
                    return this.BrokenPoints.Count;
                }
            }
        }

        /// <summary>
        /// 空の情報を表すインスタンスを取得します。
        /// </summary>
        public static readonly BrokenPointTable Empty = new BrokenPointTable()
        {
            BrokenPoints = null,
        };

        /// <summary>
        /// このインスタンスが空の情報を表すかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // This is a reference comparison, so a separately built table with identical
                // contents is never treated as empty.
                return (this == BrokenPointTable.Empty);
            }
        }
    }
}
