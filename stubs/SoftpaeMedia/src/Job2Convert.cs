// Stand-in for Softpae.Media.Job2Convert: what MediaServer.ConvertFile converts, from which file to which, and the
// codecs and sizes of the result. A value of -1 (or 0) leaves that setting to the encoder.
namespace Softpae.Media {
	public class Job2Convert {
		public string pszSrcFile;
		public string pszDstFile;
		public string pszDstFormat;
		public string pszAudioCodec;
		public int nAudioChannels;
		public int nAudioBitrate;
		public int nAudioRate;
		public string pszVideoCodec;
		public int nVideoBitrate;
		public int nVideoFrameRate;
		public int nVideoFrameWidth;
		public int nVideoFrameHeight;
	}
}
