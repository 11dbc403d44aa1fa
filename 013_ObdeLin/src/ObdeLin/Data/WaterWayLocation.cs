/*
 * Identifies a waterway by mesh, grid position, edge and downstream end, compared by value.
 * GetAddWaterWayDirection works out which end of a new edge should be downstream when it is joined
 * upstream of this one: GetEnds turns both edges into corner coordinates, and the end of the new
 * edge nearer this edge's upstream end becomes its downstream end.
 */
using System.Drawing;

namespace ObdeLin.Data
{
    /// <summary>
    /// 水路の位置（メッシュ、格子上の位置、メッシュ辺、下流端）。水路エディタの選択とコピーに使う。
    /// </summary>
    public struct WaterWayLocation
    {
        /// <summary>
        /// Stored so this location's own edge ends use the mode it was created in, while the added
        /// edge uses the flag passed to GetAddWaterWayDirection.
        /// </summary>
        private readonly bool _isCraft5;

        public WaterWayLocation(int meshNumber, Point location, MeshBase.MeshDirection direction,
                                MeshBase.WaterWatDirectioin downStreamEdge, bool isCraft5)
        {
            MeshNumber = meshNumber;
            Location = location;
            Direction = direction;
            DownStreamEdge = downStreamEdge;
            _isCraft5 = isCraft5;
        }

        public WaterWayLocation(int meshNumber, int meshX, int meshY, MeshBase.MeshDirection direction,
                                MeshBase.WaterWatDirectioin downStreamEdge, bool isCraft5)
            : this(meshNumber, new Point(meshX, meshY), direction, downStreamEdge, isCraft5)
        {
        }

        /// <summary>空の情報を表すインスタンス</summary>
        public static readonly WaterWayLocation Empty =
            new WaterWayLocation(0, Point.Empty, MeshBase.MeshDirection.なし, MeshBase.WaterWatDirectioin.未設定, false);

        public bool IsEmpty
        {
            // ValueType.Equals compares every field, including _isCraft5, so a location is empty
            // only when all of them match Empty.
            get { return Equals(Empty); }
        }

        /// <summary>メッシュ番号</summary>
        public int MeshNumber { get; private set; }

        /// <summary>格子上の位置（相対横番号、相対縦番号）</summary>
        public Point Location { get; private set; }

        /// <summary>メッシュ辺</summary>
        public MeshBase.MeshDirection Direction { get; private set; }

        /// <summary>下流端</summary>
        public MeshBase.WaterWatDirectioin DownStreamEdge { get; private set; }

        /// <summary>
        /// この水路の上流側に水路を足すときの、足す水路の下流端を返す。足す水路の両端のうち、
        /// この水路の上流端（下流端が未設定なら中点）に近い方が下流端になる。
        /// </summary>
        public MeshBase.WaterWatDirectioin GetAddWaterWayDirection(Point location, MeshBase.MeshDirection direction, bool isCraft5)
        {
            PointF addI, addJ, thisI, thisJ;
            GetEnds(location, direction, isCraft5, out addI, out addJ);
            GetEnds(Location, Direction, _isCraft5, out thisI, out thisJ);
            PointF target;
            switch (DownStreamEdge)
            {
                case MeshBase.WaterWatDirectioin.I端:
                    target = thisJ;
                    break;
                case MeshBase.WaterWatDirectioin.J端:
                    target = thisI;
                    break;
                default:
                    target = new PointF((thisI.X + thisJ.X) / 2, (thisI.Y + thisJ.Y) / 2);
                    break;
            }
            // Ties go to I端. Example: this is a north edge at (0,0) with downstream I端, so target
            // is (1,0); adding the north edge at (1,0) gives addI (1,0) at distance 0 and addJ
            // (2,0) at 1, so the new edge's downstream is I端, touching this edge's upstream end.
            return Distance(addJ, target) < Distance(addI, target)
                ? MeshBase.WaterWatDirectioin.J端
                : MeshBase.WaterWatDirectioin.I端;
        }

        /// <summary>
        /// メッシュ辺の両端（格子の角の座標、縦は南向きが正）。I端は西または北の端で、
        /// 拡張モード（行を南から数える）では縦の辺の I端は南の端。
        /// </summary>
        private static void GetEnds(Point location, MeshBase.MeshDirection direction, bool isCraft5, out PointF iEnd, out PointF jEnd)
        {
            float x = location.X, y = location.Y;
            switch (direction)
            {
                case MeshBase.MeshDirection.北側:
                    // Horizontal edges return at once, so the extended-mode swap never applies to
                    // them.
                    iEnd = new PointF(x, y); jEnd = new PointF(x + 1, y);
                    return;
                case MeshBase.MeshDirection.南側:
                    iEnd = new PointF(x, y + 1); jEnd = new PointF(x + 1, y + 1);
                    return;
                case MeshBase.MeshDirection.西側:
                    iEnd = new PointF(x, y); jEnd = new PointF(x, y + 1);
                    break;
                case MeshBase.MeshDirection.東側:
                    iEnd = new PointF(x + 1, y); jEnd = new PointF(x + 1, y + 1);
                    break;
                default:
                    iEnd = jEnd = new PointF(x + 0.5f, y + 0.5f);
                    return;
            }
            if (isCraft5)
            {
                var swap = iEnd; iEnd = jEnd; jEnd = swap;
            }
        }

        private static double Distance(PointF a, PointF b)
        {
            double dx = a.X - b.X, dy = a.Y - b.Y;
            // Squared distance without a square root; only comparisons use it, and squaring keeps
            // their order.
            return dx * dx + dy * dy;
        }
    }
}
