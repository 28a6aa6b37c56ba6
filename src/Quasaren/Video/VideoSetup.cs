/*
 * Keeps process-wide video decoding settings in a single static instance loaded from
 * VideoSetup.xml in the configuration directory, and pushes two of them into the native decoder
 * libraries. The static constructor runs on first use of the type: it loads the file, creates and
 * saves defaults when loading returns null, forces MinStreamsToSplitDivision to -1, then calls the
 * native setters and traces the values read back. Changing MultithreadDecodingWxH or
 * MaxCountMTDecoders later does not reach the decoders unless the native setters are called again.
 */
using System.Runtime.InteropServices;

namespace Quasaren.Video
{
	public class VideoSetup
	{
		[DllImport("DsNvDecoder", EntryPoint = "SetMultithreadMPX")]
		public static extern int SetMultithreadMPX(int mpx);

		[DllImport("DsNvDecoder", EntryPoint = "GetMultithreadMPX")]
		public static extern int GetMultithreadMPX();

		[DllImport("AVCore", EntryPoint = "SetMaxMT")]
		public static extern int SetMaxMT(int count);

		[DllImport("AVCore", EntryPoint = "GetMaxMT")]
		public static extern int GetMaxMT();

		public static VideoSetup CONFIG;
		private static string fileconfig;

        private int previewStreamFrom = 2;
		private int multithreadDecodingWxH = 2073600;
		private int maxCountMTDecoders = 5;
		
        static VideoSetup()
		{
			fileconfig = System.IO.Path.Combine(Vss.Configuration.Storage.ConfigurationDirectory, "VideoSetup.xml");
			CONFIG = LoadFromFile();
			if (CONFIG == null)
			{
				CONFIG = new VideoSetup();
				CONFIG.SaveToFile();
			}

			// A fresh default has MinStreamsToSplitDivision 0, so a newly created file is saved a
			// second time, now holding -1.
			if (CONFIG.MinStreamsToSplitDivision > -1)
			{
				CONFIG.MinStreamsToSplitDivision = -1;
				CONFIG.SaveToFile();
			}

			SetMultithreadMPX(CONFIG.MultithreadDecodingWxH);
			SetMaxMT(CONFIG.MaxCountMTDecoders);

			LogDecoderConfig();
		}

		public static void LogDecoderConfig()
		{
			System.Diagnostics.Trace.WriteLine("MPX: " + GetMultithreadMPX().ToString());
			System.Diagnostics.Trace.WriteLine("Max multithread decoders: " + GetMaxMT().ToString());
		}

		public VideoSetup()
		{
			CameraSequenceTime = 3000;
        }

		public int SwitchToPreviewStreamFrom
		{
			// Negative values are stored as given but read as 0.
			get { if (this.previewStreamFrom < 0) return 0; else return this.previewStreamFrom; }
			set { this.previewStreamFrom = value; }
		}
		
		public int MinStreamsToSplitDivision { get; set; }
		public bool SmoothPTZ { get; set; }
		public bool ShowVideoBuffer { get; set; }
		public bool CalculateStreamTime { get; set; }
		public int MultithreadDecodingWxH
		{
			get
			{
				// A zero or negative stored value is replaced by 1920*1080 = 2073600, the same as
				// the field default, and that replacement is kept.
				if (this.multithreadDecodingWxH <= 0)
					this.multithreadDecodingWxH = 1920 * 1080;

				return this.multithreadDecodingWxH;
			}
			set
			{
				this.multithreadDecodingWxH = value;
			}
		}

		public int MaxCountMTDecoders
		{
			get { return this.maxCountMTDecoders; }
			set { this.maxCountMTDecoders = value; }
		}

		public int CameraSequenceTime { get; set; } // in milli

		public bool SaveToFile()
		{
			return Vss.Configuration.Storage.Save(fileconfig, this, Seldelor.Utilities.Serializers.SerializationMethod.XML, false, false);
		}

		public static VideoSetup LoadFromFile()
		{
			return Vss.Configuration.Storage.Load<VideoSetup>(fileconfig);
		}
	}
}
