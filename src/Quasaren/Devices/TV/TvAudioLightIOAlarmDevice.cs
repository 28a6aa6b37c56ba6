/*
 * Exposes a TV device's audio alarm features through ITvAudioLightIOAlarmDevice. Alarm activation
 * and audio alarm output selection are forwarded to TvCgi with this device, and the current and
 * possible audio alarms are read through the base TvDevice.
 */
using System.Collections.Generic;
using Seldelor.Utilities.Communication;
using Quasaren.Common;
using Quasaren.Common.Devices.CameraApi.TV;
using Quasaren.Common.Enums.Devices.Alarm;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Devices.TV
{
    public class TvAudioLightIOAlarmDevice : TvDevice, ITvAudioLightIOAlarmDevice
    {
        /// <summary>
        /// Passes null as the first base argument, so only the channel count comes from the caller.
        /// </summary>
        public TvAudioLightIOAlarmDevice(int channels) : base(null, channels)
        {
        }

        public List<AudioAlarm> PossibleAudioAlarm { get; set; }
        public AudioAlarm ChosenAudioAlarm { get; set; }

        public void ActivateTvAlarm(TvAlarmType tvAlarmType)
        {
            if (ChosenAudioAlarm != null)
            {
                string Response = TvCgi.ActivateTvAlarm(this, tvAlarmType);
            }
            else
            {
                string Response = TvCgi.ActivateTvAlarm(this, tvAlarmType);
            }
        }

        public void SetAudioAlarmOutConfig(AudioAlarm audioAlarm)
        {
            TvCgi.SetAudioAlarmOutConfig(this, audioAlarm.Id);
        }

        public new AudioAlarm GetCurrentAudioAlarm()
        {
            return base.GetCurrentAudioAlarm();
        }

        /// <summary>
        /// Queries GetAudioAlarmConfig on each call instead of returning the PossibleAudioAlarm
        /// property.
        /// </summary>
        public List<AudioAlarm> GetPossibleAudioAlarm()
        {
            return GetAudioAlarmConfig();
        }
    }
}
