using System.Collections.Generic;

namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// メッシュテーブル
    /// （一時的にメッシュデータを格納・処理するためのテーブル）
    /// </summary>
    public class MeshTable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeshTable()
        {
            //初期化
            Init();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MeshTable()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            //テーブル用
            if (MeshRecords==null)
            {
                // MeshRecords has a public setter, so it may be null or a caller's list; Init
                // creates a new list when null, otherwise clears that same list in place, which
                // also empties it for any other holder.
                MeshRecords = new List<MeshRecord>();
            }
            else
            {
                //存在する場合はクリア
                MeshRecords.Clear();
            }
        }

        /// <summary>
        /// メッシュ配列
        /// </summary>
        public List<MeshRecord> MeshRecords { get; set; }
    }
}
