/*
 * Holds one shared table of feature switches, which says which input data the screens enable for
 * the current analysis type, along with the application edition. The static constructor builds the
 * single instance with the inner-and-outer water edition. SetAppEdition can change the edition,
 * but GetInstance writes the inner-and-outer edition back on every call, so a value set earlier
 * lasts only until the next GetInstance. Update stores the analysis type and sets all ten data
 * flags for each of the four known types.
 */
using ObdeLin;

namespace ObdeLin.Data
{
    /// <summary>
    /// 機能サポートクラス
    /// </summary>
    public class FunctionsTable
    {
        /// <summary>
        /// １つしか生成しない制限を付ける
        /// </summary>
        private static FunctionsTable instance = null ;

        /// <summary>
        /// 画面が使う版の呼び名。どちらも河川を扱わない内水編で、排出先は域外に固定される。
        /// </summary>
        public static class AppEdition
        {
            /// <summary>
            /// Both names resolve to the same inner-water edition value, so code comparing against
            /// either sees the same edition.
            /// </summary>
            public const ApplicationEditon Normal = ApplicationEditon.内水編;
            public const ApplicationEditon VersionLite = ApplicationEditon.内水編;
        }

        /// <summary>
        /// 静的初期化
        /// </summary>
        static FunctionsTable()
        {
            // Runs once before any member of the class is used, so instance is never null when
            // SetAppEdition or GetInstance reads it.
            instance = new FunctionsTable();
            // 基本形は、内外水対応
            instance.ApplicationEdition = ApplicationEditon.内外水編;
        }

        /// <summary>
        /// 版を設定
        /// </summary>
        /// <param name="newEdition">新しい版</param>
        public static void SetAppEdition(ApplicationEditon newEdition) {
            instance.ApplicationEdition = newEdition;
        }

        /// <summary>
        /// インスタンスを返す
        /// </summary>
        /// <returns>唯一のインスタンス</returns>
        public static FunctionsTable GetInstance()
        {
            // Resets the edition on every call, so a caller that needs another edition has to call
            // SetAppEdition after getting the instance.
            instance.ApplicationEdition = ApplicationEditon.内外水編;
            return instance;
        }

        /// <summary>
        /// アプリケーションの版
        /// </summary>
        public ApplicationEditon ApplicationEdition { get; private set; }

        
        /// <summary>
        /// 解析種別
        /// </summary>
        public ProjectStatTable.AnalyzeClassSet AnalyzeClass { get; set; }

        /// <summary>
        /// 降雨データ
        /// </summary>
        public bool RainData { get; set; }

        /// <summary>
        /// 河道水位
        /// １次元河道形状
        /// ２次元メッシュ
        /// </summary>
        public bool EmbankmentData { get; set; }

        /// <summary>
        /// ポンプ
        /// 筒庫構造と運用制御
        /// 流る計算制御ポンプ設定
        /// 河道水位
        /// １次元河道形状
        /// ２次元メッシュ
        /// </summary>
        public bool PumpData { get; set; }
                
        /// <summary>
        /// 樋門・樋管
        /// 流とう堤内水位
        /// 樋門・樋管堤防天端高
        /// 流れ計算用樋門・樋管設定
        /// 河道水位
        /// １次元河道形状
        /// ２次元メッシュ
        /// </summary>
        public bool WaterWayData { get; set; }

        /// <summary>
        /// マンホールデータ
        /// 管路設計
        /// 下水環境情報
        /// マンホール
        /// マンホール(放流先データ)
        /// 河道水位
        /// １次元河道形状
        /// ２次元メッシュ
        /// </summary>
        public bool DrainData { get; set; }

#region 河道・ポンプ・樋門関係のデータ整理

        /// <summary>
        /// 河道水位データ
        /// 河道横断形状
        /// 河道選択高さ参照
        /// 水圏－河道結合（合流点）
        /// 水圏－河道結合（放流点）
        /// </summary>
        public bool RiverChannelData { get; set; }

        /// <summary>
        /// 水圏－河道結合（合流点）[水理－管渠（底）合流点]
        /// </summary>
        public bool DuctLineButtomToRiverChannel { get; set; }

        /// <summary>
        /// 水圏－河道結合（合流点）[ポンプ施設－河道合流点]
        /// </summary>
        public bool PumpToRiverChannel { get; set; }
        
        /// <summary>
        /// 水圏－河道結合（合流点）[水路系ポンプ施設－河道合流点]
        /// </summary>
        public bool WaterWayPumpToRiverChannel { get; set; }

        /// <summary>
        /// 水圏－河道結合（合流点）[樋門・樋管－河道合流点]
        /// </summary>
        public bool SuliceGateToRiverChannel { get; set; }

#endregion


    #region 解析条件で機能を統括制御
        /// <summary>
        /// 解析種別に応じて機能の有効・無効を切り替える
        /// </summary>
        /// <param name="analyzeClass">解析種別</param>
        public void Update(
            ProjectStatTable.AnalyzeClassSet analyzeClass)
        {
            AnalyzeClass = analyzeClass;
            switch (analyzeClass)
            {
                // Inner water only: rain, embankment, pump, waterway and drain data are on, and
                // every river-channel flag is off.
                case ProjectStatTable.AnalyzeClassSet.内水:
                    RainData = true;
                    EmbankmentData = true;
                    PumpData = true;
                    WaterWayData = true;
                    DrainData = true;
                    RiverChannelData = false;
                    DuctLineButtomToRiverChannel = false;
                    PumpToRiverChannel = false;
                    WaterWayPumpToRiverChannel = false;
                    SuliceGateToRiverChannel = false;
                    break;
                // Outer water: rain and drain data are off, river-channel data and the pump,
                // waterway-pump and sluice-gate links to it are on, and the bottom-duct link stays
                // off.
                case ProjectStatTable.AnalyzeClassSet.外水:
                    RainData = false;
                    EmbankmentData = true;
                    PumpData = true;
                    WaterWayData = true;
                    DrainData = false;
                    RiverChannelData = true;
                    DuctLineButtomToRiverChannel = false;
                    PumpToRiverChannel = true;
                    WaterWayPumpToRiverChannel = true;
                    SuliceGateToRiverChannel = true;
                    break;
                // Inner and outer water together: all ten flags are on.
                case ProjectStatTable.AnalyzeClassSet.内外水:
                    RainData = true;
                    EmbankmentData = true;
                    PumpData = true;
                    WaterWayData = true;
                    DrainData = true;
                    RiverChannelData = true;
                    DuctLineButtomToRiverChannel = true;
                    PumpToRiverChannel = true;
                    WaterWayPumpToRiverChannel = true;
                    SuliceGateToRiverChannel = true;
                    break;
                // River water level only: RiverChannelData is the one flag left on, e.g. RainData
                // false and RiverChannelData true.
                case ProjectStatTable.AnalyzeClassSet.河道水位:
                    RainData = false;
                    EmbankmentData = false;
                    PumpData = false;
                    WaterWayData = false;
                    DrainData = false;
                    RiverChannelData = true;
                    DuctLineButtomToRiverChannel = false;
                    PumpToRiverChannel = false;
                    WaterWayPumpToRiverChannel = false;
                    SuliceGateToRiverChannel = false;
                    break;
                // Any other value changes only AnalyzeClass; every flag keeps whatever an earlier
                // Update set, or false on a fresh instance.
                default:
                    break;
            }
        }
        #endregion
    }
}
