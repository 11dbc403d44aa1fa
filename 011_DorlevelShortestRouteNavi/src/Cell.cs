using System;
using System.Collections.Generic;

namespace Dorlevel.ShortestRouteNavi
{
    /// <summary>
    /// Mapのマスを定義するクラス
    /// </summary>
    [Serializable]
    public class
        Cell
    {
        /// <summary>
        /// Holds earlier CellMoveDirection strings, last in first out, so nested saves are undone
        /// in reverse order.
        /// </summary>
        private Stack<string> _directionStack = new Stack<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public
            Cell()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cellAttr">マスの属性値</param>
        /// <param name="posX">X座標</param>
        /// <param name="posY">Y座標</param>
        public
            Cell( string cellAttr, int posX, int posY )
        {
            IsStart = false;
            IsEnd = false;
            IsDone = false;
            IsWall = false;

            CellMoveDirection = cellAttr;

            // Only the suffix is checked, so "S" or "E" must be the last character. If neither
            // matches, the cell is a plain cell.
            if( cellAttr.EndsWith( CellAttrClassification.ToStringValue( CellAttr.Start ) ) )
            {
                // スタート地点のマスであるなら
                IsStart = true;
            }
            else if( cellAttr.EndsWith( CellAttrClassification.ToStringValue( CellAttr.End ) ) )
            {
                // ゴール地点のマスであるなら
                IsEnd = true;
            }

            // 移動方向を設定
            SetMoveDirection( cellAttr );

            // 座標を設定
            PosX = posX;
            PosY = posY;

            // F* G*値を計算できないので最大値を値に入れる
            FStarValue = Int32.MaxValue;
            // Max value means "not yet reached", so the first real cost found is always smaller
            // and is accepted.
            GStarValue = Int32.MaxValue;

            // 前回地点は参照しないため、Nullを入れる
            Previous = null;
        }

        /// <summary>
        /// 移動方向をセッタする
        /// </summary>
        /// <param name="moveAttr">移動方向を持つCellの属性値</param>
        public void
            SetMoveDirection( string moveAttr )
        {
            // 文字列の接頭辞・接尾辞に記載された記号を
            // 含まない形にして2進数値として変換する
            int dec = Convert.ToInt32(
                    moveAttr
                        .Replace( CellAttrClassification.ToStringValue( CellAttr.Start ), "" )
                        .Replace( CellAttrClassification.ToStringValue( CellAttr.End ), "" )
                    , 2 );

            // "S" and "E" are removed before parsing in base 2. Any other non-binary character
            // makes Convert throw. For example, "1010S" gives 10, which sets the upper and lower
            // flags. A value of 0 returns early and leaves the four move flags as they were.
            if (dec == 0)
            {
                // 道が通っていなければ壁であると仮定する。
                IsWall = true;
                return;
            }

            IsWall = false;

            // かぶりが無いよう値を他のフラグとバッティングしない値を確保
            // AND演算して、それぞれのフラグが上がっているかどうか見抜く
            IsMoveUpper = ((dec & Convert.ToInt32("00001000", 2)) == 8);
            IsMoveRight = ((dec & Convert.ToInt32("00000100", 2)) == 4);
            IsMoveLower = ((dec & Convert.ToInt32("00000010", 2)) == 2);
            IsMoveLeft = ((dec & Convert.ToInt32("00000001", 2)) == 1);
        }

        /// <summary>
        /// A* 推定移動コストを取得／設定
        /// </summary>
        public int FStarValue { get; set; }

        /// <summary>
        /// A* 現在地点で確定している移動コストを取得／設定
        /// </summary>
        public int GStarValue { get; set; }

        /// <summary>
        /// 調査が完了しているかどうか
        /// </summary>
        public bool IsDone { get; set; }

        /// <summary>
        /// 前回地点を取得／設定
        /// </summary>
        public Cell Previous { get; set; }

        /// <summary>
        /// 壁になっているかどうか
        /// </summary>
        public bool IsWall { get; set; }

        /// <summary>
        /// ゴールであるかどうか
        /// </summary>
        public bool IsEnd { get; set; }

        /// <summary>
        /// スタートであるかどうか
        /// </summary>
        public bool IsStart { get; set; }

        /// <summary>
        /// ルートであるかどうか
        /// </summary>
        public bool IsRoute { get; set; }

         /// <summary>
        /// X座標
        /// </summary>
        public int PosX { get; set; }

        /// <summary>
        /// Y座標
        /// </summary>
        public int PosY { get; set; }

        /// <summary>
        /// 上下左右で移動できるかを
        /// それぞれプロパティとして保持する。
        /// </summary>
        public bool IsMoveUpper { get; private set; }
        public bool IsMoveLower { get; private set; }
        public bool IsMoveRight { get; private set; }
        public bool IsMoveLeft { get; private set; }

        /// <summary>
        /// セルの移動情報
        /// </summary>
        public string CellMoveDirection { get; set; }

        /// <summary>
        /// セルの移動方向を上書きするときにはこちらから呼ぶ
        /// </summary>
        public void SaveCellMoveDirection()
        {
            // Must be called before CellMoveDirection is overwritten so RestoreCellMoveDirection
            // can undo it.
            _directionStack.Push( CellMoveDirection );
        }
        /// <summary>
        /// 移動できる方向を戻す
        /// </summary>
        public void RestoreCellMoveDirection()
        {
            // スタックが存在しなければ何もしない
            if (_directionStack.Count == 0)
            {
                // An empty stack means nothing was saved, so the current direction is kept.
                return;
            }

            CellMoveDirection = _directionStack.Pop();
            // Recompute the move flags and IsWall from the restored string.
            SetMoveDirection( CellMoveDirection );
        }
    }
}
