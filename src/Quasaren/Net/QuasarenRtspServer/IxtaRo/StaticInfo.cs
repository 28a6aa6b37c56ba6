/*
 * Builds the RTSP configuration path by joining the shared configuration directory with
 * ConfigDirectoryName.
 */
using Quasaren.Common.Static;

namespace Quasaren.Net.QuasarenRtspServer.IxtaRo {
	public class StaticInfo {
		public const string ConfigDirectoryName = "RtspConfig";
		public static string ConfigDirectoryPath() {
			return System.IO.Path.Combine(Paths.ConfigurationDirectory,ConfigDirectoryName);
        }
	}
}
