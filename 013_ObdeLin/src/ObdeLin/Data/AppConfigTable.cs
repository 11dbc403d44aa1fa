/*
 * Loads the application's fixed operating options from the appSettings section of the
 * configuration file in the constructor and exposes them as properties. The constructor calls
 * Init, which reads every key by name and converts it to a bool, int, double or string. A missing
 * key yields null, which the conversions turn into false, 0, 0.0 or null, while a malformed number
 * makes Convert throw and aborts construction. Most properties have private setters and stay fixed
 * once Init has run, but DebugMode, OBNODORAppBatName, UseGDAL, DisPlayAppName,
 * MaxRegulatingReservoirs, MaxBrokenPoints, MaxWaterWayCount and MaxWaterWayPumpCount have public
 * setters that other code can overwrite.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using System.Runtime.Serialization;

namespace ObdeLin.Data {
  /// <summary>
  /// Formatter deserialization restores fields directly without running the constructor, so a
  /// deserialized instance keeps the values it was saved with instead of rereading the current
  /// configuration.
  /// </summary>
  [Serializable]
  public class AppConfigTable {

    #region constractors

    /// <summary>
    /// 動作オプション（固定値）の初期化
    /// </summary>
    public AppConfigTable() {
      // Init runs on every construction, so any exception from reading or converting a setting
      // escapes here and no instance is created.
      Init();
    }


    #endregion

    #region private methods

    /// <summary>
    /// 固定パラメタの初期化
    /// </summary>
    private void Init() {
      // AppSettings.Get returns null for a missing key, and null is not "1", so DebugMode is then
      // false.
      var dbgFlag = ConfigurationManager.AppSettings.Get("DebugMode");
      // Only the exact string "1" enables debug mode; "true", " 1" or "01" all leave it false.
      DebugMode = dbgFlag == "1";
      var insideBuildOnly = ConfigurationManager.AppSettings.Get("InsideBuildOnly");
      // The test runs the other way from DebugMode: only the exact string "0" turns this off, so a
      // missing key (null) or any other text such as "no" leaves InsideBuildOnly true.
      if (insideBuildOnly == "0") {
        InsideBuildOnly = false;
      } else {
        InsideBuildOnly = true;
      }
      // These names are copied as raw strings; a missing key leaves the property null, and nothing
      // here checks that the named files exist.
      OBNODORAppName = ConfigurationManager.AppSettings["OBNODORAppName"];
      OBNODORRequestFileName = ConfigurationManager.AppSettings["OBNODORRequestFileName"];
      OBNODORAppBatName = ConfigurationManager.AppSettings["OBNODORAppBatName"];
      // DisPlayAppName is read from the key spelled "DiaPlayAppName", so the key in the
      // configuration file must use that spelling for the lookup to succeed.
      DisPlayAppName = ConfigurationManager.AppSettings["DiaPlayAppName"];
      DiaPlayAppConfigFile = ConfigurationManager.AppSettings["DiaPlayAppConfigFile"];
      // Convert.ToString on a string returns it unchanged, null included, so UseGDAL follows the
      // same exact-"1" rule as DebugMode.
      var tString = Convert.ToString(ConfigurationManager.AppSettings["UseGDAL"]);
      
      UseGDAL = tString == "1";

      // Convert.ToInt32 turns a missing key (null) into 0, throws FormatException on non-numeric
      // text such as "ten" and OverflowException above Int32.MaxValue; none of these limits is
      // range-checked here.
      MaxRivers = Convert.ToInt32(ConfigurationManager.AppSettings["MaxRivers"]);
      MaxRiverSections = Convert.ToInt32(ConfigurationManager.AppSettings["MaxRiverSections"]);
      MaxRiverCharacter = Convert.ToInt32(ConfigurationManager.AppSettings["MaxRiverCharacter"]);
      MaxRegulatingReservoirs = Convert.ToInt32(ConfigurationManager.AppSettings["MaxRegulatingReservoirs"]);
      MaxBrokenPoints = Convert.ToInt32(ConfigurationManager.AppSettings["MaxBrokenPoints"]);
      MaxSideInFlows = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSideInFlows"]);
      // Reads the key "MaxObnodorCalcMeshCount", the same key as MaxObnodorCalcMeshCount below,
      // so both properties always start with equal values.
      MaxMeshCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxObnodorCalcMeshCount"]);
      MaxDmyMeshCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxDmyMeshCount"]);
      MaxObnodorCalcMeshCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxObnodorCalcMeshCount"]);
      MaxWeatherStationCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxWeatherStationCount"]);
      // Property and key names differ here (MaxDrainageWard from MaxDrainageWardCount,
      // MaxEnbankCount from MaxEnbankmentCount), so search by the key text when tracing where a
      // limit comes from.
      MaxDrainageWard = Convert.ToInt32(ConfigurationManager.AppSettings["MaxDrainageWardCount"]);
      MaxEnbankCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxEnbankmentCount"]);
      MaxPumpCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxPumpCount"]);
      MaxWaterWayCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxWaterWayCount"]);
      MaxWaterWayPumpCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxWaterWayPumpCount"]);
      MaxDuctLineCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxDuctLineCount"]);
      MaxManHoleCount = Convert.ToInt32(ConfigurationManager.AppSettings["MaxManHoleCount"]);

      DuctLineMaxVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["DuctLineMaxVisibleRate"]);
      DuctLineMinVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["DuctLineMinVisibleRate"]);
      ManHoleMaxVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["ManHoleMaxVisibleRate"]);
      ManHoleMinVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["ManHoleMinVisibleRate"]);
      WeatherStationMaxVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["WeatherStationMaxVisibleRate"]);
      WeatherStationMinVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["WeatherStationMinVisibleRate"]);
      MeshMaxVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["MeshMaxVisibleRate"]);
      MeshMinVisibleRate = Convert.ToDouble(ConfigurationManager.AppSettings["MeshMinVisibleRate"]);

      // The three solver values are stored exactly as parsed; exponent notation is accepted, so a
      // ConvergenceTolerance of "1e-4" becomes 0.0001.
      RelaxationCoefficient = Convert.ToDouble(ConfigurationManager.AppSettings["RelaxationCoefficient"]);
      ConvergenceTolerance = Convert.ToDouble(ConfigurationManager.AppSettings["ConvergenceTolerance"]);
      WaveSpeed = Convert.ToDouble(ConfigurationManager.AppSettings["WaveSpeed"]);
      // File-name settings use keys with an "FName_" prefix while the property names drop the
      // underscore; each value is kept verbatim, with null for a missing key.
      FNameRiverSplit = Convert.ToString(ConfigurationManager.AppSettings["FName_RiverSplit"]);
      FNameRiverCh = Convert.ToString(ConfigurationManager.AppSettings["FName_RiverCh"]);
      FNameUpperEdgeLevel = Convert.ToString(ConfigurationManager.AppSettings["FName_UpperEdgeLevel"]);
      FNameDownEdgeLevel = Convert.ToString(ConfigurationManager.AppSettings["FName_DownEdgeLevel"]);
      FNameInitWaterLevel = Convert.ToString(ConfigurationManager.AppSettings["FName_InitWaterLevel"]);
      FNameBreakDike = Convert.ToString(ConfigurationManager.AppSettings["FName_BreakDike"]);
      FNameDike = Convert.ToString(ConfigurationManager.AppSettings["FName_Dike"]);
      FNameAdjustmentPond = Convert.ToString(ConfigurationManager.AppSettings["FName_AdjustmentPond"]);
      FNameWideInFlow = Convert.ToString(ConfigurationManager.AppSettings["FName_WideInFlow"]);
      FNameMesh = Convert.ToString(ConfigurationManager.AppSettings["FName_Mesh"]);
      FNameRain = Convert.ToString(ConfigurationManager.AppSettings["FName_Rain"]);
      FNameDmyMesh = Convert.ToString(ConfigurationManager.AppSettings["FName_DmyMesh"]);
      FNameWaterWay = Convert.ToString(ConfigurationManager.AppSettings["FName_WaterWay"]);
      FNameSoilHeight = Convert.ToString(ConfigurationManager.AppSettings["FName_SoilHeight"]);
      FNamePump = Convert.ToString(ConfigurationManager.AppSettings["FName_Pump"]);
      FNameWaterWayPump = Convert.ToString(ConfigurationManager.AppSettings["FName_WaterWayPump"]);
      FNameDuctLine = Convert.ToString(ConfigurationManager.AppSettings["FName_DuctLine"]);
      FNameManHole = Convert.ToString(ConfigurationManager.AppSettings["FName_ManHole"]);
      FNameBottomDuct = Convert.ToString(ConfigurationManager.AppSettings["FName_BottomDuct"]);
      FNameDuctPump = Convert.ToString(ConfigurationManager.AppSettings["FName_DuctPump"]);
      FNameTimeDefinition = Convert.ToString(ConfigurationManager.AppSettings["FName_TimeDefinition"]);
      FNameInputOrderCount = Convert.ToString(ConfigurationManager.AppSettings["FName_InputOrderCount"]);
      FNameSewerCalcParam = Convert.ToString(ConfigurationManager.AppSettings["FName_SewerCalcParam"]);
      FNameDummyFileSubName = Convert.ToString(ConfigurationManager.AppSettings["FName_DummyFileSubName"]);
      // The help URL is written to the backing field because HelpHomePage exposes only a getter.
      _helpHomePage = Convert.ToString(ConfigurationManager.AppSettings["HelpHomePage"]);

      // The crossing flag is parsed as an integer rather than compared as text, so "0" or a
      // missing key gives false, "1" or "2" gives true, and "yes" throws FormatException.
      var uscUsecInt32 = Convert.ToInt32(ConfigurationManager.AppSettings["UseXIxravioSewageCrossing"]);
      _isUsedCrossing = uscUsecInt32 != 0;

      // A missing XIxravioMaxRiverInflow key stores 0 in the backing field.
      var maxInflow = Convert.ToInt32(ConfigurationManager.AppSettings["XIxravioMaxRiverInflow"]);
      _xIxravioMaxRiverInflow = maxInflow;
    }

    #endregion

    #region properties

    /// <summary>
    /// OptionalField lets a serialized AppConfigTable that lacks this field deserialize without
    /// error; the field is then left at its default, which is null here and false or 0 for the next
    /// two fields.
    /// </summary>
    [OptionalField]
    private string _helpHomePage;
    [OptionalField]
    private bool _isUsedCrossing;
    [OptionalField]
    private int _xIxravioMaxRiverInflow;

    /// <summary>
    /// ヘルプファイルのURL
    /// </summary>
    public string HelpHomePage {
      get {
        // Returns the value Init stored, or null for an instance deserialized from a stream that
        // lacked the field.
        return _helpHomePage;
      }
    }

    /// <summary>
    /// 下水道横断管理施設を考慮したシミュレーションが可能ならtrue
    /// </summary>
    public bool IsUsedCrossing {
      get {
        // True when UseXIxravioSewageCrossing holds any nonzero integer, for example "2".
        return _isUsedCrossing;
      }
    }

    /// <summary>
    /// 下水管きょ接続で許容される最大流入本数
    /// </summary>
    public int XIxravioMaxRiverInflow {
      get {
        // Returns 0 when the key was missing or when the instance came from a stream without this
        // field.
        return _xIxravioMaxRiverInflow;
      }
    }

    /// <summary>
    /// 社内ビルドの場合はtrue, 外部リリースの場合はfalse
    /// <para>社内限定処理を行なうならtrueが必要</para>
    /// </summary>
    public bool InsideBuildOnly { get; private set; }

    /// <summary>
    /// デバッグフラグ
    /// </summary>
    public bool DebugMode { get; set; }
    
    /// <summary>
    /// RRIとの連成並列処理に用いる，NILIMのコンソールアプリケーション名
    /// </summary>
    public string OBNODORAppName { get; private set; }

    /// <summary>
    /// RRIとの連成並列処理に用いる，NILIMのリクエストファイル名称
    /// 最後は"_"で終わる
    /// </summary>
    public string OBNODORRequestFileName { get; private set; }

    /// <summary>
    /// RRIとの連成並列処理に用いる，NILIMのBatファイル名称
    /// </summary>
    public string OBNODORAppBatName { get; set; }

    /// <summary>
    /// GDAL実装Editorを起動する場合，"1" すなわちtrue
    /// </summary>
    public bool UseGDAL { get; set; }

    /// <summary>
    /// 入力データ表示アプリケーション名
    /// </summary>
    public string DisPlayAppName { get; set; }

    /// <summary>
    /// 入力データ表示アプリやコンソールアプリのパス情報が格納されたファイル名
    /// </summary>
    public string DiaPlayAppConfigFile { get; private set; }

    /// <summary>
    /// 格子点流出寄与面積ファイルを読みこむ際に用いる，文字列
    /// </summary>
    public string FNameDummyFileSubName { get; private set; }

    /// <summary>
    /// 最大河道数
    /// </summary>
    public int MaxRivers { get; private set; }

    /// <summary>
    /// 最大河道断面数
    /// </summary>
    public int MaxRiverSections { get; private set; }

    /// <summary>
    /// 最大河道変化点数
    /// </summary>
    public int MaxRiverCharacter { get; private set; }

    /// <summary>
    /// 最大調整池数
    /// </summary>
    public int MaxRegulatingReservoirs { get; set; }

    /// <summary>
    /// 最大折れ点数
    /// </summary>
    public int MaxBrokenPoints { get; set; }

    /// <summary>
    /// 最大側方流入点数
    /// </summary>
    public int MaxSideInFlows { get; private set; }

    /// <summary>
    /// 最大雨量観測所数
    /// </summary>
    public int MaxWeatherStationCount { get; private set; }

    /// <summary>
    /// 最大メッシュ数
    /// </summary>
    public int MaxMeshCount { get; private set; }

    /// <summary>
    /// 認められるメッシュ数の最大値
    /// </summary>
    public int MaxObnodorCalcMeshCount { get; private set; }

    /// <summary>
    /// ダミーメッシュ最大数
    /// </summary>
    public int MaxDmyMeshCount { get; private set; }

    /// <summary>
    /// 最大集水区数
    /// </summary>
    public int MaxDrainageWard { get; private set; }

    /// <summary>
    /// 最大堤防数
    /// </summary>
    public int MaxEnbankCount { get; private set; }

    /// <summary>
    /// 最大ポンプ所数
    /// </summary>
    public int MaxPumpCount { get; private set; }

    /// <summary>
    /// 最大水路数
    /// </summary>
    public int MaxWaterWayCount { get; set; }

    /// <summary>
    /// 最大水路ポンプ数
    /// </summary>
    public int MaxWaterWayPumpCount { get; set; }

    /// <summary>
    /// 下水管きょ最大数
    /// </summary>
    public int MaxDuctLineCount { get; private set; }

    /// <summary>
    /// マンホール最大数
    /// </summary>
    public int MaxManHoleCount { get; private set; }

    /// <summary>
    /// シーン上でのライン（下水の管）が多くのElementを持つかどうかを判定するしきい値（最大値）
    /// </summary>
    public double DuctLineMaxVisibleRate { get; private set; }

    /// <summary>
    /// シーン上でのライン（下水の管）が多くのElementを持つかどうかを判定するしきい値（最小値）
    /// </summary>
    public double DuctLineMinVisibleRate { get; private set; }

    /// <summary>
    /// シーン上でのマンホールが多くのElementを持つかどうかを判定するしきい値（最大値）
    /// </summary>
    public double ManHoleMaxVisibleRate { get; private set; }

    /// <summary>
    /// シーン上でのマンホールが多くのElementを持つかどうかを判定するしきい値（最小値）
    /// </summary>
    public double ManHoleMinVisibleRate { get; private set; }

    /// <summary>
    /// シーン上での雨量観測所が多くのElementを持つかどうかを判定するしきい値（最大値）
    /// </summary>
    public double WeatherStationMaxVisibleRate { get; private set; }

    /// <summary>
    /// シーン上での雨量観測所が多くのElementを持つかどうかを判定するしきい値（最小値）
    /// </summary>
    public double WeatherStationMinVisibleRate { get; private set; }

    /// <summary>
    /// シーン上でのメッシュが多くのElementを持つかどうかを判定するしきい値（最大値）
    /// </summary>
    public double MeshMaxVisibleRate { get; private set; }

    /// <summary>
    /// シーン上でのメッシュが多くのElementを持つかどうかを判定するしきい値（最小値）
    /// </summary>
    public double MeshMinVisibleRate { get; private set; }

    /// <summary>
    /// 緩和係数
    /// </summary>
    public double RelaxationCoefficient { get; private set; }

    /// <summary>
    /// 収束判定値
    /// </summary>
    public double ConvergenceTolerance { get; private set; }

    /// <summary>
    /// 波速
    /// </summary>
    public double WaveSpeed { get; private set; }

    /// <summary>
    /// 河道中心線ファイル名
    /// </summary>
    public string FNameRiverSplit { get; private set; }

    /// <summary>
    /// 河道断面ファイル名（定型横断）
    /// </summary>
    public string FNameRiverCh { get; private set; }

    /// <summary>
    /// 河道区分ファイル名（上流端）
    /// </summary>
    public string FNameUpperEdgeLevel { get; private set; }

    /// <summary>
    /// 河道区分ファイル名（下流端）
    /// </summary>
    public string FNameDownEdgeLevel { get; private set; }

    /// <summary>
    /// 河道水位（計算開始時点）データファイル名
    /// </summary>
    public string FNameInitWaterLevel { get; private set; }

    /// <summary>
    /// セグメント・メッシュ境界データファイル名
    /// </summary>
    public string FNameBreakDike { get; private set; }

    /// <summary>
    /// メッシュ間堤データファイル名
    /// </summary>
    public string FNameDike { get; private set; }

    /// <summary>
    /// 調整池データファイル名
    /// </summary>
    public string FNameAdjustmentPond { get; private set; }

    /// <summary>
    /// 開水路データファイル名
    /// </summary>
    public string FNameWideInFlow { get; private set; }

    /// <summary>
    /// メッシュデータファイル名
    /// </summary>
    public string FNameMesh { get; private set; }

    /// <summary>
    /// 降雨データファイル名
    /// </summary>
    public string FNameRain { get; private set; }

    /// <summary>
    /// ダミーメッシュデータファイル名
    /// </summary>
    public string FNameDmyMesh { get; private set; }

    /// <summary>
    /// 地上河川データファイル名
    /// </summary>
    public string FNameWaterWay { get; private set; }

    /// <summary>
    /// １ｍメッシュ標高データファイル名
    /// </summary>
    public string FNameSoilHeight { get; private set; }

    /// <summary>
    /// ポンプデータファイル名
    /// </summary>
    public string FNamePump { get; private set; }

    /// <summary>
    /// 地上河川ポンプデータファイル名
    /// </summary>
    public string FNameWaterWayPump { get; private set; }

    /// <summary>
    /// 下水管きょデータファイル名
    /// </summary>
    public string FNameDuctLine { get; private set; }

    /// <summary>
    /// 下水マンホールデータファイル名
    /// </summary>
    public string FNameManHole { get; private set; }

    /// <summary>
    /// 下水管底データファイル名
    /// </summary>
    public string FNameBottomDuct { get; private set; }

    /// <summary>
    /// 下水管きょポンプデータファイル名
    /// </summary>
    public string FNameDuctPump { get; private set; }

    /// <summary>
    /// 時刻定義ファイル名
    /// </summary>
    public string FNameTimeDefinition { get; private set; }

    /// <summary>
    /// 入力順序数ファイル名
    /// </summary>
    public string FNameInputOrderCount { get; private set; }

    /// <summary>
    /// 下水計算条件ファイル名
    /// </summary>
    public string FNameSewerCalcParam { get; private set; }
    #endregion

  }
}
