namespace Dorlevel.AreaCheckLib.DataClass
{
    /// <summary>
    /// 図形上の1頂点
    /// </summary>
    public class GeomertyPoint
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeomertyPoint()
        {
            //初期化
            Init();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GeomertyPoint(double locationX, double locationY)
        {
            //初期化
            LocationX = locationX;
            // This constructor sets both coordinates directly and does not call Init, so the given
            // values are never overwritten by the zero reset.
            LocationY = locationY;
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~GeomertyPoint()
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Init()
        {
            // Init resets the point to the origin, so a reused point reads as (0, 0), not as its
            // previous location.
            LocationX = 0;
            LocationY = 0;
        }

        //地点座標X
        public double LocationX{get;set;}
        //地点座標Y
        public double LocationY { get; set; }
    }
}
