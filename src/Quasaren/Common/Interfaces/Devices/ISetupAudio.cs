/*
 * Audio setup built on ISetup, with settable bitrate, codec, description, gain, name, sampling
 * frequency and a PTZ enable flag, plus a plain EventHandler event named AudioEnabledDisabled.
 */
using Quasaren.Common.Base.Config.Audio;
using System;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ISetupAudio : ISetup
    {
        int Bitrate { get; set; }

        CodecAudio Codec { get; set; }

        string Description { get; set; }

        bool EnabledPtz { get; set; }

        int Gain { get; set; }

        string Name { get; set; }

        int SamplingFrequency { get; set; }


        event EventHandler AudioEnabledDisabled;
    }
}
