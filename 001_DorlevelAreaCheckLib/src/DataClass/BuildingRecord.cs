/*
 * Holds one building's outline vertices and its CSV item strings. The constructor calls Init,
 * which creates both lists on the first call and clears the existing ones on later calls, so a
 * reused record keeps the same list instances.
 */
using System.Collections.Generic;

namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 建物データ1レコード（1建物の情報のみ格納）
    /// </summary>
    public class BuildingRecord
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BuildingRecord()
        {
            //初期化
            Init();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~BuildingRecord()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            //建物の各頂点情報
            if (BuildingPoints == null)
            {
                // The list is created only while the field is null; later calls empty it instead.
                BuildingPoints = new List<GeomertyPoint>();
            }
            else
            {
                //存在する場合はクリア
                BuildingPoints.Clear();
            }

            //項目配列データ(csvデータ）
            if (ItemArray == null)
            {
                // ItemArray has a public setter, so after a caller sets it to null, the next Init
                // creates a fresh list.
                ItemArray = new List<string>();
            }
            else
            {
                //存在する場合はクリア
                ItemArray.Clear();
            }
        }

        //建物の構成する頂点情報（WKTデータから取得）
        public List<GeomertyPoint> BuildingPoints;
        
        /// <summary>
        /// データ項目配列（csvから読み込んだ出力データが入る）
        /// </summary>
        public List<string> ItemArray { get; set; }
    }
}
