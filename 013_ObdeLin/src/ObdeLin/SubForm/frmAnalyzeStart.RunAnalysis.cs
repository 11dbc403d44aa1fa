/*
 * Prepares and runs the analysis engine from the start dialog. StartAnalyze first checks that both
 * save folders exist and that the mesh-count check passes, then takes one of two paths. For
 * X-Ixravio it runs the data check, asks whether to go on if problems were found, and exports
 * through IxravioWriter. For the other engine, WriteObnodorData writes each table and a request
 * file that lists them. Both paths end in RunEngine, which starts the executable on a background
 * task and reports the exit code back on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ObdeLin.Class;
using ObdeLin.Class.Ixravio.Export;
using ObdeLin.Data;

namespace ObdeLin.SubForm
{
    /// <summary>
    /// 解析の実行: 解析エンジンの入力ファイルを入力データ保存先へ書き出し、エンジンを起動して終了を待つ
    /// </summary>
    public partial class frmAnalyzeStart
    {
        /// <summary>
        /// Each early return leaves the engine unstarted. The folder check, the mesh-count check,
        /// the data check and the export must all pass, in this order, before RunEngine is called.
        /// </summary>
        partial void StartAnalyze()
        {
            var dataManager = ParentInstance.EditManager;
            var stat = dataManager.ProjectStat;
            if (!Directory.Exists(stat.InputSaveFolderPath) || !Directory.Exists(stat.OutputSaveFolderPath))
            {
                MessageBox.Show("入力データまたは解析結果の保存先フォルダがありません。保存フォルダを設定してください。", "解析開始", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ParentInstance.ShowSaveFolder();
                // After the user sets the folders, the dialog is refreshed, but the analysis is
                // not resumed, so the user has to press start again.
                DisplayData(dataManager);
                return;
            }
            // A true result stops the run here, before any input file is written.
            if (ParentInstance.CheckOverMeshCount())
            {
                return;
            }

            // 解析エンジンは ObdeLin.exe と同じフォルダ(X-Ixravio はその XIxravio フォルダ)にある
            var appFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ProcessStartInfo engine;
            if (dataManager.EngineClass == AnalyzeEngine.XIxravio)
            {
                // データチェックの結果を見せ、問題(「計算不可」も)があればそれでも始めるかを尋ねる
                sbtnDataCheck_Click(sbtnDataCheck, EventArgs.Empty);
                // Because of short-circuit evaluation, the question is asked only when Dcv reports
                // a problem, and any answer other than Yes cancels.
                if (Dcv.IsErrorFind && MessageBox.Show("データチェックで問題が見つかりました。解析を開始しますか？", "解析開始", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                var enginePath = Path.Combine(appFolder, "XIxravio");
                // A failed export stops the run; this method shows no message of its own.
                if (!new IxravioWriter(dataManager).ExportIxravioData(enginePath, stat.InputSaveFolderPath, stat.OutputSaveFolderPath, dataManager.IxravioCalcConitions).IsSuccess)
                {
                    return;
                }
                // X-Ixravio runs in its own folder. The other engine runs in the input save
                // folder, where the relative file names in its request resolve.
                engine = new ProcessStartInfo(Path.Combine(enginePath, "XIxravio.exe")) { WorkingDirectory = enginePath };
            }
            else
            {
                var requestFile = WriteObnodorData(dataManager);
                if (requestFile == null)
                {
                    return;
                }
                // The request path is quoted so that a folder with spaces reaches the engine as a
                // single argument.
                engine = new ProcessStartInfo(Path.Combine(appFolder, ParentInstance.AppConfig.OBNODORAppName), "\"" + requestFile + "\"")
                {
                    WorkingDirectory = stat.InputSaveFolderPath
                };
            }
            RunEngine(engine);
        }

        /// <summary>
        /// OBNODOR2 の入力ファイルを書き出し、それらを並べた依頼ファイルを作る
        /// </summary>
        /// <returns>依頼ファイルのパス(書き出せなかったときは null)</returns>
        private string WriteObnodorData(DataManager dataManager)
        {
            var config = ParentInstance.AppConfig;
            var stat = dataManager.ProjectStat;
            // メッシュ番号はいまのメッシュ種別で付け直す。他の表はメッシュの表からその番号を引く
            dataManager.MeshMapData.ClearObnodorMeshNumberTable();
            // The closure reads dataManager.MeshMapData each time it is called, so every table
            // looks up mesh numbers in the mesh table that is current when it writes.
            Func<MeshDataTable> meshTable = () => dataManager.MeshMapData;
            dataManager.DmyMesh.GetMeshDataTableDelegate = meshTable;
            dataManager.Enbankment.GetMeshDataTableDelegate = meshTable;
            dataManager.PumpData.GetMeshDataTableDelegate = meshTable;
            dataManager.ManHoleData.GetMeshDataTableDelegate = meshTable;

            // Each entry holds the request key, the configured file name and the table that writes
            // it. The order of the adds sets both the write order and the line order in the
            // request, with the mesh table first.
            var files = new List<Tuple<string, string, FileBase>>();
            Action<string, string, FileBase> add = (key, fileName, table) => files.Add(Tuple.Create(key, fileName, table));
            add("FName_Mesh", config.FNameMesh, dataManager.MeshMapData);
            add("FName_Rain", config.FNameRain, dataManager.RainInfo);
            add("FName_DmyMesh", config.FNameDmyMesh, dataManager.DmyMesh);
            add("FName_SoilHeight", config.FNameSoilHeight, dataManager.Enbankment);
            add("FName_TimeDefinition", config.FNameTimeDefinition, dataManager.TimeDefinition);
            // Inner-water and river tables are added only when the project analyses them;
            // otherwise their keys are missing from the request.
            if (stat.IsAnalyzedInternalWaters)
            {
                add("FName_Pump", config.FNamePump, dataManager.PumpData);
                add("FName_WaterWayPump", config.FNameWaterWayPump, dataManager.WaterwayPumpData);
                add("FName_ManHole", config.FNameManHole, dataManager.ManHoleData);
                add("FName_DuctLine", config.FNameDuctLine, dataManager.DuctLine);
                add("FName_SewerCalcParam", config.FNameSewerCalcParam, dataManager.SewerCalcParam);
            }
            if (stat.IsAnalyzedRiverWaters)
            {
                add("FName_UpperEdgeLevel", config.FNameUpperEdgeLevel, dataManager.UpEdgeData);
                add("FName_DownEdgeLevel", config.FNameDownEdgeLevel, dataManager.DownEdgeData);
                add("FName_BreakDike", config.FNameBreakDike, dataManager.BreakDikeData);
                add("FName_Dike", config.FNameDike, dataManager.DikeData);
                add("FName_WideInFlow", config.FNameWideInFlow, dataManager.WideInFlow);
            }

            // 依頼ファイル: 1 行に「キー=値」。ファイル名は依頼ファイルのフォルダ(入力データ保存先)からの相対
            var request = new StringBuilder();
            foreach (var file in files)
            {
                // Files go into the input save folder. The first failure shows its message and
                // returns null, and files already written stay in place.
                var result = file.Item3.WriteDataFile(Path.Combine(stat.InputSaveFolderPath, file.Item2));
                if (!result.IsSuccess)
                {
                    MessageBox.Show(file.Item2 + " を書き出せませんでした。" + Environment.NewLine + ((Exception)result.ExceptionObject).Message, "解析開始", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
                request.AppendLine(file.Item1 + "=" + file.Item2);
            }
            // The request ends with two settings that are not files: the input time step and the
            // absolute output folder.
            request.AppendLine("InputTimeDistance=" + dataManager.InputOrderCount.TimeDistance);
            request.AppendLine("OutputFolder=" + stat.OutputSaveFolderPath);
            // 依頼ファイル名は "_" で終わり、実行ケースの番号を付ける(ケースは 1 つ)
            var requestFile = Path.Combine(stat.InputSaveFolderPath, config.OBNODORRequestFileName + "1.txt");
            // Written in code page 932 rather than File.WriteAllText's default UTF-8. For example,
            // a configured name "req_" gives req_1.txt.
            File.WriteAllText(requestFile, request.ToString(), Encoding.GetEncoding(932));
            return requestFile;
        }

        /// <summary>
        /// 解析エンジンを起動し、画面を止めずに終了を待って結果を知らせる
        /// </summary>
        private void RunEngine(ProcessStartInfo engine)
        {
            // エンジンのコンソールに進み具合が出る。異常終了の理由は標準エラーから受け取る
            engine.UseShellExecute = false;
            // Only stderr is redirected, so progress still appears in the engine's console.
            // Reading stderr to the end before WaitForExit keeps the engine from blocking on a
            // full stderr pipe.
            engine.RedirectStandardError = true;
            string error = "";
            // The scheduler is captured on the UI thread, so the continuation runs there and can
            // touch controls and show message boxes.
            var ui = TaskScheduler.FromCurrentSynchronizationContext();
            // Disabling the button stops a second start while the engine runs; the continuation
            // turns it back on before anything else, on success or failure.
            sbtnAnalyzeStart.Enabled = false;
            Task.Factory.StartNew(() =>
            {
                using (var process = Process.Start(engine))
                {
                    // The background task writes error and the continuation reads it; the
                    // continuation runs only after the task has finished.
                    error = process.StandardError.ReadToEnd();
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }).ContinueWith(run =>
            {
                sbtnAnalyzeStart.Enabled = true;
                if (run.IsFaulted)
                {
                    // If Process.Start or the read throws, the task faults, and the inner
                    // exception's message takes the place of the stderr text.
                    error = run.Exception.InnerException.Message;
                }
                // IsFaulted is tested first, so Result, which would throw on a faulted task, is
                // read only after a normal finish. Any nonzero exit code counts as a failure.
                if (run.IsFaulted || run.Result != 0)
                {
                    MessageBox.Show("解析が異常終了しました。" + Environment.NewLine + error, "解析開始", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                MessageBox.Show("解析が終了しました。解析結果を表示できます。", "解析開始", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }, ui);
        }
    }
}
