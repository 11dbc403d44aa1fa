/*
 * Front end for route derivation. Each call builds a fresh engine of the configured kind from the
 * current MeshRegion and MeshSize, hands it the waypoints, and stores a deep copy of the engine's
 * cells in Route. Route is replaced on every call, so it holds only the latest result, and fewer
 * than two waypoints give an empty list without building an engine. The Obnodor engine throws
 * NotSupportedException from both of its methods, so only Ixravio produces cells.
 */
using System;
using System.Collections.Generic;

using RenvoZa.Drawing;

using Dorlevel.RouteCreater.Attr;
using Dorlevel.RouteCreater.Record;

namespace Dorlevel.RouteCreater
{
    /// <summary>
    ///     ルート導出クラス
    /// </summary>
    public class Creater
    {
        /// <summary>
        ///     ルート導出クラス
        /// </summary>
        private readonly EngineAttr _engineClass;
        /// <summary>
        /// Holds the engine built by the most recent call with at least two waypoints. It is
        /// replaced on every such call and is null before the first one.
        /// </summary>
        private RouteCreaterBase _rc;

        /// <summary>
        ///     初期化
        /// </summary>
        /// <param name="engineClass">ルート導出クラス</param>
        public Creater( EngineAttr engineClass )
        {
            _engineClass = engineClass;
            // This constructor does not assign MeshRegion or MeshSize. Set both before calling
            // GetRoute or GetRouteAlongEdges, because the engine is built from their values at
            // call time.
            Route = new List<Cell>();
        }

        /// <summary>
        ///     初期化
        /// </summary>
        /// <param name="engineClass">ルート導出クラス</param>
        /// <param name="meshRegion">メッシュ範囲</param>
        /// <param name="meshSize">セルサイズ</param>
        public Creater( EngineAttr engineClass, RectangleD meshRegion, SizeD meshSize )
        {
            _engineClass = engineClass;
            MeshRegion = meshRegion;
            MeshSize = meshSize;
            Route = new List<Cell>();
        }


        /// <summary>
        ///     メッシュ範囲
        /// </summary>
        public RectangleD MeshRegion { get; set; }

        /// <summary>
        ///     セルサイズ
        /// </summary>
        public SizeD MeshSize { get; set; }

        /// <summary>
        ///     ルート
        /// </summary>
        public List<Cell> Route { get; set; }


        /// <summary>
        ///     通過地点を通るルートを算出
        /// </summary>
        /// <param name="passingPositions">通過地点</param>
        public void GetRoute( List<PointD> passingPositions )
        {
            Route = new List<Cell>();

            if( passingPositions.Count < 2 )
            {
                return;
            }

            switch( _engineClass )
            {
                case EngineAttr.Obnodor:
                    // The engine is constructed inside the call, so changes to MeshRegion or
                    // MeshSize made after this Creater was created still take effect.
                    _rc = new RouteCreaterObnodor( MeshRegion, MeshSize );
                    break;
                case EngineAttr.Ixravio:
                    _rc = new RouteCreaterIxravio( MeshRegion, MeshSize );
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            _rc.GetRoute( passingPositions );

            if( _rc.Routes.Count > 0 )
            {
                // The copy detaches Route from the engine's list, so the caller receives cell
                // objects separate from those the engine held.
                Route.AddRange( _rc.Routes.CloneDeep() );
            }
        }

        /// <summary>
        ///     通過地点を繋げるエッジを通るルートを算出
        /// </summary>
        /// <param name="passingPositions">通過地点</param>
        public void GetRouteAlongEdges( List<PointD> passingPositions )
        {
            Route = new List<Cell>();

            if( passingPositions.Count < 2 )
            {
                return;
            }

            switch( _engineClass )
            {
                case EngineAttr.Obnodor:
                    _rc = new RouteCreaterObnodor( MeshRegion, MeshSize );
                    break;
                case EngineAttr.Ixravio:
                    _rc = new RouteCreaterIxravio( MeshRegion, MeshSize );
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            _rc.GetRouteAlongEdges( passingPositions );

            if( _rc.Routes.Count > 0 )
            {
                Route.AddRange( _rc.Routes.CloneDeep() );
            }
        }
    }
}
