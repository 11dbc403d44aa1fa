/*
 * Holds one Voronoi line segment for area correction, tied to a rainfall station number, together
 * with its length. The three-argument constructor copies both endpoints and computes the length at
 * once. With the parameterless constructor, StartPos and EndPos must be set before GetLineLength
 * is called.
 */
using System.Collections.Generic;
using SharpMap.Geometries;

namespace ObdeLin.Data
{
    /// <summary>
    /// 面積補正作業用
    /// ボロノイレコードデータのクラス
    /// </summary>
    public class VoronoiRecord
    {
        #region コンストラクタ

        public VoronoiRecord()
        {
            LineLength = 0.0;
            WeatherStationNumber = 1;
        }

        public VoronoiRecord( int weatherStationNumber, Point startPos, Point endPos )
        {
            LineLength = 0.0;
            WeatherStationNumber = weatherStationNumber;
            // New points are built from the coordinates, so later changes to the caller's points
            // do not move this segment.
            StartPos = new Point( startPos.X, startPos.Y );
            EndPos = new Point( endPos.X, endPos.Y );
            GetLineLength();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 降雨観測所番号
        /// </summary>
        public int WeatherStationNumber { get; set; }

        /// <summary>
        /// ボロノイ線分の長さ
        /// </summary>
        public double LineLength { get; set; }

        /// <summary>
        /// ボロノイ線分の始点
        /// </summary>
        public Point StartPos { get; set; }

        /// <summary>
        /// ボロノイ線分の終点
        /// </summary>
        public Point EndPos { get; set; }

        #endregion

        #region パブリック関数
        /// <summary>
        /// ボロノイ線分の長さを求める
        /// </summary>
        public double GetLineLength()
        {
            // The length comes from a two-point SharpMap LineString, which is the straight
            // distance, so (0,0) to (3,4) gives 5; LineLength is refreshed only here, so changing
            // StartPos or EndPos leaves it stale until this runs again.
            List<Point> posList = new List<Point>();

            posList.Add( new Point( StartPos.X, StartPos.Y ) );
            posList.Add( new Point( EndPos.X, EndPos.Y ) );
            LineString ls = new LineString( posList );
            LineLength = ls.Length;

            return LineLength;
        }
        #endregion

    }
}
