/*
 * Holds the choices made in a bulk waterway entry. There is a flag for whether each of height,
 * width, initial depth and inflow is applied, along with the values to apply. The ground altitude
 * range goes to the base constructor, and the two altitude getters read base fields that are not
 * set here. Initialize turns every flag on except IsWaterWayHeightOfAlti, and sets every value to
 * the minimum of its type.
 */
using ObdeLin.Class.AssistEdit;

namespace ObdeLin.Class
{
    /// <summary>
    /// 「水路條_データ 一括入力」にてユーザーが入力した情報を一時的に保持する
    /// </summary>
    public class WaterWayBulkConfig : BulkConfigBase
    {
        /// <summary>
        /// [水路敷 高さ (m)]へ指定値を入力するか ?;
        /// </summary>
        public bool IsWaterWayHeight { get; set; }

        public bool IsWaterWayHeightOfAlti { get; set; }

        /// <summary>
        /// 指定する標高の最小値(PointADVSの標高値)
        /// </summary>
        public double GroundAltiStart { get { return _groundAltiStart; } }

        /// <summary>
        /// 指定する標高の最大値(PointADVSの標高値)
        /// </summary>
        public double GroundAltiEnd { get { return _groundAltiEnd; } }

        /// <summary>
        /// 設定する水路敷高さ (m) ( 標高の最小値に対して入力する値 )
        /// </summary>
        public double WaterWayHeightStart { get; set; }

        /// <summary>
        /// 設定する水路敷高さ (m) ( 標高の最大値に対して入力する値 )
        /// </summary>
        public double WaterWayHeightEnd { get; set; }

        public bool IsWaterWayWidth { get; set; }

        public bool IsWaterWayWidthBulk { get; set; }

        /// <summary>
        /// 標高の最小値となるメッシュへ指定する、水路敷幅
        /// </summary>
        public double WaterWayWidthStart { get; set; }

        /// <summary>
        /// 標高の最大値となるメッシュへ指定する、水路敷幅
        /// </summary>
        public double WaterWayWidthEnd { get; set; }

        /// <summary>
        /// 初期水位として設定する?...
        /// </summary>
        public bool IsInitialDepth { get; set; }

        /// <summary>
        /// 初期水位として設定する 初期水位(m)
        /// </summary>
        public double InitialDepth { get; set; }

        /// <summary>
        /// 流入量として設定するか
        /// </summary>
        public bool IsInflowRate { get; set; }

        /// <summary>
        /// 流入量として設定する 流入量 (m3/s)
        /// </summary>
        public int InflowRate { get; set; }


        protected override void Initialize()
        {
            IsWaterWayHeight = true;
            IsWaterWayHeightOfAlti = false;
            WaterWayHeightStart = double.MinValue;
            WaterWayHeightEnd = double.MinValue;

            IsWaterWayWidth = true;
            IsWaterWayWidthBulk = true;
            WaterWayWidthStart = double.MinValue;
            WaterWayWidthEnd = double.MinValue;

            WaterWayHeightStart = double.MinValue;

            IsInitialDepth = true;
            InitialDepth = double.MinValue;

            IsInflowRate = true;
            // InflowRate is an int, so its starting value is int.MinValue rather than
            // double.MinValue.
            InflowRate = int.MinValue;
        }

        /// <summary>
        /// Both altitudes go straight to the base constructor, and this class adds no check on
        /// their order.
        /// </summary>
        public WaterWayBulkConfig(double groundAltiStart, double groundAltiEnd):base(groundAltiStart, groundAltiEnd)
        {
        }
    }
}
