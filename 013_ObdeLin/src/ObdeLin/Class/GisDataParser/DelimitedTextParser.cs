/*
 * Reads comma-separated text in which each line holds an x coordinate, a y coordinate and an
 * altitude, in that order. GetPoints turns every line into an altitude point, keeping file order.
 * GetBoundary scans the same kind of file for the smallest and largest x and y and turns them into
 * a bounding box. The two methods share no state and can be called in any order on the same file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SharpMap.Geometries;
using FileHelpers;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// カンマ区切りテキストデータの読み込みクラス
    /// </summary>
    public class DelimitedTextParser
    {
        /// <summary>
        /// ファイルから、各点の座標と標高をテキストデータから読み込んで返す
        /// </summary>
        /// <param name="fileName">テキストファイル名</param>
        /// <param name="points">標高点の配列</param>
        /// <returns>成否（これ参照してから引数にアクセスすんの嫌だなぁ）</returns>
        public bool GetPoints(string fileName, out AltitudePoint[] points, out int xLength, out int yLength)
        {
            string[] SplitChar = new string[] { "," };
            string line;

            List<AltitudePoint> crossSecSources = new List<AltitudePoint>();
            // There is no existence check here, unlike GetBoundary, so a missing file makes
            // StreamReader throw. The method itself never returns false.
            using (StreamReader sr = new StreamReader(fileName))
            {

                while (sr.Peek() >= 0)
                {
                    line = sr.ReadLine();
                    if (line != null)
                    {
                        string[] Records = line.Split(SplitChar, StringSplitOptions.RemoveEmptyEntries);
                        SharpMap.Geometries.Point src = new SharpMap.Geometries.Point(Convert.ToDouble(Records[0]), Convert.ToDouble(Records[1]));
                        AltitudePoint alti = new AltitudePoint(src, Convert.ToDouble(Records[2]));
                        crossSecSources.Add(alti);
                    }
                }
            }

            points = crossSecSources.ToArray();

            //ちゃんとした値なんか、依然としてわかんまへん
            xLength = 0;
            yLength = 0;

            return true;
        }

        /// <summary>
        /// ファイルから、領域境界をテキストデータから把握して返す
        /// </summary>
        /// <param name="fileName">テキストファイル名</param>
        /// <param name="boundary">領域境界</param>
        /// <returns>成否（これ参照してから引数にアクセスすんの嫌だなぁ）</returns>
        public bool GetBoundary(string fileName, out BoundingBox boundary)
        {
            boundary = null;
            // A missing file reports false and leaves boundary null instead of throwing.
            if (!File.Exists(fileName))
            {
                return false;
            }

            string[] SplitChar = new string[] { "," };
            string line;

            List<Point3D> crossSecSources = new List<Point3D>();
            List<Point3D> height = new List<Point3D>();
            using (StreamReader sr = new StreamReader(fileName))
            {

                while (sr.Peek() >= 0)
                {
                    line = sr.ReadLine();
                    if (line != null)
                    {
                        string[] Records = line.Split(SplitChar, StringSplitOptions.RemoveEmptyEntries);

                        // Each line goes into both lists so that one can be ordered by X and the
                        // other by Y.
                        crossSecSources.Add(new Point3D(Convert.ToDouble(Records[0]), Convert.ToDouble(Records[1]), Convert.ToDouble(Records[2])));
                        height.Add(new Point3D(Convert.ToDouble(Records[0]), Convert.ToDouble(Records[1]), Convert.ToDouble(Records[2])));
                    }
                }

                crossSecSources.Sort(
                    new Comparison<Point3D>(
                        (Point3D src, Point3D desc) =>
                        { return (int)(src.X - desc.X); }
                ));
                height.Sort(
                    new Comparison<Point3D>(
                        (Point3D src, Point3D desc) =>
                        { return (int)(src.Y - desc.Y); }
                ));
            }
            // The extremes are the first and last entries after ordering. An empty file leaves the
            // lists empty, so indexing Count() - 1, which is -1, throws.
            List<Point3D> orderX = crossSecSources.OrderBy(record => record.X).ToList();
            Point3D maxX = orderX[orderX.Count() - 1];
            Point3D minX = orderX[0];
            List<Point3D> orderY = height.OrderBy(record => record.Y).ToList();
            Point3D minY = orderY[0];
            Point3D maxY = orderY[orderY.Count() - 1];

            // For the lines "1,5,0", "3,2,0" and "2,9,0", this passes 1, 9, 3 and 2 to the
            // constructor, in that order.
            boundary = new BoundingBox(minX.X, maxY.Y, maxX.X, minY.Y);

            return true;
        }
    }
}
