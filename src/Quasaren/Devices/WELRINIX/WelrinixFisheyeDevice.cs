using System;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.WELRINIX
{
    /// <summary>
    /// Base of the fisheye models: its cameras are fisheye cameras.
    /// </summary>
    [Serializable]
    public abstract class WelrinixFisheyeDevice : WelrinixDevice
    {
        public WelrinixFisheyeDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }

        protected override ICamera CreateDefaultCamera()
        {
            return new WelrinixFisheyeCamera(this, Cameras.Count);
        }
    }
}
