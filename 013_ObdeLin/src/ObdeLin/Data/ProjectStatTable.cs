/*
 * Stores project-wide settings in a serializable object: the analysis class, project name, file
 * and folder paths, saved map centre and zoom, depth-ponding display options and per-file dummy
 * flags. Init gives a new project its defaults. After deserialization,
 * InitDepthPondingDisplayOptions fills in the two reference fields that a stream may lack, and
 * serializing sets HasProjectHolder. DummyFileStatTable keeps one flag per input file type.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using RenvoZa.Drawing.Geo;
using ObdeLin.Class;
using SharpMap;
using SharpMap.Geometries;

namespace ObdeLin.Data
{
    /// <summary>
    /// プロジェクトの状態を定義するクラス
    /// </summary>
    [Serializable]
    public class ProjectStatTable : FileBase
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ProjectStatTable()
            : base()
        {
            this.Init();
        }
        #endregion

        #region フィールド

        // 解析対象クラス設定値
        public enum AnalyzeClassSet
        {
            /// <summary>
            /// 内外水 makes both IsAnalyzedRiverWaters and IsAnalyzedInternalWaters true, while 河道水位
            /// makes both false.
            /// </summary>
            内外水,
            外水,
            内水,
            河道水位,
        }

        #endregion

        #region メソッド

        /// <summary>
        /// プロジェクトの初期化を定義する
        /// </summary>
        private void Init()
        {
            // A new project defaults to 内水, so IsAnalyzedInternalWaters is true and
            // IsAnalyzedRiverWaters is false.
            this.AnalyzeClass = AnalyzeClassSet.内水;
            this.ProjectName = "新規プロジェクト";
            this.OutputSaveFolderPath = "C:\\";
            this.InputSaveFolderPath = "C:\\";
            this.ProjectFileName = @"C:\";
            this.SaveCenterLocation = new SharpMap.Geometries.Point();
            this.SaveZoomRate = 0;
            this.DepthPondingDisplayOptions = new DepthPondingDisplayOptionsData();
            this.DummyFileStat = new DummyFileStatTable();

        }

        /// <summary>
        /// Runs after deserialization, where constructors do not run. A stream without these
        /// optional fields would otherwise leave them null.
        /// </summary>
        [OnDeserialized()]
        private void InitDepthPondingDisplayOptions(StreamingContext sc)
        {
            if (this.DepthPondingDisplayOptions == null)
                this.DepthPondingDisplayOptions = new DepthPondingDisplayOptionsData();

            if (this.DummyFileStat == null)
                this.DummyFileStat = new DummyFileStatTable();
        }

        [OnSerializing()]
        private void OnSerializeing(StreamingContext sc)
        {
            // Set on the live object at every serialization, so a project read back from a stream
            // has HasProjectHolder true, while an object that has never been serialized keeps
            // false.
            this.HasProjectHolder = true;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 解析対象が氾濫水
        /// </summary>
        public bool IsAnalyzedRiverWaters
        {
            get
            {
                return this.AnalyzeClass == AnalyzeClassSet.外水 ||
                       this.AnalyzeClass == AnalyzeClassSet.内外水;
            }
        }

        /// <summary>
        /// 解析対象が内排水
        /// </summary>
        public bool IsAnalyzedInternalWaters
        {
            get
            {
                return this.AnalyzeClass == AnalyzeClassSet.内水 ||
                       this.AnalyzeClass == AnalyzeClassSet.内外水;
            }
        }

        /// <summary>
        /// 解析のクラスを表します
        /// </summary>
        public AnalyzeClassSet AnalyzeClass
        {
            get;
            set;
        }
        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName
        {
            get;
            set;
        }
        /// <summary>
        /// プロジェクトファイルのパス名
        /// </summary>
        public string ProjectFileName
        {
            get;
            set;
        }
        /// <summary>
        /// 計算値出力用のプロジェクト保存フォルダパス
        /// </summary>
        public string OutputSaveFolderPath
        {
            get;
            set;
        }
        /// <summary>
        /// 入力値保存用のプロジェクトフォルダパス
        /// </summary>
        public string InputSaveFolderPath
        {
            get;
            set;

        }

        /// <summary>
        /// Marked obsolete as an error, so any code that uses these properties fails to compile.
        /// Their backing fields are still serialized.
        /// </summary>
        [ObsoleteAttribute("廃止したので使用禁止！", true)] 
        public string TempFolderPath
        {
            get
            {
                return _tempFolderPath;
            }
            set
            {
                _tempFolderPath = value;
            }

        }

        [ObsoleteAttribute("廃止したので使用禁止！", true)] 
        public string TempMapFolderPath
        {
            get
            {
                return _tempMapFolderPath;
            }
            set
            {
                _tempMapFolderPath = value;
            }

        }

        /// <summary>
        /// 保存時の画面の中心位置
        /// </summary>
        public SharpMap.Geometries.Point SaveCenterLocation
        {
            get;
            set;
        }
        /// <summary>
        /// 保存時の表示倍率
        /// </summary>
        public double SaveZoomRate
        {
            get;
            set;
        }

        /// <summary>
        /// 冠水表示オプション情報
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        public DepthPondingDisplayOptionsData DepthPondingDisplayOptions;

        /// <summary>
        /// 仮の一時格納先のプロジェクトファイル出力先
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private string _tempFolderPath;
        /// <summary>
        /// 仮の一時格納先のプロジェクトファイル出力先
        /// </summary>
        [OptionalField(VersionAdded = 2)]
        private string _tempMapFolderPath;

        public bool HasProjectHolder { get; set; }

        /// <summary>
        /// 読み込み時に仮ファイルを格納しているかのステータス
        /// </summary>
        [OptionalField]
        public DummyFileStatTable DummyFileStat;

        #endregion
    }

    /// <summary>
    /// Keeps one flag per input file type, recording whether that file is held as a dummy.
    /// </summary>
    [Serializable]
    public class DummyFileStatTable
    {

        public DummyFileStatTable()
        {
            // 各種データ入力数チェックフラグの初期化
            this.isDummyDam = true;
            // All flags start true here. Because the fields are OptionalField and constructors do
            // not run during deserialization, a flag absent from the stream reads false instead.
            this.isDummyDummyMesh = true;
            this.isDummyDrainPumpBase = true;
            this.isDummyEmBank = true;
            this.isDummyRainPumpBase = true;
            this.isDummyRegulatingReservoir = true;
            this.isDummySideInFlow = true;
            this.isDummyWaterWay = true;
        }

        /// <summary>
        /// 読み込み時に調節池ファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyRegulatingReservoir;

        /// <summary>
        /// 読み込み時に流入量ファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummySideInFlow;

        /// <summary>
        /// 読み込み時にダムファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyDam;

        /// <summary>
        /// 読み込み時にダミーメッシュファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyDummyMesh;

        /// <summary>
        /// 読み込み時に堤内地破堤区間エレメントファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyEmBank;

        /// <summary>
        /// 読み込み時に雨水ポンプ場ファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyRainPumpBase;

        /// <summary>
        /// 読み込み時に排水樋門ファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyWaterWay;

        /// <summary>
        /// 読み込み時に排水ポンプ場ファイルを仮ファイルにしているかのステータス
        /// </summary>
        [OptionalField]
        private bool isDummyDrainPumpBase;

        /// <summary>
        /// 読み込み時に調節池ファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyRegulatingReservoir
        {
            get
            {
                return isDummyRegulatingReservoir;
            }
            set
            {
                isDummyRegulatingReservoir = value;
            }
        }

        /// <summary>
        /// 読み込み時に流入量ファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummySideInFlow
        {
            get
            {
                return isDummySideInFlow;
            }
            set
            {
                isDummySideInFlow = value;
            }
        }

        /// <summary>
        /// 読み込み時にダムファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyDam
        {
            get
            {
                return isDummyDam;
            }
            set
            {
                isDummyDam = value;
            }
        }

        /// <summary>
        /// 読み込み時にダミーメッシュファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyDummyMesh
        {
            get
            {
                return isDummyDummyMesh;
            }
            set
            {
                isDummyDummyMesh = value;
            }
        }

        /// <summary>
        /// 読み込み時に堤内地破堤区間エレメントファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyEmBank
        {
            get
            {
                return isDummyEmBank;
            }
            set
            {
                isDummyEmBank = value;
            }
        }

        /// <summary>
        /// 読み込み時に雨水ポンプ場ファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyRainPumpBase
        {
            get
            {
                return isDummyRainPumpBase;
            }
            set
            {
                isDummyRainPumpBase = value;
            }
        }

        /// <summary>
        /// 読み込み時に排水樋門ファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyWaterWay
        {
            get
            {
                return isDummyWaterWay;
            }
            set
            {
                isDummyWaterWay = value;
            }
        }

        /// <summary>
        /// 読み込み時に排水ポンプ場ファイルを仮ファイルにしているかのステータス
        /// </summary>
        public bool IsDummyDrainPumpBase
        {
            get
            {
                return isDummyDrainPumpBase;
            }
            set
            {
                isDummyDrainPumpBase = value;
            }
        }
    }
}
