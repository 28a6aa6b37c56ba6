/*
 * Holds what is known about one media track of a session: its aggregate URL, its SDP media
 * description, its track identifier and whether the track is supported. All fields start null or
 * false.
 */
using Quasaren.Net.TorreTo.Sdp;

namespace Quasaren.Net.TorreTo.Rtsp {
	public class TrackInfo {

		private URL aggreateURL = null;
		private SdpMedia mediaAttribute = null;
		private string trackID = null;
		private bool isSupported = false;

		public TrackInfo() {
		}

		public bool IsSupported {
			get { return isSupported; }
			set { isSupported = value; }
		}

		public URL AggreateURL {
			get { return aggreateURL; }
			set { aggreateURL = value; }
		}

		public SdpMedia MediaAttribute {
			get { return mediaAttribute; }
			set { mediaAttribute = value; }
		}

		public string TrackID {
			get { return trackID; }
			set { trackID = value; }
		}
	}
}
