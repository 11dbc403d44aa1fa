/*
 * Describes a second-mesh rectangle that keeps all four corners, its mesh code and the altitude
 * points inside it. It builds on the base rectangle from its bottom-left and top-right corners,
 * and a shared Empty instance stands for "no rectangle".
 */
using System.Collections.Generic;
using RenvoZa.Gis;

namespace ObdeLin.Class.GisDataParser
{
    /// <summary>
    /// ２次メッシュ領域の分類プロパティ
    /// </summary>
    public class BL2ndMeshRectangle : RenvoZa.Gis.BLRectangle
    {
        public BL2ndMeshRectangle(BLPoint topLeft, BLPoint topRight, BLPoint bottomRight, BLPoint bottomLeft)
            : base(bottomLeft, topRight)
        {
            // TopRight is not set here.
            this.TopLeft = topLeft;
            this.BottomRight = bottomRight;
            this.BottomLeft = bottomLeft;
        }

        /// <summary>
        /// A rectangle counts as empty only if it is the shared Empty instance. A separately built
        /// rectangle with all-null corners and an empty code still reports false.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return object.ReferenceEquals(this, Empty);
            }
        }

        /// <summary>
        /// 空のBl矩形
        /// </summary>
        public static readonly BL2ndMeshRectangle Empty = new BL2ndMeshRectangle(null, null, null, null)
        {
            MeshCode = "",
            TopLeft = null,
            TopRight = null,
            BottomLeft = null,
            BottomRight = null,
            AltitudeInRectangle = null
        };

        /// <summary>
        /// メッシュコード
        /// </summary>
        public string MeshCode { get; set; }
        public BLPoint TopLeft { get; set; }
        public BLPoint BottomRight { get; set; }

        /// <summary>
        /// 矩形領域内の標高値
        /// </summary>
        public List<AltitudePoint> AltitudeInRectangle { get; set; }
    }
}
