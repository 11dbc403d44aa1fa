/*
 * Polygon feature for one depth mesh cell, adding its mesh number, grid position, fill colour,
 * water depth and volume, and flow speed and direction. Every constructor ends in Init, which sets
 * the number to 0, the colour to White, the position to (0, 0) and the speed to zero. Depth and
 * volume are never touched by Init and stay at the language default of zero.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace SharpMap.Geometries
{
    /// <summary>
    /// 浸水深データの地物を管理するクラスです。
    /// </summary>
    [Serializable()]
    public class DepthPondMesh : Polygon
    {
        /// <summary>
        /// OptionalField lets a serialized DepthPondMesh that was written without this field still
        /// deserialize, with the value left at zero.
        /// </summary>
        [OptionalField]
        double _currentVelocityValue;
        [OptionalField]
        double _currentDirection;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標。</param>
        /// <param name="interiorRings">内部座標。</param>
        public DepthPondMesh(LinearRing exteriorRing,
                    System.Collections.Generic.IList<LinearRing> interiorRings)
        {
            // Stores the rings passed in on the Polygon base properties; nothing here checks them
            // for null.
            this.ExteriorRing = exteriorRing;
            this.InteriorRings = interiorRings;

            this.Init();
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="exteriorRing">外周座標</param>
        public DepthPondMesh(LinearRing exteriorRing)
            : this(exteriorRing, new System.Collections.ObjectModel.Collection<LinearRing>()) 
        { 
            // The chained constructor has already run Init, so this call sets the same defaults a
            // second time.
            this.Init(); 
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DepthPondMesh()
            : this(new LinearRing(), new System.Collections.ObjectModel.Collection<LinearRing>()) 
        { 
            // Starts from an empty exterior ring and no interior rings; Init then runs once in the
            // chained constructor and once more here.
            this.Init(); 
        }

        /// <summary>
        /// メッシュ番号を取得または設定します。
        /// </summary>
        public int MeshNumber { get; set; }
        /// <summary>
        /// 描画時にメッシュ位置(X,Y)を取得または設定します。
        /// </summary>
        public System.Drawing.Point MeshPosition { get; set; }
        /// <summary>
        /// 描画色を取得または設定します。
        /// </summary>
        public Color FillColor { get; set; }
        /// <summary>
        /// 湛水深を取得または設定します。
        /// </summary>
        public double DepthPandWater { get; set; }
        public double VolumePondWater { get; set; }
        
        /// <summary>
        /// 流速データを取得または設定します。
        /// </summary>
        public double CurrentVelocityValue
        {
            // These explicit backing fields exist so that the OptionalField attributes above can
            // apply to the stored values.
            get { return this._currentVelocityValue; }
            set { this._currentVelocityValue = value; }
        }

        /// <summary>
        /// 内水流向データを取得または設定します。
        /// </summary>
        public double CurrentDirection
        {
            get { return this._currentDirection; }
            set { this._currentDirection = value; }
        }

        private void Init()
        {
            this.MeshNumber = 0;
            this.FillColor = Color.White;
            this.MeshPosition = new System.Drawing.Point( 0, 0 );
            this._currentVelocityValue = 0;
            this._currentVelocityValue = 0;
        }
    }
}
