/*
 * Holds a jagged string grid that a subclass fills through InitMap and turns into comma-separated
 * text with ExportCsv. InitArray sizes the grid and fills it with "0". ExportCsv reads only
 * _maxRows by _maxCols cells, so these must equal the array size before export.
 */
using ObdeLin.Data;
using SharpMap.Forms;
using System;
using System.Drawing;
using System.Linq;
using System.Text;

namespace ObdeLin.Class.Export
{
    /// <summary>
    /// 地図情報をCsvに変換するクラス
    /// </summary>
    public abstract class ExportMapCsvBase
    {
        /// <summary>
        /// データマネージャ
        /// </summary>
        protected readonly DataManager _dataMgr;

        /// <summary>
        /// ベーシックマップデータ
        /// </summary>
        protected string[][] _baseMap;

        /// <summary>
        /// 縦方向最大要素数
        /// </summary>
        protected int _maxRows;
        /// <summary>
        /// 横方向最大要素数
        /// </summary>
        protected int _maxCols;

        /// <summary>
        /// マッピング方法が共通化できなかった処理のハンドラ
        /// </summary>
        protected abstract void InitMap();

        /// <summary>
        /// CSVファイルに保存する
        /// </summary>
        /// <param name="startPos">左上座標（0〜）</param>
        /// <param name="endPos">右下座標</param>
        /// <returns></returns>
        public abstract string ExportMapCSV(Point startPos, Point endPos);
        
        /// <summary>
        /// インスタンス生成
        /// </summary>
        /// <param name="dataMgr">データマネージャー</param>
        public ExportMapCsvBase(DataManager dataMgr)
        {
            _dataMgr = dataMgr;
        }

        /// <summary>
        /// 配列生成 && regionゼロで初期化
        /// </summary>
        /// <param name="maxCol">x要素数</param>
        /// <param name="maxRow">y要素数</param>
        protected void InitArray(int maxCol, int maxRow)
        {
            // Rows are the outer index, so cells are addressed [y][x]; e.g. maxCol 3 and maxRow 2
            // give two rows of three "0" cells.
            _baseMap = new string[maxRow][];
            for (int i = 0; i < maxRow; i++)
            {
                _baseMap[i] = new string[maxCol];

                for (int j = 0; j < maxCol; j++)
                    _baseMap[i][j] = "0";
            }
        }

        /// <summary>
        /// 通常領域を表す2次元配列をfssp csv形式のstringで返却する
        /// </summary>
        /// <returns>fssp csv形式のstring</returns>
        protected string ExportCsv()
        {
            var resultBuilder = new StringBuilder();

            for (int i = 0; i < _maxRows; i++)
            {
                for (int j = 0; j < _maxCols; j++)
                {
                    var val = _baseMap[i][j];
                    resultBuilder.Append(val);
                    resultBuilder.Append(",");
                }
                // The trailing comma of each row is removed before the newline; e.g. a 2×3 grid of
                // zeros yields "0,0,0" twice, each followed by Environment.NewLine, including the
                // last row.
                resultBuilder.Remove(resultBuilder.Length - 1, 1);
                resultBuilder.Append(Environment.NewLine);
            }

            return resultBuilder.ToString();
        }
    }
}
