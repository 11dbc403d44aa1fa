using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

// Stand-in for AviFile.VideoStream: the video stream of an AVI file (RIFF 'AVI ' with hdrl/strl, movi and idx1),
// one '00db' chunk per frame, each a 24-bit bottom-up DIB.
namespace AviFile {
	public class VideoStream {
		// Offset of the 'movi' list type: RIFF header (12), LIST hdrl header (8) and hdrl's 192 bytes, LIST header (8).
		const int MoviStart = 12 + 8 + 192 + 8;
		readonly BinaryWriter w;
		readonly double frameRate;
		readonly int width, height, rowSize, frameSize;
		readonly List<int> offsets = new List<int>();

		internal VideoStream(BinaryWriter writer, double frameRate, int width, int height) {
			w = writer;
			this.frameRate = frameRate;
			this.width = width;
			this.height = height;
			rowSize = (width * 3 + 3) & ~3;
			frameSize = rowSize * height;
			// The headers are written by Finish, once the frame count is known.
			w.Seek(MoviStart + 4, SeekOrigin.Begin);
		}

		public void AddFrame(Bitmap frame) {
			var data = frame.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			try {
				offsets.Add((int)w.BaseStream.Position - MoviStart);
				Chunk("00db", frameSize);
				var row = new byte[rowSize];
				for (int y = height - 1; y >= 0; y--) {
					Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, width * 3);
					w.Write(row);
				}
			} finally {
				frame.UnlockBits(data);
			}
		}

		internal void Finish() {
			var moviEnd = (int)w.BaseStream.Position;
			Chunk("idx1", 16 * offsets.Count);
			foreach (var offset in offsets) {
				FourCC("00db");
				w.Write(0x10); // AVIIF_KEYFRAME
				w.Write(offset);
				w.Write(frameSize);
			}
			var end = (int)w.BaseStream.Position;
			w.Seek(0, SeekOrigin.Begin);
			FourCC("RIFF");
			w.Write(end - 8);
			FourCC("AVI ");
			List("hdrl", 192);
			Chunk("avih", 56);
			w.Write((int)Math.Round(1000000 / frameRate));
			w.Write((int)(frameSize * frameRate));
			w.Write(0);
			w.Write(0x10); // AVIF_HASINDEX
			w.Write(offsets.Count);
			w.Write(0);
			w.Write(1);
			w.Write(frameSize);
			w.Write(width);
			w.Write(height);
			w.Write(new byte[16]);
			List("strl", 116);
			Chunk("strh", 56);
			FourCC("vids");
			FourCC("DIB ");
			w.Write(0L); // flags, priority, language
			w.Write(0);
			w.Write(100); // rate / scale = frames a second
			w.Write((int)Math.Round(frameRate * 100));
			w.Write(0);
			w.Write(offsets.Count);
			w.Write(frameSize);
			w.Write(-1);
			w.Write(0);
			w.Write(0);
			w.Write((short)width);
			w.Write((short)height);
			Chunk("strf", 40); // BITMAPINFOHEADER
			w.Write(40);
			w.Write(width);
			w.Write(height);
			w.Write((short)1);
			w.Write((short)24);
			w.Write(0);
			w.Write(frameSize);
			w.Write(new byte[16]);
			List("movi", moviEnd - MoviStart);
			w.Flush();
		}

		void FourCC(string code) => w.Write(Encoding.ASCII.GetBytes(code));

		void Chunk(string code, int size) {
			FourCC(code);
			w.Write(size);
		}

		/// <summary>A LIST header; size counts the list type and its content.</summary>
		void List(string type, int size) {
			Chunk("LIST", size);
			FourCC(type);
		}
	}
}
