/*
 * Describes one map mesh cell for drawing and hit-testing: its four world corners, an inner center
 * square, and four triangles that join each cell edge to the cell center. InitMeshCenter must run
 * after the MapWorld corners are set, and it builds the triangles in north, east, south, west
 * order. IntersectsWith relies on that order to turn a point into a side of the cell. For a chosen
 * side, GetDrawRect then derives either a thin band along that edge (river or waterway) or a
 * trapezoid between the edge and a base record's center square (embankment). It stores the result
 * in RiverDrawRect, WaterWayDrawRect or EnbankmentRect. The two direction enums list the sides in
 * different orders, so conversion between them goes by name.
 */
using System;
using System.Collections.Generic;
using SharpMap.Geometries;

namespace ObdeLin.Data
{
    [Serializable]
    public class MeshBase : RecordBase
    {
        #region コンストラクタ

        public MeshBase()
        {
            Init();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// ここのみ平成22年の改造版
        /// メッシュの図形形状？
        /// </summary>
        public List<TriangleStrip> TriStrips { get; set; }

        /// <summary>
        /// メッシュの地図上の座標 北西
        /// </summary>
        public Point MapWorldTopLeft { get; set; }

        /// <summary>
        /// メッシュの地図上の座標 北東
        /// </summary>
        public Point MapWorldTopRight { get; set; }

        /// <summary>
        /// メッシュの地図上の座標 南東
        /// </summary>
        public Point MapWorldBottomRight { get; set; }

        /// <summary>
        /// メッシュの地図上の座標 南西
        /// </summary>
        public Point MapWorldBottomLeft { get; set; }

        /// <summary>
        /// メッシュの四角を生成してる場合に true になり、メッシュの四つ角の座標が取れる
        /// </summary>
        public bool IsInitMeshCenter { get; set; }

        /// <summary>
        /// メッシュの中心の四角座標 左上
        /// </summary>
        public Point MeshCenterTopLeft { get; set; }

        /// <summary>
        /// メッシュの中心の四角座標 右上
        /// </summary>
        public Point MeshCenterTopRight { get; set; }

        /// <summary>
        /// メッシュの中心の四角座標 右下
        /// </summary>
        public Point MeshCenterBottomRight { get; set; }

        /// <summary>
        /// メッシュの中心の四角座標 左下
        /// </summary>
        public Point MeshCenterBottomLeft { get; set; }

        /// <summary>
        /// メッシュの地図上の座標
        /// </summary>
        public Point MapWorldCenterLocation { get; set; }

        /// <summary>
        /// 水路として広げて描画する。その広げた状態を BoundingBox に格納。
        /// </summary>
        public BoundingBox RiverDrawRect { get; set; }

        /// <summary>
        /// 三角形として広げて描画する。その広げた状態を格納。
        /// </summary>
        public BoundingBox WaterWayDrawRect { get; set; }

        /// <summary>
        /// 堤防のように描画する。その広げた状態を格納。
        /// </summary>
        public List<Point> EnbankmentRect { get; set; }

        /// <summary>
        /// メッシュが選択状態かどうか
        /// </summary>
        public bool IsSelected { get; set; }

        #endregion

        #region 内部構造体

        /// <summary>
        /// 水系メッシュ種別
        /// </summary>
        public enum WaterWatClass
        {
            /// <summary>
            /// Values are explicit and not contiguous: 未設定 is 9, so 2 through 8 belong to no
            /// member.
            /// </summary>
            接続端 = 0,
            境界端 = 1,
            未設定 = 9,
        };

        /// <summary>
        /// 最上流端の下流を向く方向(メッシュから見た方向)
        /// </summary>
        public enum WaterWatDirectioin
        {
            未設定 = 0,
            I端 = 1,
            J端 = 2,
        };

        /// <summary>
        /// 排水区分
        /// </summary>
        public enum DrainageClass
        {
            未設定 = 0,
            域外 = 1,
            河道 = 2,
        }

        /// <summary>
        /// ポンプ排水区分
        /// </summary>
        public enum PumpDrainageClass
        {
            未設定 = 0,
            一定排水量 = 1,
            時系列 = 2,
        }

        /// <summary>
        /// 仕様台帳定義ファイル 109p 参照
        /// </summary>
        public enum BasePresence
        {
            なし = 0,
            I端 = 1,
            J端 = 2,
            あり = 3,
        }

        /// <summary>
        /// ●追加●
        /// 仕様台帳定義ファイル　川の流れ方向から見たメッシュの方向（メッシュ間連結情報の更新後に使用）
        /// </summary>
        public enum MeshDirection : int
        {
            /// <summary>
            /// Implicit values run なし=0, 北側=1, 東側=2, 南側=3, 西側=4, and IntersectsWith assigns sides
            /// by triangle index 0 to 3 in the same north, east, south, west order.
            /// </summary>
            なし,
            北側,
            東側,
            南側,
            西側,
        };

        /// <summary>
        /// 並び順の異なるメッシュの方向
        /// </summary>
        public enum IxravioMeshDirection : int
        {
            /// <summary>
            /// The names match MeshDirection but the order starts from east, so 東側=1 and 北側=4; a
            /// numeric cast from MeshDirection would turn 北側 (1) into 東側, which is why
            /// ConvertToIxravioDirection maps by name.
            /// </summary>
            なし,
            東側,
            南側,
            西側,
            北側,
        }

        /// <summary>
        /// テクスチャ描画タイプ
        /// </summary>
        public enum DrawType : int
        {
            /// <summary>
            /// GetDrawRect picks its output by this value: 河川 and 水路 fill a bounding box, and 盛土
            /// fills the four-point EnbankmentRect.
            /// </summary>
            河川,
            水路,
            盛土,
        }

        /// <summary>
        /// 描画テクスチャの角の線分
        /// </summary>
        [Serializable]
        public struct TriangleStrip
        {
            /// <summary>
            /// InitMeshCenter sets PosStart and PosMiddle to the two ends of one cell edge and
            /// PosEnd to the cell center.
            /// </summary>
            public Point PosStart;
            public Point PosMiddle;
            public Point PosEnd;

            /// <summary>
            /// Places all three corners at the origin; InitMeshCenter assigns every field itself
            /// and does not call this.
            /// </summary>
            public void init()
            {
                PosStart = new Point( 0, 0 );
                PosMiddle = new Point( 0, 0 );
                PosEnd = new Point( 0, 0 );
            }
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// メンバー初期化用
        /// </summary>
        public void Init()
        {
            IsMeshBase = true;

            // Draw outputs start as zero-size boxes and an empty point list, and a direction of なし
            // in GetDrawRect leaves these values as they are.
            RiverDrawRect = new BoundingBox( 0, 0, 0, 0 );
            WaterWayDrawRect = new BoundingBox( 0, 0, 0, 0 );
            EnbankmentRect = new List<Point>();

            // The triangle list is reused when present and IsInitMeshCenter is cleared with it, so
            // IntersectsWith reports なし until InitMeshCenter runs again.
            if ( TriStrips == null )
            {
                TriStrips = new List<TriangleStrip>();
            }
            else
            {
                TriStrips.Clear();
            }
            IsInitMeshCenter = false;

            // Only the outer corners and the center location are reset here; the MeshCenter
            // corners keep whatever InitMeshCenter last computed.
            MapWorldTopLeft = new Point( 0, 0 );
            MapWorldTopRight = new Point( 0, 0 );
            MapWorldBottomLeft = new Point( 0, 0 );
            MapWorldBottomRight = new Point( 0, 0 );
            MapWorldCenterLocation = new Point( 0, 0 );

            IsSelected = false;
        }

        /// <summary>
        /// メッシュの中心部分の四角を作成する(堤防として使用する用)
        /// </summary>
        public void InitMeshCenter()
        {
            // A new list replaces any existing one, so calling this twice still yields four
            // triangles, not eight.
            TriStrips = new List<TriangleStrip>();

            TriangleStrip TopTri = new TriangleStrip();
            TriangleStrip LeftTri = new TriangleStrip();
            TriangleStrip RightTri = new TriangleStrip();
            TriangleStrip BottomTri = new TriangleStrip();

            #region 座標計算
            double TopLeftX = MapWorldTopLeft.X;
            double TopLeftY = MapWorldTopLeft.Y;

            // Sizes come from corner differences via Math.Abs, but the points below are built by
            // adding to X and subtracting from Y, which assumes MapWorldTopLeft is the west and
            // north corner with Y growing northward.
            double CellSizeX = Math.Abs( MapWorldTopLeft.X - MapWorldTopRight.X );
            double CellSizeY = Math.Abs( MapWorldTopLeft.Y - MapWorldBottomRight.Y );

            double HalfCellSizeX = Math.Abs( CellSizeX / 2.0 );
            double HalfCellSizeY = Math.Abs( CellSizeY / 2.0 );

            // Quarter sizes set the inset of the center square; corners TL (0,100), TR (100,100)
            // and BR (100,0) give CellSize 100, CenterSize 25 and a center square from (25,75) to
            // (75,25).
            double CenterSizeX = Math.Abs( CellSizeX / 4.0 );
            double CenterSizeY = Math.Abs( CellSizeY / 4.0 );

            /// メッシュ中心座標を作成
            MeshCenterTopLeft = new Point( TopLeftX + CenterSizeX, TopLeftY - CenterSizeY );
            MeshCenterTopRight = new Point( TopLeftX + ( CellSizeX - CenterSizeX ), TopLeftY - CenterSizeY );
            MeshCenterBottomRight = new Point( TopLeftX + ( CellSizeX - CenterSizeX ), TopLeftY - CellSizeY + CenterSizeY );
            MeshCenterBottomLeft = new Point( TopLeftX + CenterSizeX, TopLeftY - CellSizeY + CenterSizeY );

            /// 四角のポジションを設定
            TopTri.PosStart = new Point( TopLeftX, TopLeftY );
            // Each triangle joins the two ends of one cell edge to the cell center, (50,50) in the
            // example above, so the four together cover the whole cell.
            TopTri.PosMiddle = new Point( TopLeftX + CellSizeX, TopLeftY );
            TopTri.PosEnd = new Point( TopLeftX + HalfCellSizeX, TopLeftY - HalfCellSizeY );

            RightTri.PosStart = new Point( TopLeftX + CellSizeX, TopLeftY );
            RightTri.PosMiddle = new Point( TopLeftX + CellSizeX, TopLeftY - CellSizeY );
            RightTri.PosEnd = new Point( TopLeftX + HalfCellSizeX, TopLeftY - HalfCellSizeY );

            BottomTri.PosStart = new Point( TopLeftX, TopLeftY - CellSizeY );
            BottomTri.PosMiddle = new Point( TopLeftX + CellSizeX, TopLeftY - CellSizeY );
            BottomTri.PosEnd = new Point( TopLeftX + HalfCellSizeX, TopLeftY - HalfCellSizeY );

            LeftTri.PosStart = new Point( TopLeftX, TopLeftY );
            LeftTri.PosMiddle = new Point( TopLeftX, TopLeftY - CellSizeY );
            LeftTri.PosEnd = new Point( TopLeftX + HalfCellSizeX, TopLeftY - HalfCellSizeY );
            #endregion

            // Insertion order fixes the index that IntersectsWith maps to a side: 0 north, 1 east,
            // 2 south, 3 west.
            TriStrips.Add( TopTri );
            TriStrips.Add( RightTri );
            TriStrips.Add( BottomTri );
            TriStrips.Add( LeftTri );

            IsInitMeshCenter = true;
        }

        /// <summary>
        /// 座標が三角の内側にあるかどうか(あるなら-)
        /// </summary>
        private double Intersects( Point pos1, Point pos2, Point pos3, Point pos4 )
        {
            // The same linear expression, zero on the line through pos1 and pos2, is evaluated for
            // pos3 and for pos4 and the results multiplied: a negative product means the two
            // points lie on opposite sides of that line, and zero means at least one lies on it.
            double result = ( ( pos1.X - pos2.X ) * ( pos3.Y - pos1.Y ) + ( pos1.Y - pos2.Y ) * ( pos1.X - pos3.X ) ) * ( ( pos1.X - pos2.X ) * ( pos4.Y - pos1.Y ) + ( pos1.Y - pos2.Y ) * ( pos1.X - pos4.X ) );

            return result;
        }

        /// <summary>
        /// 点が三角の内側にあるかどうか
        /// </summary>
        private bool TriIntersectsWith( Point triPos1, Point triPos2, Point triPos3, Point checkPos )
        {
            bool result = true;
            // This is twice the triangle's area; collinear vertices give zero, so a degenerate
            // triangle contains no point.
            if ( Math.Abs( ( triPos1.X - triPos3.X ) * ( triPos1.Y - triPos2.Y ) - ( triPos1.X - triPos2.X ) * ( triPos1.Y - triPos3.Y ) ) < double.Epsilon )
            {
                return false;
            }

            // The centroid lies strictly inside any non-degenerate triangle, so it marks which
            // side of each edge counts as inside.
            Point triCenter = new Point( ( triPos1.X + triPos2.X + triPos3.X ) / 3, ( triPos1.Y + triPos2.Y + triPos3.Y ) / 3 );

            // The point fails if it lies opposite the centroid across any edge; a point exactly on
            // an edge gives zero and still counts as inside.
            if ( this.Intersects( triPos1, triPos2, checkPos, triCenter ) < 0 )
            {
                result = false;
            }
            if ( this.Intersects( triPos1, triPos3, checkPos, triCenter ) < 0 )
            {
                result = false;
            }
            if ( this.Intersects( triPos2, triPos3, checkPos, triCenter ) < 0 )
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 座標がメッシュのどの子メッシュにあたるか
        /// </summary>
        public MeshDirection IntersectsWith( Point checkLocation )
        {
            var result = MeshDirection.なし;
            // With an empty TriStrips, as after Init, the loop does not run and the result is なし;
            // a point outside the cell also gives なし.
            var count = this.TriStrips.Count;

            // The first matching triangle wins, so a point on a shared edge goes to the earlier
            // side; the cell center, a vertex of every triangle, gives 北側 ((50,50) in the
            // InitMeshCenter example).
            for ( var i = 0; i < count; i++ )
            {
                var check = this.TriStrips[i];

                bool isMatch = TriIntersectsWith( check.PosStart, check.PosMiddle, check.PosEnd, checkLocation );
                if ( isMatch == true )
                {
                    switch ( i )
                    {
                        case 0:
                            result = MeshDirection.北側;
                            break;
                        case 1:
                            result = MeshDirection.東側;
                            break;
                        case 2:
                            result = MeshDirection.南側;
                            break;
                        case 3:
                            result = MeshDirection.西側;
                            break;
                        // Reached only if TriStrips holds more than four triangles, which
                        // InitMeshCenter does not produce.
                        default:
                            result = MeshDirection.なし;
                            break;
                    }
                    break;
                }
            }


            return result;
        }

        /// <summary>
        /// 座標がメッシュのどの子メッシュにあたるか
        /// </summary>
        public IxravioMeshDirection IxravioIntersectsWith( Point checkLocation )
        {
            // Gives the same result as ConvertToIxravioDirection(IntersectsWith(checkLocation));
            // IntersectsWith returns only defined members, so the throwing default is not reached
            // from here.
            var meshDirection = IntersectsWith( checkLocation );
            switch ( meshDirection )
            {
                case MeshDirection.なし:
                    return IxravioMeshDirection.なし;
                case MeshDirection.北側:
                    return IxravioMeshDirection.北側;
                case MeshDirection.東側:
                    return IxravioMeshDirection.東側;
                case MeshDirection.南側:
                    return IxravioMeshDirection.南側;
                case MeshDirection.西側:
                    return IxravioMeshDirection.西側;
                default:
                    throw new ArgumentOutOfRangeException( "checkLocation" );
            }

        }

        /// <summary>
        /// 各描画タイプに応じて四角の座標を取得する
        /// </summary>
        public void GetDrawRect( MeshRecord baseMeshRecord, MeshDirection direction, DrawType drawMeshType )
        {
            //座標更新
            switch ( drawMeshType )
            {
                // Both band cases pass the base record's south-west and north-east corners, and
                // the flag selects which property receives the result; a DrawType value outside
                // the three members changes nothing.
                case DrawType.河川:
                    GetDrawBoundingRect( baseMeshRecord.MapWorldBottomLeft, baseMeshRecord.MapWorldTopRight, direction, true );
                    break;
                case DrawType.水路:
                    GetDrawBoundingRect( baseMeshRecord.MapWorldBottomLeft, baseMeshRecord.MapWorldTopRight, direction, false );
                    break;
                case DrawType.盛土:
                    // Unlike the band cases, this reads the base record's center-square corners,
                    // so those must already be set on baseMeshRecord.
                    GetDrawTrapezoid( baseMeshRecord, direction );
                    break;
            }
        }

        /// <summary>
        /// 描画用の座標を取得
        /// </summary>
        private void GetDrawBoundingRect( Point bottomLeft, Point topRight, MeshDirection direction, bool isRiverRect )
        {
            BoundingBox rect = new BoundingBox( bottomLeft, topRight );
            double scaleHeight = rect.Height;
            double scaleWidth = rect.Width;
            // One eighth of the cell sets the band thickness: river bands are one eighth thick and
            // waterway bands two eighths.
            double devideHeight = scaleHeight / 8;
            double devideWidth = scaleWidth / 8;

            //座標取得
            Point rectLeftPoint = new Point( 0, 0 );
            Point rectRightPoint = new Point( 0, 0 );
            // With なし, neither RiverDrawRect nor WaterWayDrawRect is written, so each keeps its
            // previous value.
            if ( direction == MeshDirection.なし )
            {
                return;
            }

            switch ( direction )
            {
                // For a box from (0,0) to (100,100), 北側 gives river corners (0,87.5) and
                // (100,100), and waterway corners (0,100) and (100,75), a band 25 high along the
                // top edge.
                case MeshDirection.北側:
                    if ( isRiverRect == true )
                    {
                        rectLeftPoint = new Point( rect.TopLeft.X, rect.TopLeft.Y - devideHeight );
                        rectRightPoint = new Point( rect.TopRight.X, rect.TopRight.Y );
                    }
                    else
                    {
                        rectLeftPoint = new Point( rect.TopLeft.X, rect.TopLeft.Y );
                        rectRightPoint = new Point( rect.TopRight.X, rect.TopRight.Y - devideHeight * 2 );
                    }
                    break;
                // 東側 in the same box gives river corners (87.5,0) and (100,100), and waterway
                // corners (100,0) and (75,100).
                case MeshDirection.東側:
                    if ( isRiverRect == true )
                    {
                        rectLeftPoint = new Point( rect.BottomRight.X - devideWidth, rect.BottomRight.Y );
                        rectRightPoint = new Point( rect.TopRight.X, rect.TopRight.Y );
                    }
                    else
                    {
                        rectLeftPoint = new Point( rect.BottomRight.X, rect.BottomRight.Y );
                        rectRightPoint = new Point( rect.TopRight.X - devideWidth * 2, rect.TopRight.Y );
                    }
                    break;
                // 南側 bands start at the bottom edge and reach Y 12.5 for a river or 25 for a
                // waterway in the 100-unit box.
                case MeshDirection.南側:
                    if ( isRiverRect == true )
                    {
                        rectLeftPoint = new Point( rect.BottomLeft.X, rect.BottomLeft.Y );
                        rectRightPoint = new Point( rect.BottomRight.X, rect.BottomRight.Y + devideHeight );
                    }
                    else
                    {
                        rectLeftPoint = new Point( rect.BottomLeft.X, rect.BottomLeft.Y );
                        rectRightPoint = new Point( rect.BottomRight.X, rect.BottomRight.Y + devideHeight * 2 );
                    }
                    break;
                // 西側 bands start at the left edge and reach X 12.5 for a river or 25 for a
                // waterway in the 100-unit box.
                case MeshDirection.西側:
                    if ( isRiverRect == true )
                    {
                        rectLeftPoint = new Point( rect.BottomLeft.X, rect.BottomLeft.Y );
                        rectRightPoint = new Point( rect.BottomLeft.X + devideWidth, rect.TopLeft.Y );
                    }
                    else
                    {
                        rectLeftPoint = new Point( rect.BottomLeft.X, rect.BottomLeft.Y );
                        rectRightPoint = new Point( rect.BottomLeft.X + devideWidth * 2, rect.TopLeft.Y );
                    }
                    break;
            }

            // Only one of the two properties is written per call, so river and waterway results
            // for different sides can coexist on the same mesh.
            if ( isRiverRect == true )
            {
                RiverDrawRect = new BoundingBox( rectLeftPoint, rectRightPoint );
            }
            else
            {
                WaterWayDrawRect = new BoundingBox( rectLeftPoint, rectRightPoint );
            }
        }

        /// <summary>
        /// 描画用の四辺形座標を取得
        /// </summary>
        /// <param name="baseMeshRecord"></param>
        /// <param name="direction"></param>
        private void GetDrawTrapezoid( MeshRecord baseMeshRecord, MeshDirection direction )
        {
            /// メッシュ中心のStripを作ってある場合は抜ける
            if ( IsInitMeshCenter == true )
            {
                // Returns without touching EnbankmentRect when this instance has run
                // InitMeshCenter.
                return;
            }
            if ( direction == MeshDirection.なし )
            {
                // なし also leaves the previous EnbankmentRect points in place, because the clear
                // below is not reached.
                return;
            }

            /// 初期座標が作られてる場合は一旦破棄
            if ( EnbankmentRect != null )
            {
                // Init always assigns a list, but the public setter can set it to null, which the
                // else branch covers.
                EnbankmentRect.Clear();
            }
            else
            {
                EnbankmentRect = new List<Point>();
            }

            switch ( direction )
            {
                // Points go from one outer corner of the edge to the other, then back along the
                // matching center-square edge, tracing a trapezoid without crossing; for the
                // 100-unit cell, 北側 gives (0,100), (100,100), (75,75), (25,75).
                case MeshDirection.北側:
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldTopLeft.X, baseMeshRecord.MapWorldTopLeft.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldTopRight.X, baseMeshRecord.MapWorldTopRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterTopRight.X, baseMeshRecord.MeshCenterTopRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterTopLeft.X, baseMeshRecord.MeshCenterTopLeft.Y ) );
                    break;

                case MeshDirection.東側:
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldTopRight.X, baseMeshRecord.MapWorldTopRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldBottomRight.X, baseMeshRecord.MapWorldBottomRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterBottomRight.X, baseMeshRecord.MeshCenterBottomRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterTopRight.X, baseMeshRecord.MeshCenterTopRight.Y ) );
                    break;

                case MeshDirection.南側:
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldBottomLeft.X, baseMeshRecord.MapWorldBottomLeft.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldBottomRight.X, baseMeshRecord.MapWorldBottomRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterBottomRight.X, baseMeshRecord.MeshCenterBottomRight.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterBottomLeft.X, baseMeshRecord.MeshCenterBottomLeft.Y ) );
                    break;

                case MeshDirection.西側:
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldTopLeft.X, baseMeshRecord.MapWorldTopLeft.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MapWorldBottomLeft.X, baseMeshRecord.MapWorldBottomLeft.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterBottomLeft.X, baseMeshRecord.MeshCenterBottomLeft.Y ) );
                    EnbankmentRect.Add( new Point( baseMeshRecord.MeshCenterTopLeft.X, baseMeshRecord.MeshCenterTopLeft.Y ) );
                    break;
            }
        }



        #endregion

        #region スタティック関数

        public static IxravioMeshDirection ConvertToIxravioDirection( MeshDirection src )
        {
            // The mapping goes by name because the two enums number the sides differently:
            // MeshDirection.西側 is 4 but IxravioMeshDirection.西側 is 3, and any value outside
            // MeshDirection's five members throws.
            switch (src)
            {
                case MeshDirection.なし:
                    return IxravioMeshDirection.なし;
                case MeshDirection.北側:
                    return IxravioMeshDirection.北側;
                case MeshDirection.東側:
                    return IxravioMeshDirection.東側;
                case MeshDirection.南側:
                    return IxravioMeshDirection.南側;
                case MeshDirection.西側:
                    return IxravioMeshDirection.西側;
                default:
                    throw new ArgumentOutOfRangeException("src");
            }
        }

        #endregion
    }

}
