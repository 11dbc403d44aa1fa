using System.IO;
using System.Drawing;

// Stand-in for AviFile.AviManager (a wrapper over Windows' avifil32.dll): creates a new AVI file holding one
// uncompressed video stream. The file is written as the frames come; Close completes its headers and index.
namespace AviFile {
	public class AviManager {
		readonly BinaryWriter writer;
		VideoStream stream;

		/// <summary>Only new files are written (the program passes open = false).</summary>
		public AviManager(string fileName, bool open) {
			writer = new BinaryWriter(File.Create(fileName));
		}

		/// <summary>The stream takes the first frame's size; frames are stored uncompressed whatever isCompressed says.</summary>
		public VideoStream AddVideoStream(bool isCompressed, double frameRate, Bitmap firstFrame) {
			stream = new VideoStream(writer, frameRate, firstFrame.Width, firstFrame.Height);
			stream.AddFrame(firstFrame);
			return stream;
		}

		public void Close() {
			stream?.Finish();
			writer.Close();
		}
	}
}
