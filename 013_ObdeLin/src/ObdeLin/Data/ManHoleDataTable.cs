/*
 * Holds the manhole records of the drainage model, answers lookups by drainage ward and manhole
 * number or by a position within a tolerance, and writes the records to a comma-separated data
 * file. GetManHoleLocation reads only a dictionary that ReBuildManHoleLocationTable fills from
 * ManHoleRecords, so that dictionary must be rebuilt after the list changes; the other lookups
 * scan the list directly. Writing asks the mesh table supplied through GetMeshDataTableDelegate to
 * translate each record's mesh number before output. IO, argument and security exceptions raised
 * while writing are caught and reported in a MethodResult.
 */
namespace ObdeLin.Data {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using SharpMap.Geometries;

  /// <summary>
  /// Marked serializable, so the record list and the location dictionary are serialized with the
  /// object, while the non-serialized mesh-table delegate is not.
  /// </summary>
  [Serializable]
  public class ManHoleDataTable : FileBase {
    #region 静的メンバ
    /// <summary>岡部流集水処理リストヘッダ</summary>
    public static List<string> IxravioRowHeader = new List<string>() { "人孔番号", "領域" + Environment.NewLine + "選択",
      "背景色選択"};
    /// <summary>人孔パラメータ  メイン</summary>
    public static List<string> RowHeader1 = new List<string>(){
      "排水区" + Environment.NewLine + "番号" ,
      "人孔" + Environment.NewLine + "番号"  ,
      "人孔座標",	"",
      "人孔上" + Environment.NewLine + "地盤高"+ Environment.NewLine + "(標高m)"    , 
      "ﾒｯｼｭ" + Environment.NewLine + "番号",
      "排水条件"	,
      "人孔" + Environment.NewLine + "断面積" + Environment.NewLine + "(m2)",
      "集水面積" + Environment.NewLine + "(m2)",
      "不浸透" + Environment.NewLine + "面積率" + Environment.NewLine +"(%)",
      "等価" + Environment.NewLine + "粗度",
      "斜面" + Environment.NewLine + "勾配",
      "雨量" + Environment.NewLine + "番号",
      "貯留関数"	,
      "",
      "ﾍﾞｰｽｶｯﾄ" + Environment.NewLine + "流量" + Environment.NewLine + "(m3/s)"	,
      "ﾚﾍﾞﾙｶｯﾄ" + Environment.NewLine + "流量" + Environment.NewLine + "(m3/s)",
      "矩形" + Environment.NewLine + "放流量" + Environment.NewLine + "(m3/s)",
    };
    /// <summary>人孔パラメータ サブ</summary>
    public static List<string> RowHeader2 = new List<string>(){
      "", "", "X座標", "Y座標", "", "", "", "", "",  "", "", "", "",
      "β", "α", "", "", "" 
    };
    #endregion

    /// <summary>
    /// Starts with an empty record list and an empty location dictionary by way of Init.
    /// </summary>
    public ManHoleDataTable() {
      this.Init();
    }

    #region プロパティ
    /// <summary>人孔データレコード</summary>
    public List<ManHoleRecord> ManHoleRecords { get; set; }
    /// <summary>
    /// Keyed by "ward,manhole" text, e.g. ward 3 and manhole 12 give "3,12"; it matches
    /// ManHoleRecords only as of the last ReBuildManHoleLocationTable call.
    /// </summary>
    private Dictionary<string, Point> manholeLocation;
    /// <summary>
    /// Not serialized, so it is null after deserialization until a caller assigns it again;
    /// WriteDataFile invokes it to get the mesh table.
    /// </summary>
    [NonSerialized]
    private Func<MeshDataTable> getMeshDataTableDelegate;
    public Func<MeshDataTable> GetMeshDataTableDelegate { 
      get { 
        return getMeshDataTableDelegate; 
      }
      set {
        this.getMeshDataTableDelegate = value;
      }
    }
    #endregion

    #region メソッド
    /// <summary>
    /// メソッド名：CreateManHoleColor
    /// 処理概要：色の生成
    /// </summary>
    public System.Drawing.Color CreateManHoleColor() {
      // Random.Next(0, 255) excludes 255, so each channel falls in 0..254; alpha is fixed at 200.
      var random = new Random(DateTime.Now.Millisecond);
      bool isExis = false;
      System.Drawing.Color manHoleColor;
      // Draws colors until one is not used as any record's IxravioCatchAreaMeshColor, compared as
      // packed ARGB integers, so the returned color is unique among the current records.
      do {
        int red = random.Next(0, 255);
        int green = random.Next(0, 255);
        int blue = random.Next(0, 255);
        manHoleColor=System.Drawing.Color.FromArgb(200,red, green, blue);
        isExis = this.CheckExistsColor(manHoleColor.ToArgb());
      } while (isExis);
      return manHoleColor;
    }
    /// <summary>
    /// True when any record's catchment color equals the given ARGB value; an empty list gives
    /// false.
    /// </summary>
    private bool CheckExistsColor(int checkValue) {
      var records = this.ManHoleRecords.Where(record =>
      {
        return record.IxravioCatchAreaMeshColor==checkValue;
      });
      return records.Any();
    }
    /// <summary>
    /// メソッド名：Init
    /// 処理概要：取得オブジェクト初期化
    /// </summary>
    public void Init() {
      // An existing list is reused, so callers that hold a reference to it see it emptied rather
      // than replaced.
      if (this.ManHoleRecords == null) {
        ManHoleRecords = new List<ManHoleRecord>();
      } else {
        this.ManHoleRecords.Clear();
      }
      this.IsDummyFile = false;
      // Rebuilding after the clear leaves the location dictionary empty, matching the empty record
      // list.
      this.ReBuildManHoleLocationTable();
    }
    /// <summary>
    /// メソッド名：ReBuildManHoleLocationTable
    /// 処理概要：人孔位置テーブルの再構築
    /// </summary>
    public void ReBuildManHoleLocationTable() {
      // Clears and refills the dictionary from the current ManHoleRecords; call it after records
      // are added, removed or moved, because GetManHoleLocation reads only this dictionary.
      if (manholeLocation == null) {
        manholeLocation = new Dictionary<string, Point>();
      } else {
        manholeLocation.Clear();
      }
      string strKey = "";
      var manholeRecords = this.ManHoleRecords;
      var point = new Point();
      foreach (var record in manholeRecords) {
        strKey = record.DrainageWardNumber.ToString() + "," + record.ManHoleNumber.ToString();
        point = new Point(record.ManHoleLocationX,record.ManHoleLocationY);
        // Dictionary.Add throws ArgumentException when two records share a ward and manhole
        // number, so each such pair must be unique.
        manholeLocation.Add(strKey, point);
      }
    }
    /// <summary>
    /// メソッド名：GetManHoleLocation  
    /// 処理概要：人孔位置を取得
    /// </summary>
    public FuncResult<Point> GetManHoleLocation(int drainWardNumber,int manHoleNumber) {
      var funcResult = new FuncResult<Point>();
      // The key must use the same "ward,number" form that was used to fill the dictionary.
      string strKey = drainWardNumber.ToString() + "," + manHoleNumber.ToString();
      Point point = new Point();
      var isOK = manholeLocation.TryGetValue(strKey, out point);
      if (isOK) {
        funcResult.IsEmpty = false;
        // A new Point is built from the coordinates, so the caller does not receive the instance
        // held in the dictionary.
        funcResult.Value = new Point(point.X, point.Y);
      } else {
        // IsEmpty true means the pair is not in the dictionary; Value is not assigned on this
        // path.
        funcResult.IsEmpty=true;
      }
      return funcResult;
    }
    /// <summary>
    /// メソッド名：GetDrainWardCount
    /// 処理概要：排水区数を取得
    /// </summary>
    /// <returns></returns>
    public int GetDrainWardCount() {
      int count = 0;
      // Counts distinct ward numbers, e.g. records in wards 1, 1, 2 and 5 give 3; an empty list
      // gives 0.
      var drainWardNumberList = this.ManHoleRecords.Select(record => {
        return record.DrainageWardNumber;
      }).Distinct();
      count = drainWardNumberList.Count();
      return count;
    }
    /// <summary>
    /// メソッド名：GetManholeNumber
    /// 処理概要：人孔番号取得メソッド
    /// </summary>
    /// <param name="posX">人孔のX座標</param>
    /// <param name="posY">人孔のY座標</param>
    /// <param name="revisionValue">補正値</param>
    /// <returns></returns>
    public int GetManholeNumber(double posX, double posY, double revisionValue) {
      int matchNumber;
      ManHoleRecord findRecord;
      // Calls the overload and discards the matched record.
      matchNumber=GetManholeNumber(posX, posY, revisionValue, out findRecord);
      return matchNumber;
    }
    /// <summary>
    /// メソッド名：GetManholeNumber
    /// 処理概要：人孔番号取得メソッド
    /// </summary>
    /// <param name="posX">人孔のX座標</param>
    /// <param name="posY">人孔のY座標</param>
    /// <param name="revisionValue">補正値</param>
    /// <param name="findRecord">検出した人孔レコードレコード</param>
    /// <returns></returns>
    public int GetManholeNumber(double posX, double posY, double revisionValue
      ,out ManHoleRecord findRecord) {
      // Returns -1 and a null record when nothing lies within the tolerance. On several matches
      // the first in list order wins, not the nearest.
      int matchNumber = -1;
      // The match is a square box, not a circle: each axis is checked on its own with inclusive
      // bounds, e.g. with posX 100 and tolerance 0.5, any X from 99.5 to 100.5 matches.
      var macthManholes = this.ManHoleRecords.Where(record => {
        return 
        Math.Abs(record.ManHoleLocationX - posX) <= revisionValue &&
           Math.Abs(record.ManHoleLocationY - posY) <= revisionValue;
      });
      var count=macthManholes.Count();
      if (count > 0) {                
        matchNumber = macthManholes.ToList()[0].ManHoleNumber;
        findRecord = macthManholes.ToList()[0];
      } else {
        matchNumber = -1;
        findRecord=null;
      }
      return matchNumber;
    }
    /// <summary>
    /// メソッド名：GetManholeRecord
    /// 処理概要：所定の排水区・番号の人孔を取得
    /// </summary>
    /// <param name="requestDrainageWardNumber">要求排水区コード</param>
    /// <param name="requestManholeNumber">要求人孔番号</param>
    /// <param name="manholeRecord">要求人孔レコード</param>
    public bool GetManholeRecord(int requestDrainageWardNumber,int requestManholeNumber,
      out ManHoleRecord  manholeRecord){
      bool funcResult=false;
      var findManholeRecord=new ManHoleRecord();
      manholeRecord=null;
      // Both ward and manhole number must match because manhole numbers repeat across wards; the
      // first match in list order is returned.
      var matchManholes = this.ManHoleRecords.Where(record => {
        return
          record.ManHoleNumber == requestManholeNumber &&
          record.DrainageWardNumber == requestDrainageWardNumber;
      });
      // With no match the out record is null and the result is false.
      if (matchManholes.Count() > 0) {
        manholeRecord=matchManholes.ToList()[0];
        funcResult=true;
      }else {
        manholeRecord=null;
      }
      return funcResult;
    }
    /// <summary>
    /// メソッド名：GetManholeRecord
    /// 処理概要：人孔位置情報と補正値を指定して、人孔を取得
    /// </summary>
    /// <param name="requestManHolePos">要求人孔位置</param>
    /// <param name="revisionValue">人孔位置補正値</param>
    /// <param name="manholeRecord">人孔レコード</param>
    /// <returns></returns>
    public bool GetManholeRecord(Point requestManHolePos,double revisionValue,out ManHoleRecord manholeRecord) {
      bool funcResult=false;
      // Uses the same inclusive square tolerance as GetManholeNumber, so both methods find the
      // same first record for a given position and tolerance.
      var matchManholes = this.ManHoleRecords.Where(record => {
        return 
          Math.Abs(record.ManHoleLocationX - requestManHolePos.X) <= revisionValue &&
          Math.Abs(record.ManHoleLocationY - requestManHolePos.Y) <= revisionValue;
      });
      if (matchManholes.Count() > 0) {
        manholeRecord=matchManholes.ToList()[0];
        funcResult=true;
      } else {
        manholeRecord=null;
      }
      return funcResult;
    }
    /// <summary>
    /// メソッド名：GetAutoManHoleID
    /// 処理概要：人孔IDの自動取得
    /// </summary>
    /// <param name="drainWardNumber">排水区番号</param>
    /// <returns>自動設定される人孔番号</returns>
    public int GetAutoManHoleID(int drainWardNumber) {
      int manholeID = -1;
      var manholeRecords = this.ManHoleRecords.Where(record=> { 
        return 
          record.DrainageWardNumber==drainWardNumber;
      });
      // Takes the highest number in the ward and adds one, so gaps are not reused: numbers 1, 2
      // and 5 give 6, and a ward with no manholes gives 1.
      var manholeOrderRecords=manholeRecords.OrderByDescending<ManHoleRecord,int>(record => { 
        return record.ManHoleNumber;
      });
      if (manholeOrderRecords.Any()) {
        manholeID=manholeOrderRecords.ElementAt(0).ManHoleNumber;
        manholeID++;
      }else {
        manholeID=1;
      }
      return manholeID;
    }
    /// <summary>
    /// メソッド名：GetDrainWardManHoleCount
    /// 処理概要：所定の排水区の人孔数を取得する
    /// </summary>
    /// <param name="drainWardNumber">排水区番号</param>
    /// <returns></returns>
    public int GetDrainWardManHoleCount(int drainWardNumber) {
      int count=0;
      try {
        // A failed query, such as one on a null record list, is reported as 0 manholes.
        var records=this.ManHoleRecords.Where(manholeRecords =>{
          return manholeRecords.DrainageWardNumber==drainWardNumber;
        });
        count=records.Count();
      } catch (Exception e) {
        count=0;
      }
      return count;
    }
    /// <summary>
    /// メソッド名：WriteDataFile
    /// 処理概要：人孔情報をデータファイルに書き出す
    /// </summary>
    public override MethodResult WriteDataFile() {
      var result=new MethodResult();
      int count=this.ManHoleRecords.Count;
      string dataString="";
      var sbT=new StringBuilder();
      var sbR=new StringBuilder();
      try {
        // The delegate must be set before writing; the mesh table it returns is used to translate
        // each record's mesh number.
        var meshDataTable = this.GetMeshDataTableDelegate.Invoke();
        // Each record becomes one comma-separated line in this field order: manhole number,
        // cross-section area, ground height, mesh number, exit flag, ward number, catchment area,
        // impervious rate, equivalent roughness, slope, rain number, β, α, base cut flow, level
        // cut flow, rectangular discharge, X, Y. This order differs from the order of the grid
        // headers.
        for (int index=0; index<count; index++) {
          dataString=ManHoleRecords[index].ManHoleNumber.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].ManHoleCrossSection.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].ManHoleHigherGround.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          MeshRecord meshRecord;
          // A record whose mesh number is 0 or below is written with mesh number 0.
          int meshNumber = 0;
          if (this.ManHoleRecords[index].ManHoleMeshNumber>0) {
            meshDataTable.GetMeshRecord(this.ManHoleRecords[index].ManHoleMeshNumber, out meshRecord);
            // A mesh number missing from the mesh table is written as 0.
            if (meshRecord != null) {
            // The number stored at the mesh's real grid indices is preferred. When that number is
            // 0, the ObnodorToCfMeshNumber mapping is tried, and the record's own MeshNumber is
            // used when no mapping table exists or the mapping result is empty.
            meshNumber=meshDataTable.ObnodorMeshNumber[meshRecord.MeshRealXIndex, meshRecord.MeshRealYIndex];
            if (meshNumber==0) {
              if (meshDataTable.ObnodorToCfMeshIsEmpty) {
                meshNumber=meshRecord.MeshNumber;
              } else {
                var returnValue=meshDataTable.ObnodorToCfMeshNumber(meshRecord.MeshNumber);
                if (returnValue.IsEmpty==false) {
                  meshNumber=returnValue.Value;
                } else {
                  meshNumber=meshRecord.MeshNumber;
                }
              }
            }
            
            // An Empty mesh always writes 0, overriding any number found above.
            if (meshRecord.MeshType==MeshDataTable.MeshType.Empty) {
              meshNumber=0;
            }
            }
          }
          dataString=meshNumber.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].ExitFlag.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].DrainageWardNumber.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].CatchmentArea.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].NoPenetrationAreaRate.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].EquivalentRoughDegree.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].SlopeIncline.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].RainDataNumber.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].PoolFunction_β.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].PoolFunction_α.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].BaseCutFlowQuantity.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].LevelCutFlowQuantity.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].RectangularDischarge.ToString();
          sbR.Append(dataString);
          sbR.Append(",");
          // Coordinates are written with exactly three decimals, e.g. 1234.5 becomes 1234.500.
          dataString=ManHoleRecords[index].ManHoleLocationX.ToString("0.000");
          sbR.Append(dataString);
          sbR.Append(",");
          dataString=ManHoleRecords[index].ManHoleLocationY.ToString("0.000");
          sbR.Append(dataString);
          sbR.Append(Environment.NewLine);
          // sbR holds one line and is cleared after it is copied; sbT collects the whole file.
          sbT.Append(sbR.ToString());
          sbR.Remove(0, sbR.Length);
        }
        // The file is written in one call, in code page 932 (Shift_JIS), only after every line is
        // built, so an exception while formatting leaves any existing file unchanged.
        File.WriteAllText(this.FilePath, sbT.ToString(), Encoding.GetEncoding(932));
        result.IsSuccess=true;
      } catch (IOException ioe) {
        result.IsSuccess=false;
        result.ExceptionObject=ioe;
        result.FailReason=MethodResult.FailResultEnum.IOException;
        result.Message="";
        result.Message = "";
      } catch (ArgumentNullException ane) {
        result.IsSuccess=false;
        result.ExceptionObject=ane;
        result.FailReason=MethodResult.FailResultEnum.ArgumentNullException;
        result.Message = "";
      } catch (ArgumentOutOfRangeException aoe) {
        result.IsSuccess=false;
        result.ExceptionObject=aoe;
        result.FailReason=MethodResult.FailResultEnum.ArgumentOutOfRangeException;
        result.Message = "";
      } catch (System.Security.SecurityException se) {
        result.IsSuccess=false;
        result.ExceptionObject=se;
        result.FailReason=MethodResult.FailResultEnum.SecurityException;
        result.Message = "セキュリティにより禁止されました。";
      }
      return result;
    }
    public override MethodResult WriteDataFile(string writeFileName) {
      // FilePath stays changed, so later calls to the parameterless overload write to this file as
      // well.
      this.FilePath=writeFileName;
      return this.WriteDataFile();
    }
    #endregion
  }
}
