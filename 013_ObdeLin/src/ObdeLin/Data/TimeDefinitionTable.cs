/*
 * Holds the time settings of a simulation run and writes them out as a fixed-width text file
 * encoded in code page 932. The constructor calls Init for defaults; WriteDataFile then builds
 * three lines: a flag line, a line of run range, step, output interval and six start-date parts,
 * and a line of Δt subdivision counts and display settings. Each field is right-aligned to its
 * FieldLength width, and the whole text is written to FilePath in one call. I/O, argument and
 * security failures come back in a MethodResult instead of being thrown, while GetDataStartDate
 * turns the six start-date parts into a DateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ObdeLin.Data
{
    /// <summary>
    /// 時間定義テーブル
    /// </summary>
    [Serializable]
    public class TimeDefinitionTable : FileBase
    {
        /// <summary>
        /// フィールド長定義
        /// </summary>
        public enum FieldLength { 
            /// <summary>
            /// Each value is a field width in characters, read by casting to int; several members
            /// share the value 5, so a width of 5 alone cannot tell which field it came from.
            /// </summary>
            ダミー=5,
            実行ケース名称 = 72,
            計算開始データ順番号 = 5,
            計算終了データ順番号 = 5,
            計算時間間隔_秒 = 10,
            出力時間間隔_分 =5,
            データ開始年 = 5,
            データ開始月 = 5,
            データ開始日 = 5,
            データ開始時 = 5,
            データ開始分 = 5,
            データ開始秒 = 5,
            河道計算Δt分割数 = 5,
            氾濫計算Δt分割数 = 5,
            画面出力時間間隔_分 = 10,
            下水道管路計算過程画面表示有無 = 5
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TimeDefinitionTable()
        {
            //初期化
            this.Init();
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~TimeDefinitionTable()
        {
        }
        /// <summary>
        /// ダミーフラグ
        /// </summary>
        public string DummyFlg { get; set; }

        /// <summary>
        /// 実行ケース名称
        /// </summary>
        public string PracticeCaseName { get; set; }

        /// <summary>
        /// 計算開始データ順番号
        /// </summary>
        public int CalculationStartDataNumber { get; set; }

        /// <summary>
        /// 計算終了データ順番号
        /// </summary>
        public int CalculationEndDataNumber { get; set; }

        /// <summary>
        /// 計算時間間隔 (秒)
        /// </summary>
        public double CalculationTimeDistance { get; set; }

        /// <summary>
        /// 出力時間間隔(分)
        /// </summary>
        public int OutputTimeDistance { get; set; }

        /// <summary>
        /// データ開始時刻
        /// </summary>
        public DateTime DataStartTime { get; set; }

        /// <summary>
        /// データ終了時刻
        /// </summary>
        public DateTime DataEndTime { get; set; }

        /// <summary>
        /// データ開始年
        /// </summary>
        public int DataStart_Year { get; set; }

        /// <summary>
        /// データ開始月
        /// </summary>
        public int DataStart_Month { get; set; }

        /// <summary>
        /// データ開始日
        /// </summary>
        public int DataStart_Day { get; set; }

        /// <summary>
        /// データ開始時
        /// </summary>
        public int DataStart_Hour { get; set; }

        /// <summary>
        /// データ開始分
        /// </summary>
        public int DataStart_Minute { get; set; }

        /// <summary>
        /// データ開始秒
        /// </summary>
        public int DataStart_Second { get; set; }

        /// <summary>
        /// 河道計算Δt分割数
        /// </summary>
        public int RiverNetCalculation { get; set; }

        /// <summary>
        /// 氾濫計算Δt分割数
        /// </summary>
        public int FloodingCalculation { get; set; }

        /// <summary>
        /// 画面出力時間間隔(分)
        /// </summary>
        public int ScreenOutputTimeDistance { get; set; }

        /// <summary>
        /// 下水道管路計算過程画面表示有無
        /// </summary>
        public int DuctCalcProcessDisplayFlag { get; set; }

        //-------------------------
        // メソッド
        //-------------------------

        /// <summary>
        /// メソッド：プロパティの初期化
        /// </summary>
        public void Init() {
            //-------------------------------
            // 入力チェック用
            //-------------------------------
            this.IsDummyFile = false;

            //-------------------------------
            // ファイル出力用
            //-------------------------------
            this.DummyFlg = "1";
            // These defaults are what WriteDataFile emits when nothing is set, e.g. "    1    2
            // 1.000   10" at the start of the second line.
            this.PracticeCaseName = "";
            this.CalculationStartDataNumber = 1;
            this.CalculationEndDataNumber = 2;
            this.CalculationTimeDistance = 1.0;
            this.OutputTimeDistance = 10;
            // With all start-date parts left at 0, year 0 is outside DateTime's 1 to 9999 range,
            // so GetDataStartDate returns DateTime.MinValue until real values are assigned.
            this.DataStart_Year = 0;
            this.DataStart_Month = 0;
            this.DataStart_Day = 0;
            this.DataStart_Hour = 0;
            this.DataStart_Minute = 0;
            this.DataStart_Second = 0;
            this.RiverNetCalculation = 1;
            this.FloodingCalculation = 1;
            this.ScreenOutputTimeDistance = 1;
            this.DuctCalcProcessDisplayFlag = 1;
            // These two are reset independently; Init does not derive them from the DataStart_
            // parts.
            this.DataStartTime = DateTime.MinValue;
            this.DataEndTime = DateTime.MinValue;
        }

        /// <summary>
        /// ファイルに対象オブジェクトから出力作成した文字列を出力する
        /// </summary>
        /// <returns>処理結果オブジェクト</returns>
        public override MethodResult WriteDataFile() {
            //戻り値オブジェクト
            MethodResult returnObj = new MethodResult();

            //-------------------
            //ローカル変数
            //-------------------
            int length = 0;
            // buf receives the fixed-width piece appended to the line, writeBuf holds the padded
            // text before AnsiRightB is applied.
            string buf = "";
            string writeBuf = "";
            StringBuilder text = new StringBuilder();
            // One builder is reused for each output line and cleared after it is copied into text,
            // which accumulates the whole file.
            StringBuilder writeLine = new StringBuilder();

            //-------------------
            //処理
            //-------------------
            try {

                //ダミー1行目 ダミーフラグ(5桁)、改行
                length = (int)FieldLength.ダミー;
                // DummyFlg must be non-null here, since calling ToString on null throws an
                // exception none of the catch blocks handle; the default "1" becomes "    1".
                writeLine.Append(this.DummyFlg.ToString().PadLeft(length, ' '));
                buf = "";
                writeLine.Append(buf);
                writeLine.Append(Environment.NewLine);
                text.Append(writeLine.ToString());

                //writeLine 初期化
                writeLine.Remove(0, writeLine.Length);

                //ここからは1行目
                //出力1行目 計算開始データ順番号 (5桁)
                length = (int)FieldLength.計算開始データ順番号;
                // PadLeft only adds spaces and never shortens, so a value wider than the field,
                // such as 123456 in a 5-wide field, still yields six characters before AnsiRightB
                // receives it with the field width.
                writeBuf = this.CalculationStartDataNumber.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 計算終了データ順番号 (5桁)
                length = (int)FieldLength.計算終了データ順番号;
                writeBuf = this.CalculationEndDataNumber.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 計算時間間隔 (秒)(10桁)
                length = (int)FieldLength.計算時間間隔_秒;
                // The format always gives three decimals and uses the current culture's separator,
                // e.g. 12.3456 becomes "12.346", then "    12.346" at width 10.
                writeBuf = this.CalculationTimeDistance.ToString("#0.000").PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 出力時間間隔(分)(5桁)
                length = (int)FieldLength.出力時間間隔_分;
                writeBuf = this.OutputTimeDistance.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始年 (5桁)
                length = (int)FieldLength.データ開始年;
                // The six start-date parts are written as plain integers, so the unset default 0
                // appears as "    0" rather than as a date.
                writeBuf = this.DataStart_Year.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始月(5桁)
                length = (int)FieldLength.データ開始月;
                writeBuf = this.DataStart_Month.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始日(5桁)
                length = (int)FieldLength.データ開始日;
                writeBuf = this.DataStart_Day.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始時(5桁)
                length = (int)FieldLength.データ開始時;
                writeBuf = this.DataStart_Hour.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始分(5桁)
                length = (int)FieldLength.データ開始分;
                writeBuf = this.DataStart_Minute.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力1行目 データ開始秒(5桁)
                length = (int)FieldLength.データ開始秒;
                writeBuf = this.DataStart_Second.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //改行
                writeLine.Append(Environment.NewLine);

                //添付
                text.Append(writeLine.ToString());

                //writeLine 初期化
                writeLine.Remove(0, writeLine.Length);

                //出力3行目 河道計算Δt分割数
                length = (int)FieldLength.河道計算Δt分割数;
                // The third line is appended to text without a trailing newline, so the file ends
                // right after its last field.
                writeBuf = this.RiverNetCalculation.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力3行目 氾濫計算Δt分割数
                length = (int)FieldLength.氾濫計算Δt分割数;
                writeBuf = this.FloodingCalculation.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力3行目 画面出力時間間隔(分)
                length = (int)FieldLength.画面出力時間間隔_分;
                // This field is 10 wide, unlike the 5-wide fields around it, so the third line is
                // 25 characters when every value fits its width.
                writeBuf = this.ScreenOutputTimeDistance.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //出力３行目 下水道管路計算過程画面表示有無 (5桁)
                length = (int)FieldLength.下水道管路計算過程画面表示有無;
                // The second line, by contrast, totals 55 characters: 5 + 5 + 10 + 5 plus six
                // 5-wide date parts.
                writeBuf = this.DuctCalcProcessDisplayFlag.ToString().PadLeft(length, ' ');
                buf = AnsiRightB(writeBuf, length);
                writeLine.Append(buf);

                //添付
                text.Append(writeLine.ToString());

                //writeLine 初期化
                writeLine.Remove(0, writeLine.Length);

                //ファイル書き込み
                System.IO.File.WriteAllText(this.FilePath, text.ToString(), Encoding.GetEncoding(932));

                //戻り値オブジェクト
                returnObj.IsSuccess = true;

            } catch (System.IO.IOException ex) {
                //戻り値オブジェクト
                returnObj.IsSuccess = false;
                // The exception is kept on the result so the caller can inspect it; the method
                // itself returns normally with IsSuccess false.
                returnObj.ExceptionObject = ex;
                returnObj.FailReason = MethodResult.FailResultEnum.IOException;
                returnObj.Message = "";
                returnObj.Message = "";
            } catch (ArgumentNullException ex) {
                //戻り値オブジェクト
                returnObj.IsSuccess = false;
                returnObj.ExceptionObject = ex;
                // A null FilePath reaches File.WriteAllText and lands here; exception types not
                // listed in these catches, such as a plain ArgumentException, propagate to the
                // caller.
                returnObj.FailReason = MethodResult.FailResultEnum.ArgumentNullException;
                returnObj.Message = "";
            } catch (ArgumentOutOfRangeException ex) {
                //戻り値オブジェクト
                returnObj.IsSuccess = false;
                returnObj.ExceptionObject = ex;
                // This catch must stay independent of any broader ArgumentException catch, because
                // C# rejects a derived-type catch placed after its base-type catch.
                returnObj.FailReason = MethodResult.FailResultEnum.ArgumentOutOfRangeException;
                returnObj.Message = "";
            } catch (System.Security.SecurityException ex) {
                //戻り値オブジェクト
                returnObj.IsSuccess = false;
                returnObj.ExceptionObject = ex;
                returnObj.FailReason = MethodResult.FailResultEnum.SecurityException;
                // Only the security case sets a user-facing message; the other failures leave
                // Message empty and rely on FailReason.
                returnObj.Message = "セキュリティにより禁止されました。";
            }

            //戻り値
            return returnObj;
        }

        /// <summary>
        /// 引数で指定した名前でファイルに対象オブジェクトから出力作成した文字列を出力する
        /// </summary>
        /// <param name="writeFileName">書き込みファイル名</param>
        /// <returns>処理結果オブジェクト</returns>
        public override MethodResult WriteDataFile(string writeFileName) {
            // The new path is stored on the object before delegating, so later calls to the
            // parameterless overload keep writing to this file.
            this.FilePath = writeFileName;
            return this.WriteDataFile();
        }

        /// <summary>
        /// メソッド：シミュレーションの開始時間を返す
        /// </summary>
        /// <returns>データ開始時刻</returns>
        public DateTime GetDataStartDate() {
            //戻り値
            DateTime returnObj;

            //初期化
            returnObj = new DateTime();

            //----------
            //処理
            //----------
            //データ開始時刻
            try {
                // The DateTime constructor validates the combination, e.g. month 2 with day 30
                // throws ArgumentOutOfRangeException, which is caught below and turned into
                // DateTime.MinValue.
                returnObj = new DateTime(this.DataStart_Year,
                                          this.DataStart_Month,
                                          this.DataStart_Day,
                                          this.DataStart_Hour,
                                          this.DataStart_Minute,
                                          this.DataStart_Second);
            } catch (ArgumentNullException) {
                // DateTime.MinValue serves as the invalid-date result, so callers must compare
                // against it rather than expect an exception.
                returnObj = DateTime.MinValue;
            } catch (ArgumentOutOfRangeException) {
                // The derived ArgumentOutOfRangeException is caught before the ArgumentException
                // base type, the order C# requires for catch clauses of related types.
                returnObj = DateTime.MinValue;
            } catch (ArgumentException) {
                // Any other argument failure from the constructor also maps to DateTime.MinValue,
                // so GetDataStartDate never throws an argument exception to its caller.
                returnObj = DateTime.MinValue;
            }

            //戻り値
            return returnObj;
        }
    }
}
