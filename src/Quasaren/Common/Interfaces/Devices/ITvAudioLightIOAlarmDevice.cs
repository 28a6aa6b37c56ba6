/*
 * Audio alarm contract with settable possible and chosen alarms, getter methods for both, a setter
 * for the output config, and activation by TvAlarmType.
 */
using Quasaren.Common.Enums.Devices.Alarm;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    public interface ITvAudioLightIOAlarmDevice
    {
        List<AudioAlarm> PossibleAudioAlarm { get; set; }
        AudioAlarm ChosenAudioAlarm { get; set; }
        void ActivateTvAlarm(TvAlarmType tvAlarmType);
        void SetAudioAlarmOutConfig(AudioAlarm audioAlarm);
        AudioAlarm GetCurrentAudioAlarm();
        List<AudioAlarm> GetPossibleAudioAlarm();
    }
}
