/*
 * Builds a layer of short line segments that show, for each calculation mesh in a mesh table, the
 * direction toward its lowest neighbouring mesh. CreateLowDirection walks the MeshRecords grid and
 * gathers the average ground heights of the eight neighbours into a 3×3 meshHeight array, with the
 * centre slot fixed at the largest height. It sorts that array by height and, when the lowest
 * neighbour lies below the mesh itself, adds a two-point LineString across the mesh that points
 * toward that neighbour. The collected lines replace the layer's DataSource. The constructor and
 * Init install an empty GeometryProvider, so the layer has a data source before any lines are
 * built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SharpMap.Layers;
using SharpMap.Geometries;
using SharpMap.Data.Providers;
using ObdeLin.Data;

namespace SharpMap.Layers
{
    /// <summary>
    /// 低標高方向表示レイヤ
    /// </summary>
    public class LowHeightDirection : VectorLayer, IDisposable
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LowHeightDirection(string layername)
            : base(layername)
        {
            Init();
        }
        ~LowHeightDirection()
        {

        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Installs an empty geometry source; used by the constructor and by CreateLowDirection
            // when the table is too small.
            var geoCollection = new GeometryCollection();
            this.DataSource = new GeometryProvider(geoCollection);
        }

        /// <summary>
        /// 低標高方向の線を作成する
        /// </summary>
        /// <param name="tblRefer"></param>
        public bool CreateLowDirection(MeshDataTable tblRefer)
        {
            // Stays true throughout, so the method returns false only through the MeshSum check
            // below.
            bool returnflg = true;
            int direction = 0;

            var geoCollection = new GeometryCollection();   //コレクション
            var lineRings = new LineString();            //ライン
            var geoPointList = new List<Point>();           //ジオメトリ　ポイントリスト
            var geoList = new List<Point>();                //ジオメトリ　ポイントリスト
            Point point1 = new Point(0, 0);
            Point point2 = new Point(0, 0);

            // The old source is dropped first; each return path then installs a new one, either
            // the empty one from Init or the lines built here.
            this.DataSource = null;

            // With fewer than eight meshes in the table, no directions are drawn and the layer is
            // left empty.
            if (tblRefer.MeshSum < 8)
            {
                this.Init();
                return false;
            }
             int MeshXCountMax = tblRefer.MeshXCount;
             int MeshYCountMax = tblRefer.MeshYCount;

             int refx = 0;
             int refy = 0;
            
            // 計算メッシュ数分ループ
            ObdeLin.Data.MeshRecord[,] meshrecords = tblRefer.MeshRecords;
            // Visits every element of the two-dimensional record array between its lower and upper
            // bounds; only records whose MeshType is CalculationMesh get a direction, and all
            // other records draw nothing.
            for (int i = meshrecords.GetLowerBound(0); i <= meshrecords.GetUpperBound(0); i++)
            {
                for (int h = meshrecords.GetLowerBound(1); h <= meshrecords.GetUpperBound(1); h++)
                {
                    ObdeLin.Data.MeshRecord refrecord = meshrecords[i, h];

                    // 3×3メッシュレイアウト
                    meshHeight[,] meshheights = new meshHeight[3, 3];

                    if (refrecord.MeshType == MeshDataTable.MeshType.CalculationMesh)
                    {
                        //初期化
                        foreach (meshHeight msheight in meshheights)
                        {
                            msheight.Init();
                        }
                        // レコード
                        refx = refrecord.MeshRealXIndex - 1;
                        refy = refrecord.MeshRealYIndex - 1;      
                        meshheights[0,0].Direction = 0;
                        // A neighbour outside the range gets the largest height, so an edge
                        // mesh never points off the grid toward it.
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[0,0].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;                            
                        }
                        else
                        {
                            meshheights[0,0].Height = double.MaxValue;
                        }
                       
                        // レコード
                        refx = refrecord.MeshRealXIndex;
                        refy = refrecord.MeshRealYIndex - 1;
                        meshheights[1,0].Direction = 1;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[1, 0].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[1, 0].Height = double.MaxValue;
                        }
                        
                        // レコード
                        refx = refrecord.MeshRealXIndex + 1;
                        refy = refrecord.MeshRealYIndex - 1;
                        meshheights[2,0].Direction = 2;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[2,0].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[2,0].Height = double.MaxValue;
                        }
                       
                        // レコード
                        refx = refrecord.MeshRealXIndex - 1;
                        refy = refrecord.MeshRealYIndex;
                        meshheights[0,1].Direction = 3;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[0,1].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[0,1].Height = double.MaxValue;
                        }
                        
                        // レコード
                        meshheights[1,1].Direction = 4;
                        // With the largest height, the centre slot never sorts ahead of a
                        // neighbour, because LINQ orderby keeps equal heights in array order and
                        // [0,0] is enumerated before [1,1].
                        meshheights[1,1].Height = double.MaxValue;
                       
                        // レコード
                        refx = refrecord.MeshRealXIndex + 1;
                        refy = refrecord.MeshRealYIndex;
                        meshheights[2,1].Direction = 5;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[2,1].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[2,1].Height = double.MaxValue;
                        }
                                               
                        // レコード
                        refx = refrecord.MeshRealXIndex - 1;
                        refy = refrecord.MeshRealYIndex + 1;
                        meshheights[0,2].Direction = 6;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[0,2].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[0,2].Height = double.MaxValue;
                        }
                        
                        // レコード
                        refx = refrecord.MeshRealXIndex;
                        refy = refrecord.MeshRealYIndex + 1;
                        meshheights[1,2].Direction = 7;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[1,2].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[1,2].Height = double.MaxValue;
                        }
                        
                        // レコード
                        refx = refrecord.MeshRealXIndex + 1;
                        refy = refrecord.MeshRealYIndex + 1;
                        meshheights[2,2].Direction = 8;
                        if (refx > 0 && refy > 0 && refx < MeshXCountMax && refy < MeshYCountMax)
                        {
                            meshheights[2,2].Height = tblRefer.MeshRecords[refx, refy].AverageGroundHigher;
                        }
                        else
                        {
                            meshheights[2,2].Height = double.MaxValue;
                        }
                        
                        // 一緒の場合書かない
                        bool bSetFlg = false;
                        // Counts the neighbours whose height is not below the mesh's own: h0 minus
                        // the height under double.Epsilon means the neighbour is at least as high,
                        // within Epsilon. Out-of-range neighbours always count because they hold
                        // the largest height. When all eight count, the mesh is a local low point
                        // or flat ground and gets no line.
                        double h0 = refrecord.AverageGroundHigher;
                        int h0count = 0;
                        foreach (var mHeight in meshheights)
                        {
                            if (mHeight.Direction != 4)
                            {
                                if ((h0 - mHeight.Height) < double.Epsilon || (h0 - mHeight.Height)==0)
                                {
                                    h0count++;
                                }
                            }
                        }
                        if (h0count == 8)
                        {
                            bSetFlg = true;
                        }
                        if (bSetFlg == false)
                        {
                            // 並び変え
                            var myResult = from record in meshheights.Cast<meshHeight>()
                                           orderby record.Height
                                           select record;
                            bool returnFlg = false;
                            direction = myResult.ToList()[0].Direction;

                            //一番低いの相対差
                            double ll = refrecord.AverageGroundHigher - myResult.ToList()[0].Height;
                            
                            // A line is drawn only when the lowest neighbour is strictly below the
                            // mesh. Example: a mesh height of 10.0 with the neighbour at (+1, 0)
                            // at 7.5 and all other neighbours higher gives Direction 5 and ll =
                            // 2.5, so a horizontal line from the TopLeft X to the TopRight X is
                            // built.
                            if (!(ll <= 0))
                            {
                                geoList = new List<Point>();
                                // Each case runs a segment through the mesh from the side away
                                // from the low neighbour to the side facing it, with point2 as the
                                // end toward it. Direction 1, at y-1, runs toward
                                // MeshCenterTopLeft.Y, so a smaller Y index lies on the top side.
                                // Direction 4, or any other value, reaches default and produces no
                                // line.
                                switch (direction)
                                {
                                    case 0:
                                        point1 = new Point(refrecord.MeshCenterBottomRight.X, refrecord.MeshCenterBottomRight.Y);
                                        point2 = new Point(refrecord.MeshCenterTopLeft.X, refrecord.MeshCenterTopLeft.Y);
                                        break;
                                    case 1:
                                        point1 = new Point(refrecord.MapWorldCenterLocation.X, refrecord.MeshCenterBottomRight.Y);
                                        point2 = new Point(refrecord.MapWorldCenterLocation.X, refrecord.MeshCenterTopLeft.Y);
                                        break;
                                    case 2:
                                        point1 = new Point(refrecord.MeshCenterBottomLeft.X, refrecord.MeshCenterBottomLeft.Y);
                                        point2 = new Point(refrecord.MeshCenterTopRight.X, refrecord.MeshCenterTopRight.Y);
                                        break;
                                    case 3:
                                        point1 = new Point(refrecord.MeshCenterTopRight.X, refrecord.MapWorldCenterLocation.Y);
                                        point2 = new Point(refrecord.MeshCenterTopLeft.X, refrecord.MapWorldCenterLocation.Y);
                                        break;
                                    case 5:
                                        point1 = new Point(refrecord.MeshCenterTopLeft.X, refrecord.MapWorldCenterLocation.Y);
                                        point2 = new Point(refrecord.MeshCenterTopRight.X, refrecord.MapWorldCenterLocation.Y);
                                        break;
                                    case 6:
                                        point1 = new Point(refrecord.MeshCenterTopRight.X, refrecord.MeshCenterTopRight.Y);
                                        point2 = new Point(refrecord.MeshCenterBottomLeft.X, refrecord.MeshCenterBottomLeft.Y);
                                        break;
                                    case 7:
                                        point1 = new Point(refrecord.MapWorldCenterLocation.X, refrecord.MeshCenterTopLeft.Y);
                                        point2 = new Point(refrecord.MapWorldCenterLocation.X, refrecord.MeshCenterBottomLeft.Y);
                                        break;
                                    case 8:
                                        point1 = new Point(refrecord.MeshCenterTopLeft.X, refrecord.MeshCenterTopLeft.Y);
                                        point2 = new Point(refrecord.MeshCenterBottomRight.X, refrecord.MeshCenterBottomRight.Y);
                                        break;
                                    default:
                                        returnFlg = true;
                                        break;
                                }
                                if (!returnFlg)
                                {
                                    geoList.Add(new Point(point1.X, point1.Y));
                                    geoList.Add(new Point(point2.X, point2.Y));
                                    // Each segment becomes its own two-point LineString in the
                                    // collection.
                                    lineRings = new LineString(geoList);
                                    //配列に追加
                                    geoCollection.Collection.Add(lineRings);
                                }
                            }
                        }
                    }
                }
            }
            // The collected lines replace the data source even when none were built, which leaves
            // an empty layer.
            this.DataSource = new GeometryProvider(geoCollection.Collection);
            return returnflg;
        }

        /// <summary>
        /// メッシュ情報型
        /// </summary>
        public struct meshHeight
        {
            public double Height;
            public int Direction;

            public void Init()
            {
                Height = double.MaxValue;
                Direction = 0;
            }
        }

    }

}
