/*
 * A playback-only camera channel whose buffer filling does nothing, which reports no local records
 * and hands out a PlayerVirtualCamera over itself for playback.
 */
using System;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.NBuffer2;

namespace Quasaren.Devices.PlayerDev
{
    [Serializable]
    public class PlayerChannel : CameraChannel, IServerClass
    {
        public PlayerChannel(IDevice parent, int id) : base(parent, id) { }

        protected override ReturnCode FillBuffer()
        {
            return ReturnCode.Ok;
        }

        public override bool HasLocalRecords => false;

        public override IVirtualCamera CreatePlaybackChannelRemote()
        {
            return new PlayerVirtualCamera(this);
        }
        
    }
}
