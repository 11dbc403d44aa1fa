/*
 * Records what the user has picked on the map: its kind, its location points and the record behind
 * it.
 */
using System.Collections.Generic;
using SharpMap.Geometries;
using ObdeLin.Data;
namespace ObdeLin.Class
{
    /// <summary>
    /// 地図上で選択しているオブジェクトの種類
    /// </summary>
    public class SelectedItemInMap
    {
        #region 列挙型

        /// <summary>
        /// 地図上で選択できる属性の列挙型
        /// </summary>
        public enum SelectedItemAttr{

            /// <summary>
            /// Declaration order fixes the underlying values, so 気象観測所 is 0, which is also the
            /// enum's default.
            /// </summary>
            気象観測所,
            マンホール,
            管路,
            水路,
            河道,
            盛り土,
            メッシュ,
            雨水ポンプor排水機場
        }

        #endregion

        #region コンストラクタ

        public SelectedItemInMap()
        {
            Init();
        }

        #endregion

        #region 自動プロパティ
        
        public SelectedItemAttr SelectedItem { get; set; } 
        public List<Point> ItemLocation { get; set; }
        public RecordBase MyInstance { get; set; }

        #endregion

        #region メソッド

        /// <summary>
        /// Starts as 気象観測所 with an empty point list; MyInstance stays null until a caller sets it.
        /// </summary>
        private void Init()
        {
            SelectedItem = SelectedItemAttr.気象観測所;
            ItemLocation = new List<Point>();
        }

        #endregion
    }
}
