using System;
using Quasaren.Vss.Devices.Nvr6kClient.Common;
using Quasaren.Vss.Devices.Nvr6kClient.Events;
using Quasaren.Vss.Devices.Nvr6kClient.Messages;
using Quasaren.Vss.Devices.Nvr6kClient.Native;

namespace Quasaren.Vss.Devices.Nvr6kClient.Interfaces
{
    /// <summary>
    /// One camera channel on the recorder, with a main stream and a sub stream.
    /// </summary>
    public interface INvr6kChannel
    {
        string Name { get; }
        bool IsPtz { get; }
        bool IsFisheye { get; }
        bool IsRecording { get; }
        string DiskID { get; }
        string SmartStatus { get; }
        /// <summary>
        /// The span of the channel's recordings: the start of the first day's and the end of the
        /// last day's records that the record search found.
        /// </summary>
        DateTime Nvr6kRecFrom { get; }
        DateTime Nvr6kTo { get; }
        INvr6kClient Device { get; }
        INvr6kLiveStream MainStream { get; }
        INvr6kLiveStream SubStream { get; }
        /// <summary>
        /// The meaning of val depends on the command, for example the speed or the preset number.
        /// </summary>
        bool RunPtzCommand(PtzCommand action, int val);
        bool StopPtz();
        bool MovePtz(int x, int y, int z, int speed);
        /// <summary>
        /// substream selects which of the two streams opens. Audio is opened unless withAudio is
        /// false.
        /// </summary>
        bool OpenLiveStream(bool substream, bool withAudio = true);
        void CloseLiveStream(bool substream);
        bool OpenTalkBack(byte[] encodedData);
        bool CloseTalkBack();
    }
}
