/*
 * RTSP device whose set of streams changes at runtime: each added stream is a new SRtspCamera
 * named by the caller, and removal hands the stream back to ChannelRemove.
 */
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Events;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Net.TorreTo.Rtsp;
using Quasaren.Common.Base.Events.Device;

namespace Quasaren.Devices
{
	[System.Serializable]
	public class SRtspDev : RtspDev, IDynamicStreams
	{
		public SRtspDev()
		{
		}

        protected override ICamera CreateDefaultCamera()
        {
            // The id is the camera count before insertion; with two cameras, the new one gets id
            // 2.
            return new SRtspCamera(this, Count);
        }
        #region IDynamicStreams

        public int Count
		{ get { return Cameras.Count; } }

		/// <summary>
		/// AddStream does not check this limit and always returns true.
		/// </summary>
		public int MaxCount { get { return 1000; } }

        public bool AddStream(string name)
		{
            ICamera camera = CreateDefaultCamera();
            camera.Name = name;
			ChannelAdd(camera);
			return true;
		}

		public void RemoveStream(ICameraStream stream)
		{
			ChannelRemove(stream);
		}
        public override bool IsCameraCanSpeak
        {
            get { return true; }
        }
        #endregion
    }
}
