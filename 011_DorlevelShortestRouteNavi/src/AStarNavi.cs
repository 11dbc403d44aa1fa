/*
 * Finds routes through a grid maze given as CSV text, using an A* search, and then collects
 * alternative routes. A caller runs Initialize with the grid size, then InitMap with the CSV text,
 * then GetRoute. InitMap builds one Cell per CSV value into the jagged array and records the start
 * and goal cells. GetRoute calls SearchNextRoute repeatedly; each call takes the open cell with
 * the lowest F, expands its four neighbours and, once the goal is taken, fills RouteCell by
 * following Previous links. On the top-level instance GetRoute then walls off route cells one at a
 * time in child navigators and adds each distinct reachable child route to SearchResult, sorted by
 * length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Dorlevel.ShortestRouteNavi
{
    /// <summary>
    /// A*法を用いた迷路の経路情報を得るクラス
    /// </summary>
    public class
        AStarNavi
    {
        /// <summary>
        /// 基礎地点情報配列
        /// </summary>
        private Cell[][] _baseMap;

        /// <summary>
        /// 調査対象情報配列
        /// </summary>
        private List<Cell> _pendingCell;

        /// <summary>
        /// スタート地点
        /// </summary>
        private Cell _startCell;

        /// <summary>
        /// ゴール地点
        /// </summary>
        private Cell _endCell;

        /// <summary>
        /// 迷路のX座標の大きさ
        /// </summary>
        private int _mapWidth;

        /// <summary>
        /// 迷路のY座標の大きさ
        /// </summary>
        private int _mapHeight;

        /// <summary>
        /// 迷路の状態を保持するCSV文字列
        /// </summary>
        private string _mapData;

        /// <summary>
        /// 移動するX座標のコスト
        /// </summary>
        private readonly List<int> _moveXCost = new List<int> { 0, 1, 0, -1 };
        /// <summary>
        /// 移動するY座標のコスト
        /// </summary>
        private readonly List<int> _moveYCost = new List<int> { 1, 0, -1, 0 };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AStarNavi()
        {
            // 再起呼び出しかどうかを判定するフラグ
            // 再起呼び出しの場合はもう一つ内部から呼ばれている。
            IsReCall = false;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="width">迷路のX座標の長さ</param>
        /// <param name="height">迷路のY座標の長さ</param>
        public void Initialize( int width ,int height )
        {
            // Open list of cells waiting to be expanded; GetRoute seeds it with the start cell,
            // and SearchNextRoute removes cells from it and adds cells to it.
            _pendingCell = new List<Cell>();

            // Created here, so Initialize must run before GetRoute appends to it.
            SearchResult = new List<Route>();

            // _baseMapの配列を確保
            _baseMap = new Cell[height][];
            // Rows are indexed first: every access is _baseMap[row][column], with height rows of
            // width cells each.
            for (int i = 0; i < _baseMap.Length; i++)
            {
                _baseMap[i] = new Cell[width];
            }
        }

        /// <summary>
        /// A*法経路算出経路を取得／設定
        /// </summary>
        private List<Cell> RouteCell { get; set; }

        /// <summary>
        /// A*法再帰呼び出した経路を取得／設定
        /// </summary>
        public List<Route> SearchResult { get; private set; }


        /// <summary>
        /// 再帰呼び出しかどうか
        /// </summary>
        private bool
            IsReCall
        {
            // True only on navigators that GetRoute creates for itself; such a child stops after
            // its own single A* search, so branching never goes more than one level deep.
            get; set;
        }
        /// <summary>
        /// 読み込んだ迷路情報がゴールにたどり着くかを取得
        /// </summary>
        public bool IsLinked
        {
            // False after InitMap and after an unreachable search; set true at the end of GetRoute
            // once a route reaches the goal.
            get; private set;
        }
        /// <summary>
        /// 迷路のCSV情報を初期化
        /// </summary>
        /// <param name="csvMapData">迷路のCSV情報</param>
        public void InitMap( string csvMapData )
        {
            // Lines are split on Environment.NewLine only, so text using a different line ending
            // is not divided into rows here.
            string[] readByLineData =
                {Environment.NewLine };

            // Empty fields are dropped by RemoveEmptyEntries, so "1111,,1010" yields two cells and
            // shifts the later columns left.
            string[] readByCommaData =
                {"," };

            // 検索時に再利用するために迷路のCSVデータを保持
            _mapData = csvMapData;

            // 迷路のCSVデータの解析
            var lineDatas = csvMapData
                .Split( readByLineData
                , StringSplitOptions.RemoveEmptyEntries );

            // Only input with no non-empty lines is rejected here; size mismatches are caught
            // inside the loop.
            if( lineDatas.Length <= 0 )
            {
                throw new ArgumentException( "不正なCSVデータが読み込まれました。" );
            }

            // Row counter; it becomes each cell's PosY.
            var lineIndex = 0;

            foreach (var lineData in lineDatas)
            {
                // Column counter, reset for each row; it becomes each cell's PosX.
                var writeColIndex = 0;
                // 行データを分割で解析
                var commaSplitDatas = lineData
                    .Split( readByCommaData
                    , StringSplitOptions.RemoveEmptyEntries );

                foreach (var val in commaSplitDatas)
                {
                    // More rows than height, or more fields than width, make the array index throw
                    // IndexOutOfRangeException, which the catch turns into an ArgumentException;
                    // fewer rows or fields leave null entries in _baseMap.
                    try
                    {
                        // Mapのマスを作成
                        _baseMap[lineIndex][writeColIndex] = new Cell(
                            val
                                .Trim()
                                .ToUpper()      // 小文字大文字混合するとややこしいので…。
                            , writeColIndex
                            , lineIndex );

                        // Cell sets IsStart when the text ends with "S" and IsEnd when it ends
                        // with "E"; if several cells carry the same letter, the last one read
                        // wins, and if none does, the field keeps its earlier value.
                        if( _baseMap[lineIndex][writeColIndex].IsStart )
                        {
                            // スタート地点を確保
                            _startCell = _baseMap[lineIndex][writeColIndex];
                        }

                        if( _baseMap[lineIndex][writeColIndex].IsEnd )
                        {
                            // ゴール地点を確保
                            _endCell = _baseMap[lineIndex][writeColIndex];
                        }

                        // Advanced only after a successful write, so the error message reports the
                        // column that failed.
                        writeColIndex++;
                    }
                    catch( IndexOutOfRangeException )
                    {
                        // The message reports the row count, the first row's length, and the row
                        // and column being written.
                        StringBuilder sb = new StringBuilder();

                        sb.Append("初期化配列合わないCSVデータが読み込まれました。");
                        sb.Append(Environment.NewLine);
                        sb.Append("MAP配列");
                        sb.Append(" X:");
                        sb.Append(_baseMap.GetLength(0 ) );
                        sb.Append(" Y:");
                        sb.Append(_baseMap.Length > 0 ? _baseMap[0].Length : 0);
                        sb.Append(Environment.NewLine );
                        sb.Append(" WriteIndex");
                        sb.Append(" X:" );
                        sb.Append(Convert.ToString( lineIndex ) );
                        sb.Append(" Y:" );
                        sb.Append(Convert.ToString( writeColIndex ) );
                        sb.Append("" );

                        throw new ArgumentException( sb.ToString() );
                    }
                }

                lineIndex++;
            }

            // A freshly loaded map counts as unreachable until GetRoute reaches the goal.
            IsLinked = false;

            // Size is taken from the arrays allocated by Initialize, not from the CSV, so the
            // search bounds match the Initialize arguments.
            _mapHeight = _baseMap.GetLength(0);
            // The first row's length is used as the width of every row.
            _mapWidth = _baseMap[0].GetLength(0);
        }

        /// <summary>
        /// A*法で最短経路を求める
        /// </summary>
        public void GetRoute()
        {
            // スタートのマスを、
            // ・現在地点で確定している移動値
            // ・推定移動値
            // を指定し計算する。
            _startCell.GStarValue = 0;
            // F is G plus the Manhattan estimate; with the start at (0,0) and the goal at (3,2), F
            // = 0 + 5 = 5. Every other cell still holds Int32.MaxValue, so the first
            // SearchNextRoute call picks the start.
            _startCell.FStarValue = _startCell.GStarValue + CalcEstimate( _startCell );

            // 初期条件時は、スタート地点からルートを探すので
            // 開始のマスを格納
            _pendingCell.Add( _startCell );

            // 作業用経路のコレクションを作成
            RouteCell = new List<Cell>();

            // 経路を検索する
            bool isContinue;
            // Each pass expands one cell. The loop ends when SearchNextRoute returns false: either
            // the goal was taken and RouteCell is filled, or no undone cell with a finite F is
            // left.
            do
            {
                isContinue = SearchNextRoute();

            } while (isContinue);

            // An empty RouteCell means the goal was never taken from the open list.
            if (RouteCell.Count <= 0)
            {
                // 読み込んだ迷路にゴールにたどり着けるような経路がなかったのであれば、
                // 読み込んだ迷路はゴールにたどり着けない迷路
                IsLinked = false;
                // Returns before branching, so an unreachable child reports IsLinked false to its
                // parent and adds nothing to SearchResult.
                return;
            }

            // 再帰的に呼ばれていないときだけ実施する
            if( IsReCall == false )
            {
                // 最初に見つかった経路を追加する
                var first = new Route( RouteCell );
                // Route deep-copies the cells, so later changes to this map's cells do not alter
                // the stored route.
                SearchResult.Add( first );

                // Walks the found route from the goal back to the start; the start and goal cells
                // are visited as well.
                for (var index = RouteCell.Count - 1; index >= 0; index--)
                {
                    var sourceCell = RouteCell[index];

                    // 分岐のあるマスを壁にして、
                    // 新たな経路を探索する
                    var forkRoadCount = GetForkRoadCountByCell( sourceCell.PosX, sourceCell.PosY );

                    // The count includes the neighbour the route came from, so an ordinary
                    // corridor cell with two open sides qualifies, not only a junction. For each
                    // such cell, a child navigator turns it into a wall, and the neighbours in
                    // this instance's map get their direction strings masked before the child
                    // searches.
                    if (forkRoadCount >= 2)
                    {
                        // 再帰呼び出しを開始
                        var reRoute = new AStarNavi()
                        {
                            IsReCall = true // 呼出のフラグを立てる
                        };

                        // 初期化
                        reRoute.Initialize(_mapWidth, _mapHeight);
                        // Parses _mapData again, so the child has its own Cell objects with fresh
                        // G, F and IsDone values.
                        reRoute.InitMap(_mapData);

                        // 処理地点を壁にする
                        reRoute.SetMapAttr(sourceCell.PosX, sourceCell.PosY, CellAttr.Wall);
                        // 壁にしたことを周囲にマッピング
                        SetSideMoveDirectionForWall( sourceCell.PosX, sourceCell.PosY, true );

                        // 経路検索
                        reRoute.GetRoute();

                        // When blocking the cell leaves the goal unreachable, the cell is set back
                        // to road in the child, and the masked neighbours in this map are popped
                        // back from their stacks; only this branch restores them.
                        if( reRoute.IsLinked == false )
                        {
                            // 経路にたどり着けなかったというのであれば
                            // 元に戻しておく
                            reRoute.SetMapAttr(sourceCell.PosX, sourceCell.PosY, CellAttr.Road);
                            SetSideMoveDirectionForWall(sourceCell.PosX, sourceCell.PosY, false);

                            continue;
                        }
        
                        // たまたま探索した経路がすでに成立しているのであれば、
                        // 再追加しない
                        var reResult = new Route(reRoute.RouteCell);

                        // Parallelism cap for the duplicate check below.
                        var cnt = Util.RecommendedThreadCount(Environment.ProcessorCount);

                        bool isRegist = false;

                        // A child route counts as already present when it matches any stored route
                        // at every index of that stored route.
                        foreach (var tempResult in SearchResult)
                        {
                           
                            // Counts the indexes i where the child route has a cell with the same
                            // coordinates as the stored route's cell at i; indexes past the end of
                            // the child route never match.
                            var chk = tempResult.RouteCell.AsParallel()
                                .WithDegreeOfParallelism(cnt)
                                .Where( (t,i)=> i<reRoute.RouteCell.Count 
                                    && reRoute.RouteCell[i].PosX == t.PosX
                                    && reRoute.RouteCell[i].PosY == t.PosY
                                    )
                                .Count();

                            // Example: stored [A,B,C] against child [A,B,C,D] gives 3, equal to
                            // the stored length, so the child counts as present; child [A,X,C]
                            // gives 2 and does not.
                            if (chk == tempResult.RouteCell.Count)
                            {
                                // 成立しているので、Flagをセットする
                                isRegist = true;
                            }
                        }

                        if (isRegist == false)
                        {
                            // Added only when no stored route matched; SearchResult is then sorted
                            // so the routes with the fewest cells come first.
                            SearchResult.Add(reResult);
                        }
                    }
                }

                // 調査経路を短い順にソート
                SearchResult.Sort(
                    (mca1,mca2) => 
                        mca1.RouteCell.Count - mca2.RouteCell.Count
                    );
            }

            // ゴールにたどり着けたことをIsLinkedで表現し終了
            IsLinked = true;
        }
        /// <summary>
        /// Mapアクセス時の分岐条件を算出する
        /// </summary>
        /// <param name="col">Mapの列を取得</param>
        /// <param name="row">Mapの行を取得</param>
        /// <returns>座標地点の周囲に移動できる道があるかどうかの数</returns>
        private int GetForkRoadCountByCell( int col , int row )
        {
            // Caps the PLINQ query below; since the input has four elements, the count is the same
            // at any degree.
            int threadCount = Util.RecommendedThreadCount(Environment.ProcessorCount);

            // Each of the four offsets becomes the neighbour cell, or null when it lies off the
            // map, and only non-null, non-wall cells are counted. Example: a corner cell whose two
            // inner neighbours are open returns 2.
            var directionCount = _moveXCost                   
               .Select( (t,i)=> row + _moveYCost[i] < 0 || row + _moveYCost[i] >= _mapHeight
                   || col + t < 0 || col + t >= _mapWidth
                   ? null
                   : _baseMap[ row + _moveYCost[i] ][ col + t ] )
               .AsParallel()
               .WithDegreeOfParallelism(threadCount)
               .Where( readCell => Equals( readCell, null ) != true
                  && readCell.IsWall != true )
               .Count();

            return directionCount;
        }

        /// <summary>
        /// セルの属性を変更する
        /// </summary>
        /// <param name="col">Mapの列を取得</param>
        /// <param name="row">Mapの行を取得</param>
        /// <param name="newValue">変更したい属性</param>
        private void SetMapAttr( int col, int row, CellAttr newValue )
        {
            // Indexed row first, matching the column and row arguments.
            var target = _baseMap[row][col];

            // 属性を一旦クリア
            target.IsStart = false;
            // All kind flags are cleared first, so setting Wall also removes a start or goal mark.
            target.IsEnd = false;
            target.IsWall = false;

            switch (newValue)
            {
                case CellAttr.Road:
                    target.IsWall = false;
                    break;
                case CellAttr.Wall:
                    target.IsWall = true;
                    break;
                case CellAttr.Start:
                    target.IsStart = true;
                    // Start and End also replace the navigator's start or goal reference.
                    _startCell = target;
                    break;
                case CellAttr.End:
                    target.IsEnd = true;
                    _endCell = target;
                    break;

                default:
                    // Thrown for any value outside the four enum members.
                    throw new ArgumentOutOfRangeException( "newValue" );

            }
        }

        /// <summary>
        /// 壁を変更した際に周囲に通ることが出来ないようにする
        /// </summary>
        /// <param name="col">Mapの列を取得</param>
        /// <param name="row">Mapの行を取得</param>
        /// <param name="isWall">壁に変更するのであればTrue,そうでなくともとに戻すのであればFalseを指し示す</param>
        private void SetSideMoveDirectionForWall( int col , int row ,bool isWall)
        {
            // 上下左右のCellを取得する
            // データが該当がない場合はNullを入れる
            var upper = row + 1;
            // Here upper is the next row index and lower the previous one; a neighbour beyond the
            // map edge is null and is skipped.
            var lower = row - 1;
            var left = col - 1;
            var right = col + 1;

            var cellUpper = upper >= _mapHeight ? null : _baseMap[upper][col];
            var cellLower = lower < 0 ? null : _baseMap[lower][col];
            var cellLeft = left < 0 ? null : _baseMap[row][left];
            var cellRight = right >= _mapWidth ? null : _baseMap[row][right];

            int convFlag;
            string head;

            // For each neighbour, isWall true pushes its current direction string onto the cell's
            // stack and then clears one direction bit. isWall false pops the saved string instead,
            // and does nothing when the stack is empty.
            if (Equals( cellUpper, null) == false )
            {
                if( isWall )
                {
                    // 移動方向に上書きをかける前に
                    // スタックに退避
                    cellUpper.SaveCellMoveDirection();

                    // Separates the four bit characters from any S or E suffix, so that only the
                    // bits are parsed.
                    var src = SplitMoveDirection(cellUpper.CellMoveDirection ,out head);

                    // Parsed as binary; for "1111S" the bits give 15.
                    convFlag = Convert.ToInt32(src,2);

                    // 禁断操作
                    // 00001101
                    convFlag &= Convert.ToInt32("1101",2);

                    // 移動方向を一時的に下進入できないようにする。
                    //下から見た登らないようにする
                    cellUpper.CellMoveDirection = Convert.ToString(convFlag, 2).PadLeft(4, '0') + head;
                    // Example: "1111S" masked with 1101 gives 13, rewritten as "1101S", and
                    // SetMoveDirection clears IsMoveLower. The padding keeps four digits when high
                    // bits are cleared, and a result of 0000 makes the cell a wall.
                    cellUpper.SetMoveDirection(cellUpper.CellMoveDirection);
                }
                else
                {                 
                    cellUpper.RestoreCellMoveDirection();
                }
            }

            if (Equals(cellRight, null) == false)
            {
                if (isWall)
                {
                    // 移動方向に上書きをかける前に
                    // スタックに退避
                    cellRight.SaveCellMoveDirection();

                    var src = SplitMoveDirection(cellRight.CellMoveDirection, out head );

                    // Mask 1110 clears bit 1, the IsMoveLeft flag, of the right-hand neighbour.
                    convFlag = Convert.ToInt32(src, 2);
                    // 禁断操作
                    // 00001110
                    convFlag &= Convert.ToInt32("1110", 2);

                    // 移動方向を一時的に左進入できないようにする。
                    // 左から見た右へ入る操作を出来ないようにする
                    cellRight.CellMoveDirection = Convert.ToString(convFlag, 2).PadLeft(4, '0') + head;
                    cellRight.SetMoveDirection(cellRight.CellMoveDirection);
                }
                else
                {
                    cellRight.RestoreCellMoveDirection();
                }
            }

            if (Equals(cellLower, null) == false)
            {
                if (isWall)
                {
                    // 移動方向に上書きをかける前に
                    // スタックに退避
                    cellLower.SaveCellMoveDirection();

                    var src = SplitMoveDirection(cellLower.CellMoveDirection, out head );

                    // Mask 0111 clears bit 8, the IsMoveUpper flag, of the cell on the previous
                    // row.
                    convFlag = Convert.ToInt32(src, 2);
                    // 禁断操作
                    // 00000111
                    convFlag &= Convert.ToInt32("0111", 2);

                    // 移動方向を一時的に上進入できないようにする。
                    // 上から見た下へ入る操作を出来ないようにする
                    cellLower.CellMoveDirection = Convert.ToString(convFlag, 2).PadLeft(4, '0') + head;
                    cellLower.SetMoveDirection(cellLower.CellMoveDirection);
                }
                else
                {
                    cellLower.RestoreCellMoveDirection();
                }
            }

            if (Equals(cellLeft, null) == false)
            {
                if (isWall)
                {
                    // 移動方向に上書きをかける前に
                    // スタックに退避
                    cellLeft.SaveCellMoveDirection();

                    var src = SplitMoveDirection(cellLeft.CellMoveDirection,out head);

                    // Mask 1011 clears bit 4, the IsMoveRight flag, of the left-hand neighbour.
                    convFlag = Convert.ToInt32(src, 2);
                    // 禁断操作
                    // 00001011
                    convFlag &= Convert.ToInt32("1011", 2);

                    // 移動方向を一時的に右進入できないようにする。
                    // 右から見た左へ入る操作を出来ないようにする
                    cellLeft.CellMoveDirection = Convert.ToString(convFlag, 2).PadLeft(4, '0') + head;
                    cellLeft.SetMoveDirection(cellLeft.CellMoveDirection);
                }
                else
                {
                    cellLeft.RestoreCellMoveDirection();
                }
            }
        }

        /// <summary>
        /// セルの属性の文字列を接頭辞と接尾辞、
        /// それ以外の移動値に分ける
        /// </summary>
        /// <param name="src">セルの属性の文字列</param>
        /// <param name="header">接頭辞と接尾辞</param>
        /// <returns>接頭辞接尾辞を除く移動値</returns>
        private string
            SplitMoveDirection( string src, out string header )
        {
            // 接尾辞と接頭辞の抽出
            header = src.Replace(CellAttrClassification.ToStringValue(CellAttr.Road), "")
                .Replace(CellAttrClassification.ToStringValue(CellAttr.Wall), "");

            // 接尾辞と接頭辞の除去
            string tail = src.Replace(CellAttrClassification.ToStringValue(CellAttr.Start), "")
                .Replace(CellAttrClassification.ToStringValue(CellAttr.End), "");

            // For "1011S" the header is "S", from removing every "1" and "0", and the returned
            // bits are "1011", from removing "S" and "E"; a plain "1011" gives an empty header.
            return tail;
        }

        /// <summary>
        /// 次の通行可能地点を照らし合わせ最短距離の位置を返す
        /// </summary>
        private bool
            SearchNextRoute()
        {
            // 最小値の初期値として最大値を設定
            var minDistance = Int32.MaxValue;

            // 調査対象配列の格納用変数
            var pendingMinCountIndex = -1;

            // 最小値を持つセル格納変数
            Cell pendingMinCountCell = null;

            // 現在値から最小の値を持つ座標を得る
            for (int pendingIndex = 0; pendingIndex < _pendingCell.Count; pendingIndex++)
            {
                // 一個一個調べてみる
                var target = _pendingCell[pendingIndex];

                // Linear scan for the lowest F among cells not yet done. The strict comparison
                // keeps the earliest of equal values and never picks a cell whose F is still
                // Int32.MaxValue.
                if (target.IsDone == false && target.FStarValue < minDistance)
                {
                    minDistance = target.FStarValue;
                    pendingMinCountIndex = pendingIndex;
                    pendingMinCountCell = target;
                }
            }

            // No candidate left means the goal cannot be reached; RouteCell stays empty.
            if (Equals(pendingMinCountCell, null))
            {
                // 調査対象のリストが、すべていけどだめだったら処理終了
                return false; 
            }

            // 注目候補から削除する
            _pendingCell.RemoveAt(pendingMinCountIndex);

            // 調査済みにする。
            pendingMinCountCell.IsDone = true;

            // Taking the goal ends the search; its chain of Previous links is followed back to
            // build the route.
            if (pendingMinCountCell.IsEnd)
            {
                // 最小値のセルの情報がゴールなので
                // このセルを保存する
                RouteCell.Add(pendingMinCountCell);

                while (true)
                {
                    var refCell = pendingMinCountCell.Previous;

                    // The walk stops at a null link, which the start cell has, or at a cell not
                    // marked done.
                    if (Equals(refCell, null) || !refCell.IsDone)
                    {
                        // Nullだったら経路情報なし、
                        break;
                    }

                    // 経路であることを保存する
                    refCell.IsRoute = true;

                    RouteCell.Add(refCell);

                    pendingMinCountCell = refCell;
                }

                // Cells were added goal first, so reversing puts the start at index 0 and the goal
                // last.
                RouteCell.Reverse( 0 , RouteCell.Count ) ;

                // これ以上調査しない
                return false;
            }

            // 現在の最小のセルの上下左右に移動できるか、
            // それぞれのマスを調べる
            for (int i = 0; i < _moveXCost.Count; i++)
            {
                // サーチ前に簡易的にMaxと0の調査する。
                if ((pendingMinCountCell.PosY + _moveYCost[i]) < 0 ||
                    (pendingMinCountCell.PosY + _moveYCost[i]) >= _mapHeight ||
                    (pendingMinCountCell.PosX + _moveXCost[i]) < 0 ||
                    (pendingMinCountCell.PosX + _moveXCost[i]) >= _mapWidth)
                {
                    // Skips offsets that fall off the map before indexing.
                    continue;
                }

                // 移動先の座標を取得
                var checkXPos = pendingMinCountCell.PosY + _moveYCost[i];
                // checkXPos holds the row and checkYPos the column, as the indexing on the next
                // line uses them.
                var checkYPos = pendingMinCountCell.PosX + _moveXCost[i];

                var reCalcCell = _baseMap[checkXPos][checkYPos];

                // 再計算するにより、リジェクト条件に合致していれば
                // 再計算の処理に以降する必要がない
                if( reCalcCell.IsDone || reCalcCell.IsWall )
                {
                    // Done cells are never reopened, and walls are never entered, including cells
                    // whose direction bits are all zero.
                    continue;                
                }

                // 移動元・移動先のどちらからも
                // 移動できないのであればいけない
                if (_moveYCost[i] == 0)
                {
                    // A horizontal step is refused only when the current cell does not allow
                    // leaving that way and the target does not allow entry from that side; either
                    // flag alone is enough.
                    switch (_moveXCost[i])
                    {
                        case 1:
                            // 右進入
                            if (pendingMinCountCell.IsMoveRight == false &&
                                reCalcCell.IsMoveLeft == false
                                )
                            {
                                continue;
                            }
                            break;
                        case -1:
                            // 左進入
                            if (pendingMinCountCell.IsMoveLeft == false &&
                                reCalcCell.IsMoveRight == false
                                )
                            {
                                continue;

                            }
                            break;
                    }
                }
                else
                {

                    // A step to the next row needs IsMoveLower on the current cell or IsMoveUpper
                    // on the target; a step to the previous row needs the reverse, so larger row
                    // indexes count as lower here.
                    switch (_moveYCost[i])
                    {
                        case 1:
                            // 上進入
                            if (pendingMinCountCell.IsMoveLower == false &&
                                reCalcCell.IsMoveUpper == false
                                )
                            {
                                continue;
                            }
                            break;
                        case -1:
                            // 下進入
                            if (pendingMinCountCell.IsMoveUpper == false &&
                                reCalcCell.IsMoveLower == false
                                )
                            {
                                continue;
                            }
                            break;
                    }
                }

                // 無駄な条件であるかどうかを調べる
                if ((pendingMinCountCell.GStarValue + 1 + CalcEstimate(reCalcCell))
                    < reCalcCell.FStarValue )
                {
                    // Each step costs 1. Example: current G 3 and a target two steps from the goal
                    // give F = 3 + 1 + 2 = 6, which replaces an F of Int32.MaxValue; the target
                    // then joins the open list unless it is already there.
                    reCalcCell.GStarValue = pendingMinCountCell.GStarValue + 1;
                    reCalcCell.FStarValue = reCalcCell.GStarValue + CalcEstimate( reCalcCell );
                    // These Previous links are what the goal branch follows back to build
                    // RouteCell.
                    reCalcCell.Previous = pendingMinCountCell;

                    // 存在しなければ追加する
                    if (_pendingCell.IndexOf(reCalcCell) == -1)
                    {
                        // 発見したので追加
                        _pendingCell.Add(reCalcCell);
                    }
                }
            }

            // 繰り返し
            return true;
        }

        /// <summary>
        /// 推定値を計算
        /// </summary>
        /// <param name="cell">調査する対象のCell</param>
        /// <returns>推定コスト</returns>
        private int
            CalcEstimate( Cell cell )
        {
            // 絶対値を求める
            return Math.Abs( cell.PosX - _endCell.PosX) + Math.Abs(cell.PosY - _endCell.PosY);
        }

    }
}
