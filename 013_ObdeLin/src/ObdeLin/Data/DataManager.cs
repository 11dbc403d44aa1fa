/*
 * Holds a project's input tables in one serializable object and keeps the tables that depend on
 * each other in step. The constructor builds all tables through Init and IxravioInit. The engine
 * setting (Obnodor2 or XIxravio) then decides which path InitOrderTimeArray and
 * MeshDependenceDataInitializeCheck take. Under Obnodor2 the time axis is a flat DateTimeArray
 * built from InputOrderCount and TimeDefinition. Under XIxravio the rain, tide, pump, sluice and
 * outflow tables are each rebuilt from IxravioDataInterval. Map layers sit in MapManager and are
 * looked up through keys parsed by DecodeLayerKey, and MeshDependenceDataInitialize resets the
 * data that refers to mesh numbers.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ObdeLin.Data.Map;
using System.Runtime.Serialization;
using SharpMap.Rendering.Thematics;
using SharpMap.Geometries;

using ObdeLin.Class;
using ObdeLin.Class.Ixravio;
using SharpMap;

namespace ObdeLin.Data
{
    /// <summary>
    /// Obnodor Editorのデータマネージャの機能を持ったクラス
    /// </summary>
    [Serializable]
    public class DataManager
    {
        #region フィールド変数

        // 解析エンジンの種類（旧：OBNODOR，新：zalbeto）

        /// <summary>解析エンジンの種類（旧：OBNODOR＝Obnodor2，新：zalbeto＝XIxravio，)</summary>
        [OptionalField]
        private AnalyzeEngine _engineClass;

        /// <summary>
        /// These fields are OptionalField and are set by the constructor. A deserializing formatter
        /// does not run constructors, so a stream without one of them leaves that field null.
        /// </summary>
        [OptionalField]
        private CalcCondition _ixravioCalcConitions;
        [OptionalField]
        private IxravioTimeScale _ixravioDataInterval;

        // 降雨データ
        [OptionalField]
        private IxravioRainFall _ixravioRainFall;
        // 潮位データ
        [OptionalField]
        private IxravioSeaTide _ixravioSeaTide;
        // 固定水位データ
        [OptionalField]
        private IxravioFixedWaterLv _ixravioFixedWaterLevel;

        // 機場データ
        [OptionalField]
        private PumpDataTable _ixravioWaterWayPumpBase; // 内水排水用
        [OptionalField]
        private PumpDataTable _ixravioSewagePumpBase; // 下水排水用



        /// <summary>地図情報管理生成リスト</summary>
        public List<LayerBase> MapManager;

        /// <summary>メッシュ図形要素データ</summary>
        public MeshDataTable MeshMapData = new MeshDataTable();


        #endregion


        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DataManager()
        {
            // A fresh project starts on the Obnodor2 engine; Init and IxravioInit then create
            // every table, so no property is null after construction.
            this._engineClass = AnalyzeEngine.Obnodor2;
            this.Init();

            this.IxravioInit();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 岡部用の排水ポンプ場データ
        /// </summary>
        public PumpDataTable IxravioWaterWayPumpBase
        {
            get
            {
                return this._ixravioWaterWayPumpBase;
            }
            set
            {
                this._ixravioWaterWayPumpBase = value;
            }
        }

        /// <summary>
        /// 岡部用の雨水排水用ポンプ場データ
        /// </summary>
        public PumpDataTable IxravioSewagePumpBase
        {
            get
            {
                return this._ixravioSewagePumpBase;
            }
            set
            {
                this._ixravioSewagePumpBase = value;
            }

        }

        /// <summary>
        /// 解析エンジンの種類（旧：OBNODOR＝Obnodor2，新：zalbeto＝XIxravio，)
        /// </summary>
        public Class.AnalyzeEngine EngineClass
        {
            get
            {
                return _engineClass;

            }
            // Setting the engine rebuilds no table. It only changes which branch
            // InitOrderTimeArray and MeshDependenceDataInitializeCheck take from then on, and
            // whether MeshDependenceDataInitialize removes manholes or only unlinks them.
            set
            {
                _engineClass = value;
            }

        }
        public CalcCondition IxravioCalcConitions
        {
            get
            {
                return this._ixravioCalcConitions;
            }
            set
            {
                this._ixravioCalcConitions = value;
            }
        }
        /// <summary>
        /// Supplies the start time, the period in hours and the per-table intervals that every
        /// InitIxravio method reads. A change here takes effect only at the next such call.
        /// </summary>
        public IxravioTimeScale IxravioDataInterval
        {
            get
            {
                return this._ixravioDataInterval;
            }
            set
            {
                this._ixravioDataInterval = value;
            }
        }
        /// <summary>
        /// InitIxravioRainFall replaces this object rather than clearing it, so a reference
        /// obtained earlier keeps pointing at the previous table.
        /// </summary>
        public IxravioRainFall IxravioRainFall
        {
            get
            {
                return this._ixravioRainFall;
            }
            set
            {
                this._ixravioRainFall = value;
            }
        }
        /// <summary>
        /// InitIxravioSeaTide likewise replaces this object instead of clearing it.
        /// </summary>
        public IxravioSeaTide IxravioSeaTide
        {
            get
            {
                return this._ixravioSeaTide;
            }
            set
            {
                this._ixravioSeaTide = value;
            }
        }
        public IxravioFixedWaterLv IxravioFixedWaterLv
        {
            get
            {
                return this._ixravioFixedWaterLevel;
            }
            set
            {
                this._ixravioFixedWaterLevel = value;
            }
        }

        /// <summary>
        /// Gives each XIxravio field a new object and is called from the constructor.
        /// </summary>
        private void IxravioInit()
        {
            this._ixravioCalcConitions = new CalcCondition();
            this._ixravioDataInterval = new IxravioTimeScale();
            this._ixravioRainFall = new IxravioRainFall();
            this._ixravioSeaTide = new IxravioSeaTide();
            this._ixravioFixedWaterLevel = new IxravioFixedWaterLv();
            this._ixravioWaterWayPumpBase = new PumpDataTable();
            this._ixravioSewagePumpBase = new PumpDataTable();
        }

        /// <summary>
        /// メッシュ分割に関するデータ
        /// </summary>
        public MeshDivision MeshDivInfo
        {
            get;
            set;
        }
        /// <summary>
        /// プロジェクトの状態を定義するデータ
        /// </summary>
        public ProjectStatTable ProjectStat
        {
            get;
            set;
        }
        /// <summary>
        /// 河道データ
        /// </summary>
        public RiverChannelTable RiverChannelTbl
        {
            get;
            set;
        }
        /// <summary>
        /// 河道分合
        /// </summary>
        public RiverSplitTable RiverSplit
        {
            get;
            set;
        }
        /// <summary>
        /// 川の流れ
        /// </summary>
        public RiverNetTable RiverNet
        {
            get;
            set;
        }
        /// <summary>
        /// 上流端の境界条件
        /// </summary>
        public UpEdgeTable UpEdgeData
        {
            get;
            set;
        }
        /// <summary>
        /// 下流端の境界条件情報
        /// </summary>
        public DownEdgeTable DownEdgeData
        {
            get;
            set;
        }
        /// <summary>
        /// 水位の初期条件
        /// </summary>
        public InitWaterLevelTable InitWaterLv
        {
            get;
            set;
        }
        /// <summary>
        /// 堤防決壊地点情報
        /// </summary>
        public BreakDikeTable BreakDikeData
        {
            get;
            set;
        }
        /// <summary>
        /// 堤防断面
        /// </summary>
        public DikeTable DikeData
        {
            get;
            set;
        }
        /// <summary>
        /// 調整池諸量
        /// </summary>
        public AdjustmentPondTable AdPondData
        {
            get;
            set;
        }
        /// <summary>
        /// 横流入
        /// </summary>
        public WideInFlowTable WideInFlow
        {
            get;
            set;
        }
        /// <summary>
        /// 降雨強度
        /// </summary>
        public RainDataTable RainInfo
        {
            get;
            set;
        }
        /// <summary>
        /// ダミーメッシュ
        /// </summary>
        public DummyMeshTable DmyMesh
        {
            get;
            set;
        }
        /// <summary>
        /// 堤内地破堤区間
        /// </summary>
        public EmbankmentTable Enbankment
        {
            get;
            set;
        }
        /// <summary>
        /// 内水ポンプ場諸量
        /// </summary>
        public PumpDataTable PumpData
        {
            get;
            set;
        }
        /// <summary>
        /// 排水機場諸量
        /// </summary>
        public WaterWayDataTable WaterWayData
        {
            get;
            set;
        }
        /// <summary>
        /// 排水機場ポンプ場
        /// </summary>
        public WaterWayPumpTable WaterwayPumpData
        {
            get;
            set;
        }
        /// <summary>
        /// 管路上端水位
        /// </summary>
        public DuctLineTable DuctLine
        {
            get;
            set;
        }
        /// <summary>
        /// マンホール要素
        /// </summary>
        public ManHoleDataTable ManHoleData
        {
            get;
            set;
        }
        /// <summary>
        /// 管きょ底高水位
        /// </summary>
        public DuctLineBottomDataTable DuctLineBottomData
        {
            get;
            set;
        }
        /// <summary>
        /// 管きょポンプ場
        /// </summary>
        public DuctLinePumpTable DuctLinePump
        {
            get;
            set;
        }
        /// <summary>
        /// 時間定義
        /// </summary>
        public TimeDefinitionTable TimeDefinition
        {
            get;
            set;
        }
        /// <summary>
        /// 入力データのカウント情報（タイム時系列情報）
        /// </summary>
        public InputOrderCountTable InputOrderCount
        {
            get;
            set;
        }
        /// <summary>
        /// 下水道の計算システム用の設定値
        /// </summary>
        public SewerCalcParamTable SewerCalcParam
        {
            get;
            set;
        }

        /// <summary>
        /// プロパティとして使用するデータ要請数
        /// </summary>
        public int RequestCount
        {
            get
            {
                // Not stored: each read goes through to InputOrderCount, so it follows any later
                // change to InputCount.
                return InputOrderCount.InputCount;
            }
        }

        /// <summary>
        /// 時系列の時間軸リスト
        /// </summary>
        public List<DateTime> DateTimeArray { get; set; }


        #endregion

        #region メソッド

        /// <summary>
        /// Nilimインスタンスを生成する
        /// 生成後は全プロパティをインスタンス化する
        /// </summary>
        private void Init()
        {



            // 解析の対象
            MeshDivInfo = new MeshDivision();
            ProjectStat = new ProjectStatTable();


            // An existing list is cleared in place rather than replaced, so code that already
            // holds the list reference sees it empty.
            if (MapManager == null)
            {
                MapManager = new List<LayerBase>();
            }
            else
            {
                MapManager.Clear();
            }




            // 全種ファイル
            RiverChannelTbl = new RiverChannelTable();
            RiverNet = new RiverNetTable();
            RiverSplit = new RiverSplitTable();

            UpEdgeData = new UpEdgeTable();
            DownEdgeData = new DownEdgeTable();
            InitWaterLv = new InitWaterLevelTable();
            BreakDikeData = new BreakDikeTable();
            DikeData = new DikeTable();
            AdPondData = new AdjustmentPondTable();
            WideInFlow = new WideInFlowTable();
            // Replaces the instance made by the field initializer, so after construction
            // MeshMapData is the one created here.
            MeshMapData = new MeshDataTable();
            RainInfo = new RainDataTable();
            DmyMesh = new DummyMeshTable();
            Enbankment = new EmbankmentTable();
            PumpData = new PumpDataTable();
            WaterWayData = new WaterWayDataTable();
            WaterwayPumpData = new WaterWayPumpTable();

            DuctLine = new DuctLineTable();
            ManHoleData = new ManHoleDataTable();
            DuctLineBottomData = new DuctLineBottomDataTable();
            DuctLinePump = new DuctLinePumpTable();

            TimeDefinition = new TimeDefinitionTable();
            // InputOrderCount and TimeDefinition feed InitOrderTimeArrayFromObnodor, which builds
            // DateTimeArray from their count, step and start time.
            InputOrderCount = new InputOrderCountTable();
            SewerCalcParam = new SewerCalcParamTable();
            
            
            // 入力データ整合性チェック用の、各データ種類の入力数の配列
            if (DateTimeArray == null)
            {
                DateTimeArray = new List<DateTime>();
            }
            else
            {
                DateTimeArray.Clear();
            }
        }


        /// <summary>
        /// 入力件数配列の初期化メソッド
        /// </summary>
        public void InitOrderTimeArray()
        {
            // Any engine value other than the two handled here throws ArgumentOutOfRangeException,
            // and no time data is rebuilt.
            switch (this._engineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    this.InitOrderTimeArrayFromObnodor();
                    break;
                case AnalyzeEngine.XIxravio:
                    this.InitOrderTimeArrayFromIxravio();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private void InitOrderTimeArrayFromObnodor()
        {
            // TimeDistance is converted to a double and added as minutes once per step. A count of
            // zero or less leaves DateTimeArray empty.
            int count = InputOrderCount.InputCount;
            double timeDistance = Convert.ToDouble(InputOrderCount.TimeDistance);
            DateTime dayStart = TimeDefinition.DataStartTime;
            // Copies the start field by field, which drops any fraction of a second and the Kind,
            // so every generated time falls on a whole second.
            DateTime startDay = new DateTime(dayStart.Year, dayStart.Month, dayStart.Day, dayStart.Hour, dayStart.Minute, dayStart.Second);

            // The list is cleared in place when it exists, so holders of the reference see the new
            // times.
            if (DateTimeArray == null)
            {
                DateTimeArray = new List<DateTime>();
            }
            else
            {
                DateTimeArray.Clear();
            }

            // The first time is the start itself (also when no start is set yet). For example, a
            // start of 10:00, a 30-minute step and a count of 3 give 10:00, 10:30 and 11:00.
            for (int i = 0; i < count; i++)
            {
                DateTimeArray.Add(new DateTime(startDay.Year, startDay.Month, startDay.Day, startDay.Hour, startDay.Minute, startDay.Second));
                startDay = startDay.AddMinutes(timeDistance);
            }

        }

        /// <summary>
        /// Each table is rebuilt from IxravioDataInterval, so the interval settings must be set
        /// before this call. Rain and tide are replaced with new objects.
        /// </summary>
        private void InitOrderTimeArrayFromIxravio()
        {
            this.InitIxravioRainFall();
            this.InitIxravioSeaTide();
            this.InitOkabPumpBase();
            this.InitIxravioSluice();
            this.InitIxravioOutFlow();

        }

        /// <summary>
        /// Builds a new rain table laid out by InitTable from StartDateTime and AnalyzePeriodHour.
        /// The step comes from IntervalRain, converted by IxravioRainFallIntervalClassification.
        /// </summary>
        public void InitIxravioRainFall()
        {
            this._ixravioRainFall = new IxravioRainFall();
            this._ixravioRainFall.InitTable(
                this._ixravioDataInterval.StartDateTime,
                this._ixravioDataInterval.AnalyzePeriodHour,
                IxravioRainFallIntervalClassification.ToIntValue(this._ixravioDataInterval.IntervalRain)
                );
        }

        /// <summary>
        /// Same pattern as the rain table, but the step is IntervalSeaTide converted to minutes.
        /// </summary>
        public void InitIxravioSeaTide()
        {
            this._ixravioSeaTide = new IxravioSeaTide();
            this._ixravioSeaTide.InitTable(
                this._ixravioDataInterval.StartDateTime,
                this._ixravioDataInterval.AnalyzePeriodHour,
                IxravioSeaTideIntervalClassification.ToMinutuValue(this._ixravioDataInterval.IntervalSeaTide)
                );
        }

        public void InitOkabPumpBase()
        {
            // Both pump tables use the pump-and-sluice interval, which is also the one
            // InitIxravioSluice passes to each water-way group.
            int intervalMinutuValue = IxravioPumpBaseIntervalClassification.ToIntValue(this._ixravioDataInterval.IntervalPumpAndSluice);
            DateTime max;
            int period = this._ixravioDataInterval.AnalyzePeriodHour;
            DateTime min;

            foreach (PumpDataRecord rec in this._ixravioWaterWayPumpBase.PumpDataRecords)
            {
                // max starts at the start (also when no start is set yet), and min is the end of the
                // period, which is exclusive. For example, a 60-minute step over a 2-hour period gives
                // the start and start+60, two entries. A zero step would never reach the end.
                max = this._ixravioDataInterval.StartDateTime;
                min = this._ixravioDataInterval.StartDateTime.AddHours(period);
                // Clearing first discards any operation flags already entered, so every slot
                // restarts with IsOperation false.
                rec.IxravioPumpOpeStatus.Clear();

                while (true)
                {
                    if (max >= min)
                        break;

                    rec.IxravioPumpOpeStatus.Add(new IxravioSuliceState()
                    {
                        ObservationDateTime = max,
                        IsOperation = false,
                    }
                    );
                    max = max.AddMinutes(intervalMinutuValue);
                }
            }

            // Builds the same time grid for the sewage pump table; the two loops differ only in
            // which table they walk.
            foreach (PumpDataRecord rec in this._ixravioSewagePumpBase.PumpDataRecords)
            {
                max = this._ixravioDataInterval.StartDateTime;
                min = this._ixravioDataInterval.StartDateTime.AddHours(period);
                rec.IxravioPumpOpeStatus.Clear();

                while (true)
                {
                    if (max >= min)
                        break;

                    rec.IxravioPumpOpeStatus.Add(new IxravioSuliceState()
                    {
                        ObservationDateTime = max,
                        IsOperation = false,
                    }
                    );
                    max = max.AddMinutes(intervalMinutuValue);
                }
            }
        }

        public void InitIxravioOutFlow()
        {
            // Without an embankment table there is nothing to lay out, so the call returns without
            // doing anything.
            if (this.Enbankment == null)
                return;

            // The outflow grid uses its own interval, IntervalOutFlow, converted to minutes.
            this.Enbankment.InitTable(
                this._ixravioDataInterval.StartDateTime,
                this._ixravioDataInterval.AnalyzePeriodHour,
                IxravioOutFlowIntervalClassification.ToMinutuValue(this._ixravioDataInterval.IntervalOutFlow)
                );

        }

        public void InitIxravioSluice()
        {
            // Each water-way group rebuilds its own sluice table. WaterWayData must not be null
            // here because, unlike Enbankment, it is not checked.
            foreach (WaterWayDataGroup wws in this.WaterWayData.WaterWayGroup)
            {
                wws.InitIxravioSuilceTable(
                    this._ixravioDataInterval.StartDateTime,
                    this._ixravioDataInterval.AnalyzePeriodHour,
                    IxravioPumpBaseIntervalClassification.ToIntValue(this._ixravioDataInterval.IntervalPumpAndSluice));

            }
        }

        #region 地図レイヤキーデコードメソッド

        /// <summary>
        ///  地図レイヤキー情報をデコードして、マネージャー内にある親ノードの配列番号に変換する
        /// </summary>
        /// <param name="layerKey">地図レイヤキー情報</param>
        /// <param name="rootKey">入力の親ノードの配列番号</param>
        public void DecodeLayerKey(string layerKey, out int rootKey)
        {

            // Drops the first character and parses the rest as an integer, so "K12" gives 12. An
            // empty key throws from Substring, and a rest that is not a number throws
            // FormatException.
            rootKey = Convert.ToInt32(layerKey.Substring(1));


        }

        #endregion

        #region DataManagerのコレクションレコードメソッド

        #region GetLayerRecordメソッド：地図レイヤマネージャー内のレイヤ情報が記録されているレイヤリストから、指定したレイヤ（親）を感知

        /// <summary>
        /// 地図レイヤマネージャー内のレイヤ情報が記録されているレイヤリストから、指定したレイヤ（親）を感知
        /// </summary>
        /// <param name="itemKey">地図レイヤマネージャーに登録されているレイヤキー</param>
        /// <param name="layerInfo">該当する地図レイヤ情報</param>
        /// <returns>処理結果報告クラス</returns>
        public MethodResult GetLayerRecord(string itemKey, out LayerBase layerInfo)
        {
            MethodResult result = new MethodResult();
            // itemKey must not be null, because Trim runs before any check and the resulting
            // exception is not caught.
            layerInfo = null;

            // Keys shorter than 3 or longer than 6 characters are rejected.
            if (itemKey.Trim().Length < 3 || 6 < itemKey.Trim().Length)
            {
                // Any key of 3 to 6 characters passes this check. For example, "K1" (2 characters)
                // fails here, while "K12" goes on to decoding.
                result.IsSuccess = false;
                result.Message = "不正なキーです。";
                result.FailReason = MethodResult.FailResultEnum.ArgumentException;
            }
            else
            {
                int analysisClassification = -1;

                try
                {
                    // The key is decoded untrimmed. " K12" passes the length test, but its rest
                    // "K12" does not parse, so it is reported as an invalid key.
                    this.DecodeLayerKey(itemKey, out analysisClassification);

                    // Returns the layer through layerInfo. An out-of-range
                    // index on a List throws ArgumentOutOfRangeException, which is a subclass of
                    // ArgumentException and lands in the catch.
                    layerInfo = this.MapManager[analysisClassification];

                }
                catch (ArgumentException e)
                {
                    result.IsSuccess = false;
                    result.FailReason = MethodResult.FailResultEnum.ArgumentException;
                    result.Message = "InvalidateKey:" + itemKey;
                    return result;
                }
                catch (FormatException e)
                {
                    result.IsSuccess = false;
                    result.FailReason = MethodResult.FailResultEnum.ArgumentException;
                    result.Message = "InvalidateKey:" + itemKey;
                    return result;
                }
            }
            return result;
        }




        #endregion

        #region データ件数更新メソッド

        /// <summary>
        /// データ件数更新
        /// </summary>
        /// <param name="newValue"></param>
        public MethodResult UpdateDataCount(int newValue)
        {
            // The per-step arrays are replaced with newValue zeros rather than resized, so
            // existing discharges and water levels are discarded. A negative newValue throws
            // OverflowException from the allocation.
            MethodResult result = new MethodResult();

            foreach (RiverChannel river in RiverChannelTbl.RiverChannels)
            {
                river.UpperStreamSideData.Discharges = new double[newValue];
                river.LowerStreamSideData.WaterLevels = new double[newValue];

                // Side inflows are skipped only when Sections is null.
                if (!object.Equals(river.Sections, null))
                    foreach (RiverSection sect in river.Sections)
                    {
                        sect.SideInflow.Discharges = new double[newValue];
                    }
            }

            // The rain and water-way tables rebuild their own per-step arrays through their
            // UpdateDataCount methods.
            RainInfo.UpdateDataCount(newValue);
            WaterWayData.UpdateDataCount(newValue);
            WaterwayPumpData.UpdateDataCount(newValue);


            return result;
        }


        #endregion
        #endregion

        #region 地形要素入力により影響を受けるデータを初期化
        /// <summary>
        /// メッシュ図形要素入力により連動して初期化しなければならないデータを初期化
        /// </summary>
        public void MeshDependenceDataInitialize()
        {
            foreach (ManHoleRecord rec in this.ManHoleData.ManHoleRecords)
            {
                rec.ManHoleMeshNumber = 0;
            }
            // On XIxravio the manholes are removed outright; on Obnodor2 they are kept but
            // unlinked from their meshes.
            if (this.EngineClass == AnalyzeEngine.XIxravio)
            {
                this.ManHoleData.ManHoleRecords.Clear();
            }

            // Each remaining table is reset only when it is present. For DmyMesh, Init empties the
            // record list and resets its parent mesh.
            if (this.DmyMesh != null)
            {
                this.DmyMesh.Init();
            }

            if (this.Enbankment != null)
            {
                this.Enbankment.Init();
            }

            if (this.PumpData != null)
            {
                this.PumpData.Init();
                // The Ixravio pump tables are reset only when PumpData is not null.
                this.IxravioWaterWayPumpBase.Init();
                this.IxravioSewagePumpBase.Init();
            }

            if (this.WaterWayData != null)
            {
                this.WaterWayData.Init();
            }

            if (this.WaterwayPumpData != null)
            {
                this.WaterwayPumpData.init();
            }
        }

        /// <summary>
        /// 地形要素入力により連動して初期化しなければならないデータが初期化されているかどうかをチェックするメソッド
        /// </summary>
        /// <returns></returns>
        public bool MeshDependenceDataInitializeCheck()
        {
            // Returns true when at least one mesh-dependent table still holds records. Unknown
            // engine values throw ArgumentOutOfRangeException.
            switch (this.EngineClass)
            {
                case AnalyzeEngine.Obnodor2:
                    return this.MeshDependenceDataInitializeCheckOfObnodor();
                case AnalyzeEngine.XIxravio:
                    return this.MeshDependenceDataInitializeCheckOfIxravio();
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// 地形要素入力により連動して初期化しなければならないデータが初期化されているかどうかをチェックするメソッド（OBNODOR）
        /// </summary>
        /// <returns></returns>
        private bool MeshDependenceDataInitializeCheckOfObnodor()
        {

            // The checks run in a fixed order and stop at the first table that is not empty. None
            // of these tables is null-checked, so all of them must exist.
            if (this.ManHoleData.ManHoleRecords.Count > 0)
            {
                return true;
            }

            if (this.DmyMesh.DummyMeshRecords.Count > 0)
            {
                return true;
            }

            if (this.Enbankment.EnbankmentGroupRecords.Count > 0)
            {
                return true;
            }

            if (this.PumpData.PumpDataRecords.Count > 0)
            {
                return true;
            }

            if (this.WaterWayData.WaterWayGroup.Count > 0)
            {
                return true;
            }

            return false;

        }

        /// <summary>
        /// 地形要素入力により連動して初期化しなければならないデータが初期化されているかどうかをチェックするメソッド（zalbeto）
        /// </summary>
        /// <returns></returns>
        private bool MeshDependenceDataInitializeCheckOfIxravio()
        {

            // Unlike the Obnodor check, dummy meshes are not counted here.
            if (this.ManHoleData.ManHoleRecords.Count > 0)
            {
                return true;
            }


            if (this.Enbankment.EnbankmentGroupRecords.Count > 0)
            {
                return true;
            }

            if (this.PumpData.PumpDataRecords.Count > 0)
            {
                return true;
            }

            if (this.WaterWayData.WaterWayGroup.Count > 0)
            {
                return true;
            }

            return false;

        }

        #endregion

        #endregion
    }
}
