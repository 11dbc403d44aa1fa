/*
 * Holds one mesh's river and channel attributes together with a pump record, a sluice record and
 * extended-mode fields for sewage and channel pipes. Init, called by the constructor, resets most
 * of these and replaces PumpData and SluiceData with new objects. ReBuildOrderDataArray resizes
 * the pump drainage series and the sluice outside water level series together, so both have one
 * length. Fields marked OptionalField let older streams deserialize, and the sluice record's
 * OnDeserialized hook replaces a null OutflowRiverSectionID with Empty.
 */
using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Windows.Forms;
using System.Security;
using System.Runtime.Serialization;
using RenvoZa;
using RenvoZa.Forms;
using ObdeLin.Class.Ixravio;

namespace ObdeLin.Data
{
    [Serializable]
    public class WaterWayDataRecord 
        : MeshBase
    {
        /// <summary>
        /// The constructor runs Init, so a new record starts with three empty entries in
        /// DownConnectWaterWay and fresh pump and sluice records.
        /// </summary>
        public WaterWayDataRecord()    
        {
            this.Init();
        }

        /// <summary>
        /// 河川水路に位置するメッシュを示す
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public MeshDirection WaterWayPosition { set; get; }

        /// <summary>
        /// 下流端メッシュへの連結水路数
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public int DownConnectWaterWayCount { set; get; }

        /// <summary>
        /// 下流端の方向
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public WaterWatDirectioin DownStreamEdge { set; get; }

        /// <summary>
        /// 下流端メッシュへの連結水路
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public List<DownConnectWaterWayRecord> DownConnectWaterWay { set; get; }

        /// <summary>
        /// 水路幅（有効河幅　＝　mhdat（河幅）×係数（低水路）×川幅）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double WaterWayWidth { set; get; }

        /// <summary>
        /// 水路長
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double WaterWayLength { set; get; }

        /// <summary>
        /// 堤防高１（左岸堤防高）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double DikeUpOrLeftHeight { set; get; }

        /// <summary>
        /// 堤防高２（　右岸堤防高）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double DikeRightOrDownHeight { set; get; }

        /// <summary>
        /// 水路敷高ｉ端　（実標高）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double WaterWayIEdgeHeight { set; get; }

        /// <summary>
        /// 水路敷高ｊ端　（実標高）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double WaterWayJEdgeHeight { set; get; }

        /// <summary>
        /// 粗度係数
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double RoughDegreeCoefficient { set; get; }

        /// <summary>
        /// 初期水深
        /// </summary>
        /// <remarks></remarks>
        public double InitialDepth { set; get; }

        /// <summary>
        /// 流入する条件の番号
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public int InflowNumber { set; get; }

        /// <summary>
        /// 水路の下流端側の区分
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public WaterWatClass WaterWayIEdgeDivision { set; get; }

        /// <summary>
        /// 水路の上流端側の区分
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public WaterWatClass WaterWayJEdgeDivision { set; get; }

        /// <summary>
        /// Replaced by a new object on every Init, so a reference taken before Init no longer
        /// follows this record.
        /// </summary>
        public WaterWayDataPumpRecord PumpData { set; get; }

        /// <summary>
        /// 樋門機場用定義ファイル
        /// </summary>
        /// <remarks></remarks>
        public WaterWayDataSluiceRecord SluiceData { set; get; }


        #region********************拡張モード用のフィールド群***********************

        /// <summary>
        /// OptionalField on the extended-mode fields lets streams that lack them deserialize; the
        /// fields then hold their type defaults, because deserialization runs neither the
        /// constructor nor Init.
        /// </summary>
        [OptionalField]
        private WaterWatDirectioin _ixravioDownStreamEdgeSewage;
        [OptionalField]
        private WaterWatDirectioin _ixravioDownStreamEdgeWaterWay;

        /// <summary>
        /// 下水部の下流端の方向
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks>2013.05.23</remarks>
        public WaterWatDirectioin IxravioDownStreamEdgeSewage
        {
            get { return _ixravioDownStreamEdgeSewage; }
            set { _ixravioDownStreamEdgeSewage = value; }
        }

        /// <summary>
        /// 水路部の下流端の方向
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks>2013.05.23</remarks>
        public WaterWatDirectioin IxravioDownStreamEdgeWaterWay
        {
            get { return _ixravioDownStreamEdgeWaterWay; }
            set { _ixravioDownStreamEdgeWaterWay = value; }
        } 

        [OptionalField]
        private bool _hasIxravioSewage;
        [OptionalField]
        private bool _hasIxravioWaterWay;

        /// <summary>
        /// 拡張モードでこのメッシュに下水道関係(水路タイプも含む)が存在するか
        /// </summary>
        /// <remarks>2013.05.23</remarks>
        public bool HasIxravioSewage
        {
            get { return _hasIxravioSewage; }
            set { _hasIxravioSewage = value; }
        }

        /// <summary>
        /// 拡張モードでこのメッシュに水路タイプが存在するか
        /// </summary>
        /// <remarks>2013.05.23</remarks>
        public bool HasIxravioWaterWay
        {
            get { return _hasIxravioWaterWay; }
            set { _hasIxravioWaterWay = value; }
        } 

        [OptionalField]
        private WaterWayDataGroup _parentRefer;  //参照した子メッシュの親
        /// <summary>
        /// 参照した子メッシュの親
        /// </summary>
        /// <remarks>2013.05.23</remarks>
        public WaterWayDataGroup ParentRefer
        {
            get { return _parentRefer; }
            set { _parentRefer = value; }
        }

        [OptionalField]
        private IxravioWaterWayAttr _ixravioWaterWayAttribute;
        /// <summary>
        /// 管路の管種別
        /// </summary>
        /// <remarks></remarks>
        public IxravioWaterWayAttr IxravioWaterWayAttribute
        {
            get { return _ixravioWaterWayAttribute; }
            set { _ixravioWaterWayAttribute = value; }
        }


        [OptionalField]
        private double _ixravioWaterWayHeight;
        /// <summary>
        /// 管路の高さ
        /// </summary>
        /// <remarks></remarks>
        public double IxravioWaterWayHeight
        {
            get { return _ixravioWaterWayHeight; }
            set { _ixravioWaterWayHeight = value; }
        }

        [OptionalField]
        private IxravioWaterWayAttr _ixravioSewageAttribute;
        /// <summary>
        /// 下水管路の管種別
        /// </summary>
        /// <remarks></remarks>
        public IxravioWaterWayAttr IxravioSewageAttribute
        {
            get { return _ixravioSewageAttribute; }
            set { _ixravioSewageAttribute = value; }
        }

        [OptionalField]
        private double _ixravioSewageHeight;
        /// <summary>
        /// 下水管路の高さ
        /// </summary>
        /// <remarks></remarks>
        public double IxravioSewageHeight
        {
            get { return _ixravioSewageHeight; }
            set { _ixravioSewageHeight = value; }
        }
        
        /// <summary>
        /// Example: arrayCount 3 leaves both PumpData.DrainageData and
        /// SluiceData.OutsideWaterLevelData as [0, 0, 0], whatever they held before.
        /// </summary>
        public void ReBuildOrderDataArray(int arrayCount)
        {
            // Zero or a negative count leaves both lists as they are instead of emptying them.
            if (arrayCount > 0)
            {
                // Both lists are cleared and refilled in the same loop, so they always end at the
                // same length; PumpData and SluiceData must not be null, which Init ensures.
                PumpData.DrainageData.Clear();
                SluiceData.OutsideWaterLevelData.Clear();
                for (int i = 0; i < arrayCount; i++)
                {
                    PumpData.DrainageData.Add(0);
                    SluiceData.OutsideWaterLevelData.Add(0);
                }
            }
        }
        #endregion********************拡張モード用のフィールド群***********************

        public void Init()
        {
            // Init never touches the sewage attribute and sewage height fields, so they keep their
            // values across a reset.
            WaterWayPosition = MeshDirection.なし;
            DownStreamEdge = WaterWatDirectioin.未設定;
            WaterWayWidth = 0;
            WaterWayLength = 0;
            DikeUpOrLeftHeight = 0;
            DikeRightOrDownHeight = 0;
            WaterWayIEdgeHeight = 0;
            WaterWayJEdgeHeight = 0;
            RoughDegreeCoefficient = 0;
            InitialDepth = 0;
            InflowNumber = 0;
            WaterWayIEdgeDivision = WaterWatClass.接続端;
            WaterWayJEdgeDivision = WaterWatClass.接続端;

            // New pump and sluice objects are created on every call, dropping any drainage or
            // water level data they held.
            PumpData = new WaterWayDataPumpRecord();
            SluiceData = new WaterWayDataSluiceRecord();
            // Only the first call, from the constructor, builds three empty connection entries; a
            // later call empties the list, leaving zero entries.
            if (DownConnectWaterWay == null)
            {
                this.DownConnectWaterWay = new List<DownConnectWaterWayRecord>(3);
                for (int i = 0; i < 3; i++)
                {
                    DownConnectWaterWayRecord record = new DownConnectWaterWayRecord();
                    DownConnectWaterWay.Add(record);
                }
            }
            else
                DownConnectWaterWay.Clear();

            //拡張モード用
            _ixravioWaterWayAttribute = IxravioWaterWayAttr.Nothing;
            _ixravioWaterWayHeight = 0;
            _parentRefer = null;
            _hasIxravioSewage = false;
            _hasIxravioWaterWay = false;
            _ixravioDownStreamEdgeSewage = WaterWatDirectioin.未設定;
            _ixravioDownStreamEdgeWaterWay = WaterWatDirectioin.未設定;
        }
    }

    /// <summary>
    /// 樋門機場用定義ファイル
    /// </summary>
    /// <remarks></remarks>
    [Serializable]
    public class WaterWayDataSluiceRecord
        : RecordBase
    {
        /// <summary>
        /// The constructor runs Init, so OutsideWaterLevelData is never null on a new record and
        /// OutflowRiverSectionID starts as Empty.
        /// </summary>
        public WaterWayDataSluiceRecord()
        {
            Init();
        }

        /// <summary>
        /// Backing field for InstitutionDirection; OptionalField lets streams that lack it still
        /// deserialize.
        /// </summary>
        [OptionalField]
        MeshBase.BasePresence institutionDirection;

        /// <summary>
        /// 樋門機場を設置する場合はtrue,設置しない場合はfalse
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public MeshBase.BasePresence InstitutionPresence { get; set; }

        /// <summary>
        /// 樋門をメッシュに設置する方向
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public MeshBase.BasePresence InstitutionDirection
        {
            get { return institutionDirection; }
            set { institutionDirection = value; }
        }

        /// <summary>
        /// 流出先の区分、関連河川／水路番号と断面番号
        /// 
        /// </summary>
        /// <remarks></remarks>
        public MeshBase.DrainageClass DrainageDivision { get; set; }

        /// <summary>
        /// 樋門の分割数
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public int DrainageSplitNumber { get; set; }

        /// <summary>
        /// 樋門の流出先となる河川の断面
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public RiverSection OutflowRiverSection { get; set; }

        /// <summary>
        /// Set to Empty by Init, and by OnDeserialized when it comes back null, so code reading it
        /// after construction or load gets Empty rather than null.
        /// </summary>
        public ObjectId<RiverSection> OutflowRiverSectionID { get; set; }
        

        /// <summary>
        /// 樋門の設置高（標準高）
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double SluiceFloorHeight { get; set; }

        /// <summary>
        /// 樋門の幅（一門あたりの幅)
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double SluiceWidth { get; set; }

        /// <summary>
        /// 樋門の高さ
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public double SluiceHeight { get; set; }

        /// <summary>
        /// 断面水位t-30h,t-20hのときtrue
        /// </summary>
        /// <remarks></remarks>
        public bool UseOutsideWaterLevelData { get; set; }

        /// <summary>
        /// 外水位配列。List<mesh> OrderDataArray(L029hs)->OrderDataArray
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public List<double> OutsideWaterLevelData { get; set; }

        /// <summary>
        /// 樋門の外水位の個数
        /// (D@Obnodor3.1.0)
        /// </summary>
        /// <remarks></remarks>
        public int OutsideWaterLevelNumber { get; set; }



        public void Init()
        {
            //樋門
            UseOutsideWaterLevelData = false;
            InstitutionPresence = MeshBase.BasePresence.なし;
            DrainageDivision = MeshBase.DrainageClass.未設定;
            DrainageSplitNumber = 0;
            SluiceFloorHeight = 0;
            SluiceWidth = 0;
            SluiceHeight = 0;
            OutsideWaterLevelNumber = 0;
            // Creates the list on the first call and only clears it afterwards;
            // OutsideWaterLevelNumber is zeroed separately and is not derived from the list.
            if (OutsideWaterLevelData == null)
                OutsideWaterLevelData = new List<double>();
            else
                OutsideWaterLevelData.Clear();
            OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
            InstitutionDirection = MeshBase.BasePresence.なし;
        }

        /// <summary>
        /// Runs after the formatter has filled the fields, since the constructor and Init do not
        /// run on load.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(System.Runtime.Serialization.StreamingContext sc)
        {
            if (this.OutflowRiverSectionID == null)
                this.OutflowRiverSectionID = ObjectId<RiverSection>.Empty;
        }
    }
}
