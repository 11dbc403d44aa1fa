/*
 * Defines an axis-aligned bounding box stored as a center point and a half size rather than as
 * corners. Boxes can be built from interface values, raw numbers or two points, merged with Union,
 * and compared by value. Union treats a box whose half size equals SizeD.Empty as having no
 * extent. The IAABB getters hand back the stored center and half size through the interface types.
 */
namespace RenvoZa.Drawing.Geo {
    using System;
    using RenvoZa.Drawing;

    public struct AABB : IAABB {
        //*******************************************
        // Signature Members
        //*******************************************
        public AABB(IPointD center, ISizeD halfSize) {
            this.center = new PointD(center);
            this.halfSize = new SizeD(halfSize);
        }

        public AABB(IAABB bv) {
            this.center = new PointD(bv.GetCenter());
            this.halfSize = new SizeD(bv.GetHalfSize());
        }

        /// <summary>
        /// The numbers are stored as given: x and y become the center, and width and height become
        /// the half size without being halved.
        /// </summary>
        public AABB(double x, double y, double width, double height) {
            center = new PointD(x, y);
            halfSize = new SizeD(width, height);
        }

        public AABB(int x, int y, int width, int height) {
            this.center = new PointD(x, y);
            this.halfSize = new SizeD(width, height);
        }

        /// <summary>
        /// The box is centered at the midpoint of the two points, and its half size is half of the
        /// SizeD built from them.
        /// </summary>
        public static AABB GetAABB(IPointD p1, IPointD p2) {
            return new AABB(PointD.Middle(p1, p2), new SizeD(p1, p2)/2);
        }

        /// <summary>
        /// Returns the other operand when either box's half size equals SizeD.Empty, so an Empty
        /// box drops out of a merge. Otherwise it takes center minus and plus half size as each
        /// box's low and high corners. It then re-centers the result between the combined min and
        /// max.
        /// </summary>
        public static AABB Union(AABB bv1, AABB bv2) {
            if(bv1.halfSize == SizeD.Empty) {
                return bv2;
            }
            else if(bv2.halfSize == SizeD.Empty)   {
                return bv1;
            }
            else {
                PointD min = PointD.Min(bv1.center - bv1.halfSize, bv2.center - bv2.halfSize);
                PointD max = PointD.Max(bv1.center + bv1.halfSize, bv2.center + bv2.halfSize);
                return new AABB(
                    PointD.Middle(min, max),
                    new SizeD(min, max)/2
                );
            }
        }

        //*******************************************
        // Public Members
        //*******************************************
        public PointD Center {
            get {
                return center;
            }
            set {
                center = value;
            }
        }

        public SizeD HalfSize {
            get {
                return halfSize;
            }
            set {
                halfSize = value;
            }
        }
        public static readonly AABB Empty = new AABB(PointD.Empty, SizeD.Empty);
        public static readonly AABB Zero = new AABB(PointD.Zero, SizeD.Zero);

        //*******************************************
        // Overrides
        //*******************************************
        public static bool operator == (AABB value1, AABB value2) {
            return value1.Equals(value2);
        }

        public static bool operator != (AABB value1, AABB value2) {
            return !value1.Equals(value2);
        }

        /// <summary>
        /// Matches only an exact AABB, then compares center and half size with their own inequality
        /// operators.
        /// </summary>
        public override bool Equals(object obj) {
            if(obj == null || obj.GetType() != typeof(AABB)) {
                return false;
            }
            AABB tmp = (AABB)obj;
            if(tmp.center != this.center) {
                return false;
            }
            if(tmp.halfSize != this.halfSize) {
                return false;
            }
            return true;
        }

        public override int GetHashCode() {
            return base.GetHashCode();
        }

        public IPointD GetCenter() {
            return center;
        }

        public ISizeD GetHalfSize() {
            return halfSize;
        }

        public override string ToString() {
            return center.ToString() + halfSize.ToString();
        }

        //*******************************************
        // Members
        //*******************************************
        private PointD center;
        private SizeD halfSize;
    }
}
