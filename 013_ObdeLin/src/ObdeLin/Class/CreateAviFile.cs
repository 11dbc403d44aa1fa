/*
 * Renders the flood depth animation of the map into a video file. It hides the ruler layer and
 * asks for options and a target file. It then draws the first time step and advances the depth and
 * vector layers step by step, stamping each step's time on a bitmap and appending it as a frame of
 * an AVI stream. For MP4 output the AVI is written to the temp folder and converted on a
 * background task, whose continuation reports the result on the UI thread. At the end the map's
 * back color, time index and display state are put back and the map is redrawn.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using AviFile;
using RenvoZa.MathLib;
using ObdeLin.Class.LayerMaker;
using ObdeLin.SubForm;
using SharpMap.Extensions.DRAMEFEN;
using SharpMap.Forms;
using SharpMap.Layers;
using Softpae.Media;

namespace ObdeLin.Class
{
	public class CreateAviFile : IDisposable
	{
		private readonly ExMapImage MapView;
		private readonly frmMain _parentCallBack;

		/// <summary>
		/// 引数有りコンストラクター
		/// </summary>
		/// <param name="parentCallBack">呼出し元</param>
		/// <param name="mapView">地図ビュー</param>
		public CreateAviFile(frmMain parentCallBack, ExMapImage mapView)
		{
			_parentCallBack = parentCallBack;
			MapView = mapView;
		}

		/// <summary>
		/// ビットマップ（avi）に日付をスタンプする
		/// </summary>
		public void AddDateText(Bitmap bmp, DateTime dt)
		{
			Graphics g = Graphics.FromImage(bmp);
			var f = new Font("ＭＳ ゴシック", 16, FontStyle.Bold);
			var str = dt.ToString("yyyy年MM月dd日 HH時mm分ss秒");
			var strSize = g.MeasureString(str, f);

			RectangleF rect =
				//文字列を表示する長方形の領域を取得
				new RectangleF(4, 4, strSize.Width, strSize.Height);
			// The text starts at (4,4) and its backing box is inflated by 4 on every side. For a
			// measured size of 300x22 the half-transparent white box spans (0,0) to (308,30),
			// leaving a 4-pixel margin round the date.
			var rect2 = rect;
			rect2.Inflate(4, 4);//大きさを少し大きくする

			//文字の背景を矩形で描画する
			g.FillRectangle(
				//半透明の白でくり抜く
				new SolidBrush(Color.FromArgb(160, 255, 255, 255)),
				rect2);

			//文字を描く
			g.DrawString(str, f, Brushes.Blue, rect.Location);

			f.Dispose();
			g.Dispose();
		}

		#region 洪水コマ図

		public void MakeDepthPondingAviFile(SaveFileDialog ofdAviFileSave)
		{
			//洪水コマ図を抽出
			if (!(MapView.Map.GetLayerByName("DepthPond") is DepthPonding dp))
				return;
			var dpMkr = _parentCallBack.DepthLayerMkr;
			//流速ベクトルを抽出
			if (!(MapView.Map.GetLayerByName("CurrentVelocity") is VectorLayer cvLyr))
				return;

			//流向ベクトルを抽出
			if (!(MapView.Map.GetLayerByName("CurrentDirection") is VectorLayer cdLyr))
				return;

			//N/S区分を抽出
			if (!(MapView.Map.GetLayerByName("Ruler") is RulerLayer ruler))
				return;

			//非表示にする
			ruler.Enabled = false;

			var cvMkr = _parentCallBack.CurrentVelocityMaker;
			var depthMkr = _parentCallBack.DepthLayerMkr;

			// With no analysis time steps there is nothing to animate, so no dialog is shown.
			if (depthMkr.AnalyzeOrderTime.Count <= 0)
				return;

			var flds = new frmAviOptions(depthMkr.AnalyzeOrderTime.Count);
			if (flds.ShowDialog(_parentCallBack) != DialogResult.OK)
			{
				ruler.Enabled = true;
				return;
			}

			var isMp4Export = flds.IsMp4Export;
			var isPlayMoveFile = flds.IsPlayMoveFile;

			int filterIndex;
			string extension;
			if (isMp4Export)
			{
				extension = "*.mp4";
				filterIndex = 1;
			}
			else
			{
				extension = "*.avi";
				filterIndex = 0;
			}

			// Presetting the extension as the file name, together with the filter index, makes the
			// save dialog offer the format chosen in the options form.
			ofdAviFileSave.FileName = extension;
			ofdAviFileSave.FilterIndex = filterIndex;
			if (ofdAviFileSave.ShowDialog() != DialogResult.OK)
			{
				ruler.Enabled = true;
				return;
			}

			var lyrMkr = _parentCallBack.DepthLayerMkr;

			//元の状態を保持
			var orgState = dp.DisplayState;
			// Saved here and written back after export, so the view returns to the time step and
			// display state it had before.
			var orgIndex = dpMkr.TimeOrderIndex;

			//保存先のファイル名とパスを分ける
			string dir = Path.GetDirectoryName(ofdAviFileSave.FileName);
			string fileNameWithoutExtension =
				Path.GetFileNameWithoutExtension(ofdAviFileSave.FileName);
			// The intermediate file always gets an .avi extension. Choosing flood.mp4 yields
			// flood.avi in the temp folder, while writeFileName keeps flood.mp4 as the encoder's
			// output. For AVI output the file goes beside the chosen path instead.
			string fileName = fileNameWithoutExtension + ".avi";
			var writeFileName = ofdAviFileSave.FileName;

			var orgBackColor = MapView.Map.BackColor;
			MapView.Map.BackColor = Color.White;

			lyrMkr.DrawFirst();

			//ビットマップ化
			Bitmap bmp = (Bitmap)MapView.Map.GetMap();

			//日付の表示
			AddDateText(bmp, lyrMkr.TimeOrderCalculationResult.First().OutputTime);

			var tempFileName = Path.Combine(dir, fileName);
			if (isMp4Export)
			{
				//エンコードされるファイルの書き込み先
				var path = Path.Combine(Path.GetTempPath(), fileName);
				tempFileName = path;
			}

			// The first frame, drawn by DrawFirst and stamped with the first calculation result's
			// output time, is the bitmap handed to AddVideoStream. It is disposed only after the
			// stream has been created from it.
			var am = new AviManager(tempFileName, false);
			//avi動画(の情報?)を書き込んでいるらしい
			var aviFil = am.AddVideoStream(false, MathTools.RoundDown(flds.FrameRate, 2), bmp);

			//Bitmap画像の解放を行う（メモリ使用を抑制するため。スタックにデータを格納するような感じ）
			bmp.Dispose();

			//メソッドが繰り返し呼び出されるとき、新しいイメージでピクチャボックス画像格納フィールド（MapView.Image）が置き換えられる。
			//したがって、このメソッドが繰り返し呼び出されるとき、
			//古いイメージはガベージコレクションによって取り除かれる（Bitmap画像の解放は実行されない）
			MapView.Refresh();

			// The loop starts at 1 because step 0 is the first frame, so N time steps give N
			// frames; with 5 steps, one frame comes from DrawFirst and four from this loop. Each
			// vector layer is rebuilt for step i only when it is enabled.
			for (int i = 1; i < lyrMkr.AnalyzeOrderTime.Count; i++)
			{
				//洪水コマ図が表示されているなら次のコマを描画する
				if (dp.Enabled)
					lyrMkr.DrawNext();

				//ベクトルが表示されているならベクトルを補間する
				if (cvLyr.Enabled)
					cvMkr.CreateCurrentVelocityView(false, i);

				//ベクトルが表示されているならベクトルを補間する
				if (cdLyr.Enabled)
					cvMkr.CreateCurrentDirectionView(false, i);

				// Each render replaces MapView.Image and is copied into bmp, so disposing bmp
				// after AddFrame leaves the displayed image alone.
				MapView.Image = MapView.Map.GetMap();

				//ビットマップ化
				bmp = new Bitmap(MapView.Image);

				//日付の表示
				AddDateText(bmp, lyrMkr.AnalyzeOrderTime[i]);

				//書き込み処理
				aviFil.AddFrame(bmp);

				//Bitmap画像の解放を行う（メモリ使用を抑制するため。スタックにデータを格納するような感じ）
				bmp.Dispose();

				//UIの応答性を取り戻すために他メソッドを開放
				Application.DoEvents();
			}

			//ファイルを閉じる
			am.Close();

			//mp4で出力
			if (isMp4Export)
			{
				// Captured on the calling thread so that the continuation, which shows message
				// boxes and deletes the temp file, runs on the UI synchronization context.
				var ui = TaskScheduler.FromCurrentSynchronizationContext();

				//変換結果
				var fileCreate = true;
				// Encoding runs on a thread-pool task, so this method goes on to restore the map
				// state without waiting for the MP4 to be finished.
				Task.Factory.StartNew(() =>
				{
					//MP4に変換
					fileCreate =
						EncodeMp4(
							encodeFileName: tempFileName,
							outputFileName: writeFileName);
				})
					.ContinueWith(parent =>
					{
						// An exception inside EncodeMp4 counts as a failed conversion. The temp
						// AVI is deleted only after success and stays on disk after a failure.
						if (parent.Exception != null)
							fileCreate = false;

						if (fileCreate)
						{
							MessageBox.Show(@"MP4ファイルを出力しました。", "動画出力", MessageBoxButtons.OK,
								MessageBoxIcon.Information);

							//再生用
							if (isPlayMoveFile)
								PlayMoveFile(writeFileName);
						}
						else
							MessageBox.Show(@"動画出力できませんでした。", "動画出力", MessageBoxButtons.OK,
								MessageBoxIcon.Error);

						try
						{
							//一時ファイル削除
							if (fileCreate)
								File.Delete(tempFileName);
						}
						catch (Exception)
						{
							//アクセスできないので無視
						}
					}, ui);
			}
			else
			{
				MessageBox.Show(@"AVIファイルを出力しました。", "動画出力", MessageBoxButtons.OK,
					MessageBoxIcon.Information);

				//再生用
				if (isPlayMoveFile)
				{
					PlayMoveFile(writeFileName);
				}
			}

			//元の状態に戻す
			ruler.Enabled = true;
			MapView.Map.BackColor = orgBackColor;
			dpMkr.TimeOrderIndex = orgIndex;
			dp.DisplayState = orgState;
			_parentCallBack.ReDrawMap(false);
		}

		/// <summary>
		/// 再生用
		/// </summary>
		/// <param name="fileName"></param>
		private void PlayMoveFile(string fileName)
		{
			//確認
			if (!File.Exists(fileName))
				return;

			//プロセス開始
			Task.Factory.StartNew(() =>
			{
				try
				{
					// Process.Start with a file path opens it in the application the shell
					// associates with its extension. A failure is reported from the background
					// task.
					var myPros = System.Diagnostics.Process.Start(fileName);
				}
				catch (Exception)
				{
					MessageBox.Show(@"動画を再生できませんでした。", "動画出力", MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
			});
		}

		/// <summary>
		/// エンコード
		/// </summary>
		/// <param name="encodeFileName"></param>
		/// <param name="outputFileName"></param>
		/// <returns></returns>
		private bool EncodeMp4(string encodeFileName, string outputFileName)
		{
			// A fixed job: H.264 video at 1280x720 and two-channel AAC audio, with the -1 values
			// passed to the converter unchanged. ConvertFile's result becomes fileCreate in the
			// caller.
			var pp = new Job2Convert()
			{

				//Aviファイルを指定
				pszSrcFile = encodeFileName,
				//データエンコード出力先
				pszDstFile = outputFileName,

				//出力時の拡張子を指定
				pszDstFormat = "mp4",

				//音声情報の設定
				pszAudioCodec = "aac",
				nAudioChannels = 2,
				nAudioBitrate = -1,
				nAudioRate = -1,

				//画質情報
				pszVideoCodec = "h264",
				nVideoBitrate = -1,
				nVideoFrameRate = -1,
				nVideoFrameWidth = 1280,
				nVideoFrameHeight = 720
			};

			var mediaSrv = new MediaServer();
			return mediaSrv.ConvertFile(pp);

		}

		#endregion

		/// <summary>
		/// Nothing to release: the class only holds the form and map view given to its constructor.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
