using System;
using System.Diagnostics;
using System.IO;
using System.Text;

// Stand-in for Softpae.Media.MediaServer, the media converter: converts through the ffmpeg program (Debian's
// package `ffmpeg`) when it is installed, and reports failure when it is not.
namespace Softpae.Media {
	public class MediaServer {
		/// <summary>True when ffmpeg ran and wrote the destination file.</summary>
		public bool ConvertFile(Job2Convert job) {
			var args = new StringBuilder("-y -nostdin -loglevel error -i \"" + job.pszSrcFile + "\"");
			Add(args, "-c:v", job.pszVideoCodec);
			Add(args, "-b:v", job.nVideoBitrate);
			Add(args, "-r", job.nVideoFrameRate);
			if (job.nVideoFrameWidth > 0 && job.nVideoFrameHeight > 0)
				Add(args, "-s", job.nVideoFrameWidth + "x" + job.nVideoFrameHeight);
			// The frames come as RGB; players expect 4:2:0 video.
			Add(args, "-pix_fmt", "yuv420p");
			Add(args, "-c:a", job.pszAudioCodec);
			Add(args, "-ac", job.nAudioChannels);
			Add(args, "-b:a", job.nAudioBitrate);
			Add(args, "-ar", job.nAudioRate);
			Add(args, "-f", job.pszDstFormat);
			args.Append(" \"" + job.pszDstFile + "\"");
			try {
				using (var ffmpeg = Process.Start(new ProcessStartInfo("ffmpeg", args.ToString()) { UseShellExecute = false })) {
					ffmpeg.WaitForExit();
					return ffmpeg.ExitCode == 0 && File.Exists(job.pszDstFile);
				}
			} catch (Exception) {
				// ffmpeg is not installed.
				return false;
			}
		}

		static void Add(StringBuilder args, string option, string value) {
			if (!string.IsNullOrEmpty(value))
				args.Append(' ').Append(option).Append(' ').Append(value);
		}

		static void Add(StringBuilder args, string option, int value) {
			if (value > 0)
				Add(args, option, value.ToString());
		}
	}
}
