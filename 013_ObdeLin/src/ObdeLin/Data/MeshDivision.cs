/*
 * Holds settings for a rectangular mesh: four corner points, a coordinate id, division counts in x
 * and y, a cell width and height, and a fit flag. The constructor fills all of them through Init.
 */
using System;

namespace ObdeLin.Data
{
    [Serializable]
    public class MeshDivision : RecordBase
    {
        /// <summary>
        /// Marked optional so that serialized data lacking this field still deserializes. In that
        /// case the field stays false, because deserialization does not run the constructor or its
        /// Init default of true.
        /// </summary>
        [System.Runtime.Serialization.OptionalField(VersionAdded = 2)]
        private bool _isFitWidthAndHeight;

        #region Public Property

        public int CoordinateId { get; set; }
        public SharpMap.Geometries.Point TopLeft { get; set; }
        public SharpMap.Geometries.Point TopRight { get; set; }
        public SharpMap.Geometries.Point BotoomLeft { get; set; }
        public SharpMap.Geometries.Point BotoomRight { get; set; }
        public int DivisionCountX { get; set; }
        public int DivisionCountY { get; set; }
        public double DivisionWidth { get; set; }
        public double DivisionHeight { get; set; }
        /// <summary>図のサイズにあわせる</summary>
        public bool IsFitWidthAndHeight
        {
            get { return _isFitWidthAndHeight; }
            set { _isFitWidthAndHeight = value;}
        }
        #endregion

        // ==================================================
        // コンストラクタ
        // ==================================================

        public MeshDivision()
        {
            Init();
        }

        /// <summary>
        /// The defaults are id -1, all corners at the origin, one division each way, and a 50 by 50
        /// size.
        /// </summary>
        private void Init()
        {
            CoordinateId = -1;
            TopLeft = new SharpMap.Geometries.Point(0.0d, 0.0d);
            TopRight = new SharpMap.Geometries.Point(0.0d, 0.0d);
            BotoomLeft = new SharpMap.Geometries.Point(0.0d, 0.0d);
            BotoomRight = new SharpMap.Geometries.Point(0.0d, 0.0d);
            DivisionCountX = 1;
            DivisionCountY = 1;
            DivisionHeight = 50;
            DivisionWidth = 50;
            _isFitWidthAndHeight = true;
        }
    }
}
