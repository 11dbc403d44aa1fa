/*
 * Holds the parameters of the sewer flow calculation, including one entry per drainage ward with
 * its duct and manhole counts, base flow and planned rainfall, and writes them to a fixed-layout
 * text file. MakeDrainageWardData builds the ward entries from a manhole table and a duct table.
 * CheckDrainWardData reports whether the stored counts still match those tables, and
 * UpdateDrainWardData refreshes the counts in place. WriteDataFile writes one value per line, each
 * padded to a ten-character field and followed by a note that starts with "!", and the number of
 * lines depends on the base flow flag and the number of wards.
 */
namespace ObdeLin.Data {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Text;


    /// <summary>
    /// Serializable; both constructors call Init to set the defaults.
    /// </summary>
    [Serializable]
  public class SewerCalcParamTable: FileBase {
    #region 静的メンバ
    /// <summary>排水区のヘッダ</summary>
    public static List<string> RowHeader1 = new List<string>() { 
    "排水区",
      "管路数",
      "人孔数",
      string.Concat("排水区別", Environment.NewLine ,"計画降雨量", Environment.NewLine, "(mm/hr)"),
      string.Concat("排水区別", Environment.NewLine, "基底流量", Environment.NewLine, "(m3/s)"),
   
    };
    #endregion
    #region 定数
    /// <summary>
    /// Width in characters of each value field in the written file; every entry is 10.
    /// </summary>
    public enum FieldLength {
      /// <summary>地表面集水モデル区分</summary>
      地表面集水モデル区分 = 10,
      /// <summary>排水区数</summary>
      排水区数 = 10,
    /// <summary>管路数</summary>
    管路数 = 10,
    /// <summary>人孔数</summary>
    人孔数 = 10,
    /// <summary>基底流量の選択フラッグ</summary>
    基底流量の選択フラッグ = 10,
    /// <summary>排水区別基底流量</summary>
    排水区別基底流量 = 10,
    /// <summary>単位面積あたりの基底流量</summary>
    単位面積あたりの基底流量 = 10,
    /// <summary>集水面積を持たない基底流量</summary>
    集水面積を持たない基底流量 = 10,
    /// <summary>浸透能</summary>
    浸透能 = 10,
    /// <summary>排水区別計画降雨量</summary>
    排水区別計画降雨量 = 10,
    /// <summary>人孔損失係数</summary>
    人孔損失係数 = 10,
    /// <summary>緩和係数θ</summary>
    緩和係数θ = 10,
    /// <summary>収束許容誤差</summary>
    収束許容誤差 = 10,
    /// <summary>波速</summary>
    波速 = 10,
    /// <summary>D_WでのDX</summary>
    D_WでのDX = 10,
    /// <summary>マルチフィルタ</summary>
    マルチフィルタ = 10,
    }

    /// <summary>地表面集水モデル区分定数</summary>
    public enum SurfaceCatchmentModelDivSet {
      /// <summary>集水面モデルにより流量を表現し、キネマ式へ与える。</summary>
      集水面を与えkwでの流出計算 = 1,
      /// <summary>メッシュに直接降雨を与え、メッシュ浸透能で削減し、キネマ式に合流</summary>
      メッシュ直接降雨での流出計算 = 2
    }

    /// <summary>
    /// Chooses the base flow block that is written: 0 writes one constant base flow per ward, and 1
    /// writes a per-unit-area flow and a flow without catchment area.
    /// </summary>
    public enum BaseFlowQuantityFlagSet { 
      上端から一定 = 0,
      単位面積あたり = 1
    }
    #endregion

    #region コンストラクタ
    public SewerCalcParamTable() {
      this.Init();
    }

    /// <summary>
    /// Behaves like the parameterless constructor; ward entries are built only by a later
    /// MakeDrainageWardData call.
    /// </summary>
    public SewerCalcParamTable(ManHoleDataTable manholeTable, DuctLineTable ductLineTable) {
      this.Init();
    }
    ~SewerCalcParamTable() { }
    #endregion
    #region 初期化メソッド
    /// <summary>
    /// Sets every numeric parameter to 0, the model division to 1 and the base flow flag to 0; an
    /// existing ward list is emptied in place.
    /// </summary>
    public void Init() {
      IsDummyFile=false;
      this.SurfaceCatchmentModelDiv=SurfaceCatchmentModelDivSet.集水面を与えkwでの流出計算;
      this.DrainageWardCount=0;
      this.BaseFlowQuantityFlag=BaseFlowQuantityFlagSet.上端から一定;
      this.NoCatchAreaBaseFlow=0.00;
      this.UnitAreaBaseFlow=0.00;
      this.PenetrationAbility=0.00;
      this.ManholeLossCoefficient=0.00;
      this.RelaxationCoefficient=0.00;
      this.ConvergenceTolerance=0.00;
      this.WaveSpeed=0.00;
      this.MultiFilter=0;
      this.DwDx=0.00;
      if (this.DrainageWardInfo==null) {
        DrainageWardInfo=new List<SewerDrainageWardInfo>();
      }else {
        DrainageWardInfo.Clear();
      }
    }
    #endregion
    #region メソッド
    /// <summary>
    /// Replaces all ward entries with one entry for each distinct ward number in the manhole
    /// records, so a ward that has ducts but no manholes gets no entry. Base flow and rainfall
    /// entered earlier are lost because new entries replace the old ones.
    /// </summary>
    public void MakeDrainageWardData(ManHoleDataTable manholes, DuctLineTable ductLines) {
      this.DrainageWardInfo.Clear();
      var drainWardNumbers=manholes.ManHoleRecords.Select(records => {
        return records.DrainageWardNumber;
      }).Distinct();
      int drainageWardCount=Convert.ToInt32(drainWardNumbers.Count());
      this.DrainageWardCount=drainageWardCount;
      // For each ward, ducts and manholes are filtered by its number, e.g. manholes in wards 1, 1,
      // 2 and ducts in 1, 2, 2, 2 give ward 1 one duct and two manholes, and ward 2 three ducts
      // and one manhole.
      foreach (var drainWardNumber in drainWardNumbers) {
        var drainWardInfo=new SewerDrainageWardInfo();
        drainWardInfo.DrainWardNumber=drainWardNumber;
        var manholeRecords=manholes.ManHoleRecords.Where(manholeRecords => {
          return manholeRecords.DrainageWardNumber==drainWardNumber;
        });
        drainWardInfo.ManHoleCount=manholeRecords.Count();
        var ductRecords=ductLines.DuctLineRecords.Where(ductLineRecords => {
          return ductLineRecords.DrainageWardNumber==drainWardNumber;
        });
        drainWardInfo.DuctLineCount=ductRecords.Count();
        drainWardInfo.DrainageBaseFlow=0.0;
        DrainageWardInfo.Add(drainWardInfo);
      }
    }
    /// <summary>
    /// Returns true when every stored ward entry still has the duct and manhole counts found in the
    /// tables, and false at the first mismatch. Only stored wards are checked, so a ward that newly
    /// appears in the tables does not cause false, and an empty ward list gives true.
    /// </summary>
    public bool CheckDrainWardData(ManHoleDataTable manholes, DuctLineTable ductLines) {
      bool isUpdate=true;
      foreach (var drainageInfo in this.DrainageWardInfo) {
        var ductRecords=ductLines.DuctLineRecords.Where(ductRecord => {
          return ductRecord.DrainageWardNumber==drainageInfo.DrainWardNumber;
        });
        var ductCount=ductRecords.Count();
        var manholeRecords=manholes.ManHoleRecords.Where(manholeRecord => {
          return manholeRecord.DrainageWardNumber==drainageInfo.DrainWardNumber;
        });
        var manholeCount=manholeRecords.Count();
        if (drainageInfo.DuctLineCount!=ductCount || drainageInfo.ManHoleCount!=manholeCount) {
          isUpdate=false;
          break;
        }
      }
      return isUpdate;
    }
    /// <summary>
    /// Rewrites the counts of each stored entry and keeps its base flow and rainfall; wards are
    /// neither added nor removed.
    /// </summary>
    public void UpdateDrainWardData(ManHoleDataTable manholes, DuctLineTable ductLines) {
      foreach (var drainageInfo in this.DrainageWardInfo) {
        var ductRecords=ductLines.DuctLineRecords.Where(ductRecord => {
          return ductRecord.DrainageWardNumber==drainageInfo.DrainWardNumber;
        });
        var ductCount=ductRecords.Count();
        var manholeRecords=manholes.ManHoleRecords.Where(manholeRecord => {
          return manholeRecord.DrainageWardNumber==drainageInfo.DrainWardNumber;
        });
        var manholeCount=manholeRecords.Count();
        drainageInfo.ManHoleCount=manholeCount;
        drainageInfo.DuctLineCount=ductCount;
      }
    }
    public override MethodResult WriteDataFile() {
      var result=new MethodResult();
      int length=0;
      string dataString="";
      string saveData=string.Empty;
      StringBuilder sbT=new StringBuilder();
      StringBuilder sbR=new StringBuilder();
      try {
        #region 地表面集水モデル区分
        // Each value is right-aligned by PadLeft into a 10-character field and passed with that
        // width to AnsiRightB; spaces and a "!" note then follow on the same line.
        length=(int)FieldLength.地表面集水モデル区分;
        saveData=((int)this.SurfaceCatchmentModelDiv).ToString().PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!地表面集水モデル区分　１：集水面積とkwによる流出計算　２：メッシュに直接降雨での流出計算");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 排水区数
        length=(int)FieldLength.排水区数;
        // The count is taken from the ward list so that this line agrees with the number of
        // per-ward lines written below.
        this.DrainageWardCount=this.DrainageWardInfo.Count;
        saveData=this.DrainageWardCount.ToString().PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!排水区数(nda)");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 管路数、人孔数、排水区数
        SewerDrainageWardInfo drainWard=new SewerDrainageWardInfo();
        var drainageLength=this.DrainageWardInfo.Count;
        // Writes one line per ward with the duct count and the manhole count in two 10-character
        // fields. The two-digit label is the position in the list plus one, not the ward number,
        // e.g. the third entry is labeled 03.
        for (int index=0; index<drainageLength; index++) {
          drainWard=this.DrainageWardInfo[index];
          //管路数				
          length=(int)FieldLength.管路数;
          saveData=drainWard.DuctLineCount.ToString().PadLeft(length, ' ');
          dataString=AnsiRightB(saveData, length);
          sbR.Append(dataString);
          //人孔数
          length=(int)FieldLength.人孔数;
          saveData=drainWard.ManHoleCount.ToString().PadLeft(length, ' ');
          dataString=AnsiRightB(saveData, length);
          sbR.Append(dataString);
          sbR.Append("    ");
          sbR.Append("!管路数/人孔数　排水区");              
          sbR.Append((index+1).ToString("00"));
          sbR.Append(Environment.NewLine);
          sbT.Append(sbR.ToString());
          sbR.Remove(0, sbR.Length);
        }
        #endregion
        #region 基底流量の選択フラッグ
        length=(int)FieldLength.基底流量の選択フラッグ;
        saveData=((int)this.BaseFlowQuantityFlag).ToString().PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        // This line goes straight into sbT, so sbR is empty when the branch below starts.
        sbT.Append(dataString);
        sbT.Append("              ");
        sbT.Append("!基底流量選択フラグ　０：上端から一定　１：単位面積あたり");
        sbT.Append( Environment.NewLine);
        //一定の場合
        if ((int)this.BaseFlowQuantityFlag==(int)BaseFlowQuantityFlagSet.上端から一定) {
          #region 排水区別基底流量			
          for (int index=0; index<drainageLength; index++) {
            drainWard=this.DrainageWardInfo[index];
            //排水区別基底流量			
            length=(int)FieldLength.排水区別基底流量;
            // "##0.00000" keeps five decimals, e.g. 0.0013 becomes "0.00130" and is padded to "
            // 0.00130".
            saveData=drainWard.DrainageBaseFlow.ToString("##0.00000").PadLeft(length, ' ');
            dataString=AnsiRightB(saveData, length);
            sbR.Append(dataString);
            sbR.Append("              ");
            sbR.Append("!排水区別基底流量");
            sbR.Append(Environment.NewLine);
          }
          if (sbR.Length > 0) {
            saveData=sbR.ToString().Substring(
              0,
              sbR.Length - Environment.NewLine.Length);
          }
          // All ward lines gathered in sbR are moved to sbT together after the loop.
          sbT.Append(sbR.ToString());
          sbR.Remove(0, sbR.Length);
          #endregion
        }
        else {
          #region 単位面積あたりの基底流量
          //単位面積あたりの排水区流量
          length=(int)FieldLength.単位面積あたりの基底流量;
          saveData=this.UnitAreaBaseFlow.ToString("##0.00000").PadLeft(length, ' ');
          dataString=AnsiRightB(saveData, length);
          sbR.Append(dataString);
          sbR.Append("              ");
          sbR.Append("!単位面積あたりの基底流量(qnote1 m3/日/m2   0.0013m3/s/ha)");
          sbR.Append(Environment.NewLine);
          #endregion
          #region 集水面積を持たない基底流量
          length=(int)FieldLength.集水面積を持たない基底流量;
          saveData=this.NoCatchAreaBaseFlow.ToString("##0.00000").PadLeft(length, ' ');
          dataString=AnsiRightB(saveData, length);
          sbR.Append(dataString);
          sbR.Append("              ");
          sbR.Append("!集水面積を持たない基底流量(qnote2 m3/s)");
          sbR.Append(Environment.NewLine);
          // Both lines of the unit-area block are moved to sbT together.
          sbT.Append(sbR.ToString());
          sbR.Remove(0, sbR.Length);
          #endregion
        }
        #endregion
        #region 浸透能
        length=(int)FieldLength.浸透能;
        saveData=this.PenetrationAbility.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!浸透能");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 排水区別計画降雨量		
        // Planned rainfall is written per ward, using the same list-position label as the count
        // lines.
        for (int index=0; index<drainageLength; index++) {
          drainWard=this.DrainageWardInfo[index];
          //排水区別計画降雨量			
          length=(int)FieldLength.排水区別計画降雨量;
          saveData=drainWard.DrainagePlanRainfall.ToString("##0.00000").PadLeft(length, ' ');
          dataString=AnsiRightB(saveData, length);
          sbR.Append(dataString);
          sbR.Append("              ");
          sbR.Append("!排水区別計画降雨量　排水区");
          sbR.Append((index+1).ToString("00"));
          sbR.Append(Environment.NewLine);
          sbT.Append(sbR.ToString());
          sbR.Remove(0, sbR.Length);
        }
        if (sbR.Length > 3 && this.DrainageWardCount > 0) {
          saveData=sbR.ToString().Substring(
            0,
            sbR.Length - Environment.NewLine.Length);
        }
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 人孔損失係数
        // The remaining scalar parameters follow in a fixed order (manhole loss, relaxation θ,
        // convergence tolerance, wave speed, DW-DX), each with five decimals.
        length=(int)FieldLength.人孔損失係数;
        saveData=this.ManholeLossCoefficient.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!人孔損失係数");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 緩和係数θ
        length=(int)FieldLength.緩和係数θ;
        saveData=this.RelaxationCoefficient.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!緩和係数θ　標準は0.9");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 収束許容誤差
        length=(int)FieldLength.収束許容誤差;
        saveData=this.ConvergenceTolerance.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!収束許容誤差　標準は0.005");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region 波速
        length=(int)FieldLength.波速;
        saveData=this.WaveSpeed.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!波速　標準は20.0m/s");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region D_WでのDX
        length=(int)FieldLength.D_WでのDX;
        saveData=this.DwDx.ToString("##0.00000").PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");
        sbR.Append("!DW-DX　解析時の管路内分割数");

        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        #region マルチフィルタ
        length=(int)FieldLength.マルチフィルタ;
        int tmpMulti=this.MultiFilter;
        // A stored selector of 1 to 4 is written as 1, 10, 100 or 1000 to match the codes in the
        // note, and any other value, 0 included, writes 0. For example, MultiFilter 3 is written
        // as "       100".
        switch (tmpMulti) {
          case 1:
            tmpMulti=1;
            break;
          case 2:
            tmpMulti=10;
            break;
          case 3:
            tmpMulti=100;
            break;
          case 4:
            tmpMulti=1000;
            break;
          default:
            tmpMulti=0;
            break;
        }
        saveData=tmpMulti.ToString().PadLeft(length, ' ');
        dataString=AnsiRightB(saveData, length);
        sbR.Append(dataString);
        sbR.Append("              ");                
        sbR.Append("!マルチフィルタ　0:なし　1:矩形放流　10:レベルカット　100:ベースカット　1000:貯留関数");
        sbR.Append(Environment.NewLine);
        sbT.Append(sbR.ToString());
        sbR.Remove(0, sbR.Length);
        #endregion
        // Written once, in code page 932 (Shift_JIS), after the whole text is built, so a failure
        // while formatting leaves any existing file untouched.
        File.WriteAllText(this.FilePath, sbT.ToString(), Encoding.GetEncoding(932));
        result.IsSuccess = true;
      } catch (IOException ioe) {
        result.IsSuccess = false;
        result.ExceptionObject=ioe;
        result.FailReason=MethodResult.FailResultEnum.IOException;
        result.Message = "";
      } catch (ArgumentNullException ane) {
        result.IsSuccess = false;
        result.ExceptionObject=ane;
        result.FailReason=MethodResult.FailResultEnum.ArgumentNullException;
        result.Message = "";
      } catch (ArgumentOutOfRangeException aoe) {
        result.IsSuccess = false;
        result.ExceptionObject=aoe;
        result.FailReason=MethodResult.FailResultEnum.ArgumentOutOfRangeException;
        result.Message = "";
      } catch (System.Security.SecurityException se) {
        result.IsSuccess = false;
        result.ExceptionObject=se;
        result.FailReason=MethodResult.FailResultEnum.SecurityException;
        result.Message = "セキュリティにより禁止されました。";
      }
      return result;
    }
    public override MethodResult WriteDataFile(string writeFileName) {
      // The new path is kept for later writes.
      this.FilePath=writeFileName;
      return this.WriteDataFile();
    }
    #endregion
    #region プロパティ
    public SurfaceCatchmentModelDivSet SurfaceCatchmentModelDiv { get; set; }
    /// <summary>
    /// Overwritten with the size of the ward list each time the file is written.
    /// </summary>
    public long DrainageWardCount { get; set; }
    public List<SewerDrainageWardInfo> DrainageWardInfo { get; set; }
    public BaseFlowQuantityFlagSet BaseFlowQuantityFlag { get; set; }
    public double UnitAreaBaseFlow { get; set; }
    public double NoCatchAreaBaseFlow { get; set; }
    public double PenetrationAbility { get; set; }
    public double ManholeLossCoefficient { get; set; }
    public double RelaxationCoefficient { get; set; }
    public double ConvergenceTolerance { get; set; }
    public double WaveSpeed { get; set; }
    public double DwDx { get; set; }
    /// <summary>
    /// Selector that is converted to 0, 1, 10, 100 or 1000 only when the file is written.
    /// </summary>
    public int MultiFilter { get; set; }
    #endregion
  }
}
