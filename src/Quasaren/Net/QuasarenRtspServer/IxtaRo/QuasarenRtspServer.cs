/*
 * Adapts the base RTSP server to the host application. Media lookups are passed to the root object
 * when it implements IRtspSource; otherwise no source is returned. OpenInit loads configuration
 * before deciding whether to open, and CloseInit closes before saving it. Both report progress to
 * an optional command sink.
 */
using Quasaren.Net.RtspServer;
using Quasaren.Common.Interfaces;
using Quasaren.Common;
using Quasaren.Common.Base.Net;
using Quasaren.Net.TorreTo.Common;
using System.Net.Sockets;
using Quasaren.Common.Base;
using Quasaren.Net.TorreTo.Rtp;

namespace Quasaren.Net.QuasarenRtspServer.IxtaRo {
    using Root = global::Quasaren.Common.Root;
	public class QuasarenRtspServer:RtspServer.RtspServer,IInit,IQuasarenRtspServer,IServer {
		private string text_RunningRtspServer = "Running RTSP server";
		private string text_RtspServerNoRunning = "Rtsp server na auto run.";
		private string text_StopingRtspServer = "Stoping RTSP server";
		/// <summary>
		/// Returns null when the root is unset or is not an IRtspSource.
		/// </summary>
		protected override IRtpMediaSource? GetRtpMediaSource(string path) {
			var res = Root.BaseQuasarenRoot;
			if (res is not null) {
				if (res is IRtspSource) {
					var source=(IRtspSource)res;
					return source.GetRtpMediaSource(path);
				}
			}
			return null;
		}
		public string OpenInit(ICmd? cmd) {
			if (cmd is not null) {
				cmd.AddText(text_RunningRtspServer, WarningsCode.Information, this);
			}
			LoadConfig();
			// AutoRun is read after LoadConfig, so the loaded setting decides whether Open runs.
			if (Configure.AutoRun) {
				Open();
			} else {
				if (cmd is not null) {
					cmd.AddText(text_RtspServerNoRunning, WarningsCode.Attention, this);
				}
			}
			return "";
		}
		public string CloseInit(ICmd? cmd) {
			if (cmd is not null) {
				cmd.AddText(text_StopingRtspServer, WarningsCode.Information, this);
			}
			Close();
			// Saving follows Close, so the configuration is stored after shutdown.
			SaveConfig();
			return "";
		}
		public bool InjectExternalSession(IServerSession session) {
			// When IsFreeSession is false, the session is not added and false is returned.
			if (IsFreeSession) {
				AddSession(session, false);
				return true;
			}
			return false;
		}
		bool IQuasarenRtspServer.AddAddressToAllowList(string address) {
			return AddAddressToAllowList(address);
		}
		bool IQuasarenRtspServer.AddAddressToDenyList(string address) {
			return AddAddressToDenyList(address);
		}
	}
}
