/*
 * Polygon feature for one tile cell, holding a mesh number, a grid position and a fill colour. All
 * three constructors end in Init, which starts every tile at number 0 and position (0, 0) with a
 * fully transparent fill colour until FillColor is set.
 */
using System;
using System.Drawing;

namespace SharpMap.Geometries
{
    /// <summary>
    /// タイルデータの地物を管理するクラスです。
    /// </summary>
    [Serializable()]
    public class TileMesh : Polygon
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標。</param>
        /// <param name="interiorRings">内部座標。</param>
        public TileMesh(LinearRing exteriorRing,
                    System.Collections.Generic.IList<LinearRing> interiorRings)
        {
            // Puts the passed rings on the Polygon base properties as given; null is not rejected
            // here.
            this.ExteriorRing = exteriorRing;
            this.InteriorRings = interiorRings;

            this.Init();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標</param>
        public TileMesh(LinearRing exteriorRing)
            : this(exteriorRing, new System.Collections.ObjectModel.Collection<LinearRing>()) 
        { 
            // The chained constructor already called Init; this repeats it with the same defaults.
            this.Init(); 
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public TileMesh()
            : this(new LinearRing(), new System.Collections.ObjectModel.Collection<LinearRing>()) 
        { 
            // Uses an empty exterior ring and an empty hole collection, so the tile has no shape
            // until its ring is filled.
            this.Init(); 
        }

        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        public int MeshNumber { get; set; }
        /// <summary>
        /// 描画時にメッシュ位置(X,Y)を取得または設定します。
        /// </summary>
        public Point MeshPosition { get; set; }
        /// <summary>
        /// 描画色を取得または設定します。
        /// </summary>
        public Color FillColor { get; set; }

        private void Init()
        {
            this.MeshNumber = 0;
            // Transparent here, whereas DepthPondMesh starts White, so a new tile has no visible
            // fill.
            this.FillColor = Color.Transparent;
            this.MeshPosition = new Point( 0, 0 );
        }
    }
}
