/*
 * Walks a grid of equal cells from waypoint to waypoint and records each cell the path enters. For
 * each segment, GetMeshInfoFromLine starts at the cell holding the start point, then asks
 * GetNextPoint for the neighbour one step horizontally or vertically toward the end. It stops once
 * the chosen cell contains the end point. SetDirection records each step on the new and previous
 * cell, and SetPosition marks which side of a cell the end point lies on. Y grows upward, so rows
 * count downward from MeshRegion.Top, and the inherited CellBound box is re-centered before every
 * containment test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using RenvoZa.Drawing;
using RenvoZa.Drawing.Geo;

using Dorlevel.RouteCreater.Attr;
using Dorlevel.RouteCreater.Record;

namespace Dorlevel.RouteCreater
{
    /// <summary>
    ///     ルート導出クラス
    /// </summary>
    public class RouteCreaterIxravio : RouteCreaterBase
    {
        /// <summary>
        ///     初期化
        /// </summary>
        /// <param name="meshRegion">メッシュ範囲</param>
        /// <param name="meshSize">セルサイズ</param>
        public RouteCreaterIxravio(RectangleD meshRegion, SizeD meshSize) : base(meshRegion, meshSize)
        {
        }


        /// <summary>
        ///     ルート導出処理（メッシュ）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public override void GetRoute( List<PointD> positions )
        {
            InitializeRoutes();

            if( positions.Count >= 2 )
            {
                int lastCount = positions.Count - 1;

                for( int i = 0; i < lastCount; i++ )
                {
                    PointD startPos = positions[i];
                    PointD endPos = positions[i + 1];


                    if( i > 0 )
                    {
                        // A segment that stays inside the last cell adds nothing to the route.
                        CellBound.Center = GetMeshCenterPos( GetMeshTopLeftPos( startPos ) );
                        if( AABBMaster.IsInPoint( CellBound, endPos ) )
                        {
                            continue;
                        }

                        // The last cell in Routes is the previous segment's end cell, which is
                        // where this segment starts, and GetMeshInfoFromLine adds that cell first
                        // again. The older copy is therefore removed: for example, A→B giving [a,
                        // m, b] becomes [a, m] before B→C appends [b, ...]. When Routes holds a
                        // single cell, nothing is removed.
                        int lastRouteIndex = Routes.Count - 1;
                        if( lastRouteIndex > 0 )
                        {
                            Routes.RemoveAt( lastRouteIndex );
                        }
                    }

                    GetMeshInfoFromLine( MeshRegion.Location, startPos, endPos );
                }
            }
        }


        /// <summary>
        ///     ルート導出処理（エッジ、メッシュの線）
        /// </summary>
        /// <param name="positions">通過地点</param>
        public override void GetRouteAlongEdges( List<PointD> positions )
        {
            InitializeRoutes();

            if( positions.Count >= 2 )
            {
                int lastCount = positions.Count - 1;

                for( int i = 0; i < lastCount; i++ )
                {
                    PointD startPos = positions[i];
                    PointD endPos = positions[i + 1];

                    // This is the same walk as GetRoute but without skipping or trimming, so the
                    // cell at each inner waypoint is listed again at the start of the next
                    // segment.
                    GetMeshInfoFromLine( MeshRegion.Location, startPos, endPos );
                }
            }
        }


        // セルの方向を設定
        private void SetDirection( Cell beforeCell, Cell currentCell )
        {
            // 縦方向
            int distY = currentCell.MeshPosition.Y - beforeCell.MeshPosition.Y;
            // MeshPosition.Y counts rows downward, so a smaller Y means the current cell is above
            // the previous one and the route moved up.
            if( distY < 0 )
            {
                beforeCell.VerticalDirection = MoveDirectionAttr.BottomToTop;
                currentCell.VerticalDirection = MoveDirectionAttr.BottomToTop;
            }
            else if( distY > 0 )
            {
                beforeCell.VerticalDirection = MoveDirectionAttr.TopToBottom;
                currentCell.VerticalDirection = MoveDirectionAttr.TopToBottom;
            }

            // 横方向
            int distX = currentCell.MeshPosition.X - beforeCell.MeshPosition.X;
            // Both cells are set each time, so a cell entered one way and left another keeps one
            // value per axis. For example, moving right into a cell and then up out of it gives
            // LeftToRight and BottomToTop. A zero offset leaves that axis unchanged.
            if( distX < 0 )
            {
                beforeCell.HorizontalDirection = MoveDirectionAttr.RightToLeft;
                currentCell.HorizontalDirection = MoveDirectionAttr.RightToLeft;
            }
            else if( distX > 0 )
            {
                beforeCell.HorizontalDirection = MoveDirectionAttr.LeftToRight;
                currentCell.HorizontalDirection = MoveDirectionAttr.LeftToRight;
            }
        }

        // 指定座標が属するセルの左上座標を取得
        private PointD GetMeshTopLeftPos( PointD pos )
        {
            // The column is the whole number of cell widths from the region's left edge: with Left
            // 0, Width 10 and X 25, 2.5 floors to 2, so the cell's left is 20.
            double addX = Math.Abs( pos.X - MeshRegion.Left ) / MeshSize.Width;
            addX = addX < 1.0 ? 0.0 : Math.Floor( addX );
            double left = MeshRegion.Left + ( addX * MeshSize.Width );

            // Rows go down from Top because Y grows upward: with Top 100, Height 10 and Y 73, 2.7
            // floors to 2, so the cell's top is 80 and the cell covers Y 80 down to 70.
            double addY = Math.Abs( pos.Y - MeshRegion.Top ) / MeshSize.Height;
            addY = addY < 1.0 ? 0.0 : Math.Floor( addY );
            double top = MeshRegion.Top - ( addY * MeshSize.Height );

            return new PointD( left, top );
        }

        // 指定座標が属するセルの中央座標を取得
        private PointD GetMeshCenterPos( PointD pos )
        {
            // The input is a cell's top-left corner, so the center is half a width right and half
            // a height down: (20, 80) becomes (25, 75) for a 10 by 10 cell.
            double addX = MeshSize.Width / 2.0;
            double addY = MeshSize.Height / 2.0;

            double centerX = pos.X + addX;
            double centerY = pos.Y - addY;
            return new PointD( centerX, centerY );
        }

        // 通過地点の間にあるセル情報を取得
        private void GetMeshInfoFromLine( PointD regionTopLeft, PointD startPos, PointD endPos )
        {
            double halfMeshHeight = MeshSize.Height / 2.0;

            PointD firstTopLeftPos = GetMeshTopLeftPos( startPos );
            double firstLeft = firstTopLeftPos.X;
            double firstTop = firstTopLeftPos.Y;
            PointD firstCenterPos = GetMeshCenterPos( firstTopLeftPos );

            Cell firstCell = new Cell {
                                          RelayPoint = new PointD( firstCenterPos.X, firstCenterPos.Y ),
                                          MeshRegion = new RectangleD( firstLeft, firstTop, MeshSize.Width,
                                                                       MeshSize.Height )
                                      };

            // セルの左上座標から差分格子座標を取得
            int x = (int)Math.Round( Math.Abs( MeshRegion.Left - firstLeft ) / MeshSize.Width );
            if( x < 0 )
            {
                x = 0;
            }
            int y = (int)Math.Round( Math.Abs( MeshRegion.Top - firstTop ) / MeshSize.Height );
            if( y < 0 )
            {
                y = 0;
            }

            // Rounding recovers the exact column and row of a corner from GetMeshTopLeftPos, so
            // the corner (20, 80) with Left 0 and Top 100 gives MeshPosition (2, 2).
            firstCell.MeshPosition = new Point( x, y );

            Routes.Add( firstCell );

            // Keeps a reference to the first cell so that SetPosition can run on it after the
            // loop, once SetDirection has given it a direction.
            Cell lastCell = firstCell;
            CellBound.Center = firstCenterPos;
            // If the end point already lies in the start cell, the loop never runs and the segment
            // contributes only this one cell.
            bool isEndPoint = AABBMaster.IsInPoint( CellBound, endPos );

            while( !isEndPoint )
            {
                Cell lastRouteCell = Routes.Last();

                PointD nextPosFromFirstTopLeft = GetNextPoint( lastRouteCell.RelayPoint, startPos, endPos,
                                                               out isEndPoint );

                Cell currentCell = new Cell {
                                                RelayPoint =
                                                    new PointD( nextPosFromFirstTopLeft.X, nextPosFromFirstTopLeft.Y )
                                            };

                // Relay points are always cell centers, since each step moves a center by one full
                // width or height. Adding half a height therefore gives the cell's top, and the
                // column truncates because a center sits half a width inside it. For example, with
                // Top 100 and 10 by 10 cells, relay (35, 75) gives column 3, top 80 and row 2.
                double meshTop = nextPosFromFirstTopLeft.Y + halfMeshHeight;

                x = (int)( Math.Abs( regionTopLeft.X - currentCell.RelayPoint.X ) / MeshSize.Width );
                if( x < 0 )
                {
                    x = 0;
                }
                y = (int)Math.Round( Math.Abs( regionTopLeft.Y - meshTop ) / MeshSize.Height );
                if( y < 0 )
                {
                    y = 0;
                }

                // セルの左上座標から差分格子座標を取得
                currentCell.MeshRegion = new RectangleD( new PointD( regionTopLeft.X + ( x * MeshSize.Width ),
                                                                     regionTopLeft.Y - ( y * MeshSize.Height ) ),
                                                         MeshSize );

                currentCell.MeshPosition = new Point( x, y );

                // 1つ前のセルとの通過による方向転換の情報をセット
                SetDirection( lastRouteCell, currentCell );

                // 通過点の座標から通過方向情報をセット
                SetPosition( currentCell, endPos );

                // The cell is added even when isEndPoint is true, so the cell holding the end
                // point is the segment's last entry when the loop stops.
                Routes.Add( currentCell );
            }

            // 始点セルの通過方向情報をセット
            SetPosition( lastCell, endPos );
        }

        private PointD GetNextPoint( PointD beforePos, PointD startPos, PointD endPos, out bool isEndPoint )
        {
            isEndPoint = false;

            // 正方向か、負方向かを決定
            int signedX = ( ( beforePos.X < endPos.X ) ? 1 : -1 );
            // signedY has the opposite sense because the vertical step subtracts it: when the end
            // is above, it is -1 and the candidate moves up one height. Ties give -1 for X and +1
            // for Y, which means a left or downward step. For example, from (25, 75) toward (55,
            // 90) the candidates are (35, 75) and (25, 85).
            int signedY = ( ( beforePos.Y < endPos.Y ) ? -1 : 1 );

            double xValue, yValue;
            PointD result;

            PointD plus = new PointD( beforePos.X + ( MeshSize.Width * signedX ), beforePos.Y );

            PointD plusResult = new PointD();
            CellBound.Center = plus;
            // The horizontal candidate is tested first, so it wins when both neighbouring cells
            // contain the end point.
            if( AABBMaster.IsInPoint( CellBound, endPos ) )
            {
                isEndPoint = true;
                return plus;
            }

            // The score is the distance from the candidate to the point
            // GetPerpendicularIntersection reports for the start–end line. When it reports none,
            // the score is the distance from the candidate to the end point.
            if( GeoTools.GetPerpendicularIntersection( startPos, endPos, plus, ref plusResult ) )
            {
                result = plusResult - plus;
                xValue = result.Magnitude;
            }
            else
            {
                result = plus - endPos;
                xValue = Math.Min( result.Magnitude, result.Magnitude );
            }

            PointD minus = new PointD( beforePos.X, beforePos.Y - ( MeshSize.Height * signedY ) );

            PointD minusResult = new PointD();
            CellBound.Center = minus;
            if( AABBMaster.IsInPoint( CellBound, endPos ) )
            {
                isEndPoint = true;
                return minus;
            }

            if( GeoTools.GetPerpendicularIntersection( startPos, endPos, minus, ref minusResult ) )
            {
                result = minusResult - minus;
                yValue = result.Magnitude;
            }
            else
            {
                result = minus - endPos;
                yValue = Math.Min( result.Magnitude, result.Magnitude );
            }


            // The smaller score keeps the walk nearer the straight start–end line; equal scores
            // choose the vertical step.
            if( xValue < yValue )
            {
                return plus;
            }

            return minus;
        }

        private void SetPosition( Cell currentCell, PointD endPos )
        {
            RectangleD meshRegion = currentCell.MeshRegion;

            double cellCenterX = meshRegion.Center().X;
            double cellCenterY = meshRegion.Center().Y;

            // メッシュの縦と横の中心付近どちらにあるか
            if( currentCell.VerticalDirection != MoveDirectionAttr.None )
            {
                // Left or Right is set only on cells that moved vertically, and records whether
                // the end point lies right of the cell center; an end point level with the center
                // counts as Left. With center (25, 75) and end (58, 62), the result is Right.
                currentCell.VerticalPosition = ( cellCenterX >= endPos.X )
                                                   ? VerticalPositionAttr.Left
                                                   : VerticalPositionAttr.Right;
            }
            if( currentCell.HorizontalDirection != MoveDirectionAttr.None )
            {
                // Y grows upward, so Top means the end point is at or above the cell center; with
                // center (25, 75) and end (58, 62), the result is Bottom.
                currentCell.HorizontalPosition = ( cellCenterY <= endPos.Y )
                                                     ? HorizontalPositionAttr.Top
                                                     : HorizontalPositionAttr.Bottom;
            }
        }
    }
}
