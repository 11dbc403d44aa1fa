/*
 * Collects rubber-band vertices and turns them into geometries that a VectorLayer can show.
 * Callers add points with AddPoint, then call MakeFeature to rebuild the shared geometries list,
 * then call SetDataSource to put that list behind a layer through a GeometryProvider.
 * PolygonRubberBandProvider makes a Polygon once ClosePolygon has appended the first point again,
 * and a LineString before that. PolylineBandProvider always makes a LineString. Both add a Point
 * at the last vertex and use a blue style with a translucent fill.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using SharpMap.Geometries;
using Point = SharpMap.Geometries.Point;
using SharpMap.Data.Providers;
using SharpMap.Styles;

namespace SharpMap.Layers {
    internal class RubberBandClass {
        public RubberBandClass() {

        }
    }

    /// <summary>
    /// RubberBandを表示するプロバイダーの基底
    /// </summary>
    public class RubberBandProvider {
        /// <summary>
        /// Created empty here and rebuilt by the subclasses in MakeFeature.
        /// </summary>
        protected IList<Geometry> geometries;
        protected RubberBandProvider() {
            this.geometries = new List<Geometry>();
        }

        /// <summary>
        /// スタイル
        /// </summary>
        public VectorStyle Style { get; protected set; }

        /// <summary>
        /// Geometryリスト
        /// </summary>
        public IList<Geometry> Geometries {
            get {
                return geometries;
            }
        }

        /// <summary>
        /// Geometryをクリアする
        /// </summary>
        public void Clear() {
            this.geometries.Clear();
        }

        /// <summary>
        /// プロバイダーをレイヤに設定する。
        /// </summary>
        /// <param name="layer">プロバイダーを設定するレイヤー</param>
        public void SetDataSource(VectorLayer layer) {
            // Does nothing on a null list or layer, leaving the layer's DataSource as it was.
            if (this.geometries == null)
                return;
            if (layer == null)
                return;

            layer.DataSource = new GeometryProvider(this.geometries);            
        }
      
    }

    public class PolygonRubberBandProvider : RubberBandProvider {
        IList<Point> points;

        public PolygonRubberBandProvider() {
            this.points = new List<Point>();

            // Line and Outline end up as the same Pen object, so a colour or width change on one
            // shows on both. The code relies on a new VectorStyle already holding a Line pen.
            this.Style = new VectorStyle();
            this.Style.Line.Color = Color.FromArgb(200, Color.Blue);
            this.Style.Line.Width = 3f;
            this.Style.Outline = this.Style.Line;
            this.Style.EnableOutline = true;
            this.Style.Fill = new SolidBrush(Color.FromArgb(80, Color.Blue));
        }

        /// <summary>
        /// 記憶しているポイントをクリアする
        /// </summary>
        public void ClearPoints() {
            this.points.Clear();
        }

        /// <summary>
        /// 記憶しているポイント
        /// </summary>
        public IList<Point> Points {
            get {
                return this.points;
            }
        }

        /// <summary>
        /// ポイントを追加する
        /// </summary>
        /// <param name="p">追加するポイント</param>
        public void AddPoint(Point p) {
            // Only consecutive duplicates are dropped: A, A, B stores A, B, while A, B, A keeps
            // all three.
            if (this.points.Count == 0) {
                this.points.Add(p);
            } else {
                if (!this.points.Last().Equals(p))
                    this.points.Add(p);
            }
        }

        /// <summary>
        /// 最後に記憶されたポイントを除く
        /// </summary>
        public void RemoveLastPoint() {
            if (0 < points.Count) {
                this.points.RemoveAt(this.points.Count - 1);
            }
        }

        /// <summary>
        /// 記憶しているポイントからGeometryを作成する
        /// </summary>
        public void MakeFeature() {
            // Geometries are rebuilt from scratch on every call. With no points, the list is left
            // empty.
            this.Clear();

            if (this.points.Count == 0)
                return;

            // After adding A, B and C and calling ClosePolygon, the list is A, B, C, A, so last
            // equals first and a Polygon is made. Otherwise the points form an open LineString.
            if (this.points.Last().Equals(this.points.First())) {
                this.geometries.Add(new Polygon(new LinearRing(this.points)));
            } else {
                this.geometries.Add(new LineString(this.points));
            }

            // The last vertex is added again as a separate Point built from its coordinates.
            this.geometries.Add(new Point(this.points.Last().X, this.points.Last().Y));
        }

        /// <summary>
        /// ポリゴンの終点を記憶する
        /// </summary>
        /// <returns>終点に十分なポイントが記憶されていればtrue</returns>
        public bool ClosePolygon() {
            // Requires at least three stored points. With two or fewer, nothing is appended and
            // false is returned.
            if (2 < this.points.Count) {
                this.points.Add(this.points[0]);
                return true;
            } else {
                return false;
            }
        }
    }

    /// <summary>
    /// ポリラインのRubberBandを表示するプロバイダ
    /// </summary>
    public class PolylineBandProvider : RubberBandProvider {
        private IList<Point> _points;
        public PolylineBandProvider() {
            this._points = new List<Point>();

            this.Style = new VectorStyle();
            this.Style.Line.Color = Color.FromArgb(200, Color.Blue);
            this.Style.Line.Width = 3f;
            // Line and Outline share one Pen, as in the polygon provider.
            this.Style.Outline = this.Style.Line;
            this.Style.EnableOutline = true;
            this.Style.Fill = new SolidBrush(Color.FromArgb(80, Color.Blue));
        }

        /// <summary>
        /// 記憶しているポイントのリスト
        /// </summary>
        public IList<Point> Points {
            get {
                return this._points;
            }
        }

        /// <summary>
        /// ポイントを記憶する
        /// </summary>
        /// <param name="p">記憶するポイント</param>
        public void AddPoint(Point p) {
            if (this._points.Count == 0) {
                this._points.Add(p);
            } else {
                if (!this._points.Last().Equals(p))
                    this._points.Add(p);
            }
        }

        /// <summary>
        /// 最後に記憶されたポイントを除く
        /// </summary>
        public void RemoveLastPoint() {
            if (_points.Count > 0) {
                this._points.RemoveAt(this._points.Count - 1);
            }
        }

        /// <summary>
        /// 記憶しているポイントからGeometryを作成する
        /// </summary>
        public void MakeFeature() {
            this.Clear();

            if (this._points.Count == 0)
                return;
            // Any non-empty list gives a LineString, even a single point, followed by a Point at
            // the last vertex.
            this.geometries.Add(new LineString(this._points));
            this.geometries.Add(new Point(this._points.Last().X, this._points.Last().Y));

        }
    }
}
