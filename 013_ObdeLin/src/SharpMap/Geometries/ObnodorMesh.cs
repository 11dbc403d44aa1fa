/*
 * Polygon feature for one cell of the mesh grid. It carries a mesh number, flags for uncalculated,
 * empty, seaside, river-or-lake and selected cells, a centre point, a list of side points, and a
 * grid position kept apart from the map coordinates. Every constructor ends in Init, which sets
 * the number to -1, clears the flags it touches and gives SidePoint a new empty list. IsEmptyMesh
 * and MeshCenterPoint are not set by Init and keep their language defaults. The nested
 * TriangleStrip struct groups three points and has an init method that resets them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace SharpMap.Geometries
{
    /// <summary>
    /// メッシュデータの地物を管理するクラスです。
    /// </summary>
    [Serializable()]
    public class ObnodorMesh : Polygon
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標。</param>
        /// <param name="interiorRings">内部座標。</param>
        public ObnodorMesh( LinearRing exteriorRing,
                    System.Collections.Generic.IList<LinearRing> interiorRings )
        {
            // Assigns the given rings to the Polygon base properties as they are, without any null
            // check.
            this.ExteriorRing = exteriorRing;
            this.InteriorRings = interiorRings;
            this.Init();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標</param>
        public ObnodorMesh( LinearRing exteriorRing )
            : this( exteriorRing, new System.Collections.ObjectModel.Collection<LinearRing>() )
        {
            // Init has already run inside the chained constructor; running it again restores the
            // same defaults.
            this.Init();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public ObnodorMesh()
            : this( new LinearRing(), new System.Collections.ObjectModel.Collection<LinearRing>() )
        {
            // Builds a cell on an empty exterior ring with no holes; its coordinates must be
            // filled in afterwards.
            this.Init();
        }

        /// <summary>
        /// CAPM用の構造体です。
        /// </summary>
        public struct TriangleStrip
        {
            /// <summary>
            /// 始点座標を取得または設定します。
            /// </summary>
            public Point PosStart;
            /// <summary>
            /// 中点座標を取得または設定します。
            /// </summary>
            public Point PosMiddle;
            /// <summary>
            /// 終点座標を取得または設定します。
            /// </summary>
            public Point PosEnd;

            /// <summary>
            /// 初期化を行います。
            /// </summary>
            public void init()
            {
                // Resets all three points to (0, 0).
                this.PosStart = new Point( 0, 0 );
                this.PosMiddle = new Point( 0, 0 );
                this.PosEnd = new Point( 0, 0 );
            }
        }

        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        public int MeshNumber { get; set; }
        /// <summary>
        /// 計算データではないメッシュかを示す値を取得または設定します。
        /// </summary>
        public bool IsUnCalculationMesh { get; set; }
        /// <summary>
        /// 空のメッシュかを示す値を取得または設定します。
        /// </summary>
        public bool IsEmptyMesh { get; set; }
        /// <summary>
        /// 海辺メッシュかを示す値を取得または設定します。
        /// </summary>
        public bool IsSeaSideMesh { get; set; }
        /// <summary>
        /// 河川メッシュかを示す値を取得または設定します。
        /// </summary>
        public bool IsRiverOrLakeMesh { get; set; }
        /// <summary>
        /// 現在選択しているか示す値を取得または設定します。
        /// </summary>
        public bool IsSelected { get; set; }

        /// <summary>
        /// Capmのside描画の全部の座標を取得または設定する。
        /// </summary>
        public List<Point> SidePoint { get; set; }

        /// <summary>
        /// 中央座標を取得または設定する。
        /// </summary>
        public Point MeshCenterPoint { get; set; }

        /// <summary>
        /// 描画時にメッシュ位置(X,Y)を取得または設定します。
        /// Lambda軸とSharpMapのX軸(LON)が逆のため
        /// そのまま、座標に使用できず保存するため
        /// 当メソッド使用を推奨する。
        /// </summary>
        /// <remarks>
        /// 入力した地物のX,Yの値
        /// </remarks>
        public System.Drawing.Point MeshPosition { get; set; }

        private void Init()
        {
            this.MeshPosition = new System.Drawing.Point( 0, 0 );
            // Starts at -1, whereas DepthPondMesh and TileMesh start at 0; code that compares mesh
            // numbers across these types must allow for the difference.
            this.MeshNumber = -1;
            this.IsUnCalculationMesh = false;
            this.IsSelected = false;
            this.IsSeaSideMesh = false;
            this.IsRiverOrLakeMesh = false;
            // The 4 is only the initial capacity: the list starts with Count 0, and callers must
            // Add the side points themselves.
            this.SidePoint = new List<Point>( 4 );//4points
        }
    }
}
