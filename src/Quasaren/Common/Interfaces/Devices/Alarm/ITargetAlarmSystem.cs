/*
 * Receiving side of an alarm link: setters push partition, zone and central states into a target,
 * and PartitionInAlarm is the one query. Partition members take partIdx, zone members take a zone
 * index, and central setters take a state flag, a few adding a numbered item. Every member returns
 * a bool except BadUserPassword, which returns void.
 */
using Quasaren.Common.Enums.Devices.Alarm;

namespace Quasaren.Common.Interfaces.Devices.Alarm
{
    public interface ITargetAlarmSystem
    {
        // Partition
        bool PartitionInAlarm(int partIdx);
        /// <summary>
        /// Apart from the PartitionInAlarm query just above, each partition member from here on
        /// sets one flag, or the name, for the partition at partIdx.
        /// </summary>
        bool SetPartitionAlarm(int partIdx, bool alarm);
        bool SetPartitionArmed(int partIdx, bool armed);
        bool SetPartitionReady(int partIdx, bool ready);
        bool SetPartitionFault(int partIdx, bool fault);
        bool SetPartitionTamper(int partIdx, bool trouble);
        bool SetPartitionPKeyAlarm(int partIdx, bool pKeyAlarm);
        bool SetPartitionFKeyAlarm(int partIdx, bool fKeyAlarm);
        bool SetPartitionAKeyAlarm(int partIdx, bool aKeyAlarm);
        bool SetPartitionExitDelay(int partIdx, bool exitDelay);
        bool SetPartitionEntryDelay(int partIdx, bool entryDelay);
        bool SetPartitionName(int partIdx, string name);

        // Zone
        bool SetZoneOpen(int zoneIdx, bool open);
        bool SetZoneBypassed(int zoneIdx, bool bypassed);
        bool SetZoneTamper(int zoneIdx, bool tamper);
        bool SetZoneFault(int zoneIdx, bool fault);
        bool SetZoneAlarm(int zoneIdx, bool alarm);
        bool SetZoneLowBattery(int zoneIdx, bool lowBattery);
        bool SetZoneDoorOpenTooLongAlarm(int zoneIdx, bool doorOpenToLongAlarm);
        bool SetZoneDoorForcedAlarm(int zoneIdx, bool doorForcedAlarm);
        bool SetZoneName(int partIdx, string name);

        // Central
        bool SetCentralState(StatusCentral status);
        /// <summary>
        /// This setter, SetHKeypadLowBattery and SetDuressAlarm are the only central setters with a
        /// second int argument, num, after the flag.
        /// </summary>
        bool SetWirelessLowBattery(bool state, int num);
        bool SetHKeypadLowBattery(bool state, int num);
        bool SetWaterFlowTrouble(bool state);
        bool SetTLMTroubleLine2(bool state);
        bool SetTLMTroubleLine1(bool state);
        bool SetAUX(bool state);
        bool SetHomeAutomotionTrouble(bool state);
        bool SetGroundFault(bool state);
        bool SetGeneralSystemTrouble(bool state);
        bool SetGeneralSystemTamper(bool state);
        bool SetGeneralModuleComFault(bool state);
        bool SetFTCTrouble(bool state);
        bool SetCombusTrouble(bool state);
        bool SetBatteryTrouble(bool state);
        bool SetACTrouble(bool state);
        bool SetWire2SmokeTrouble(bool state);
        bool SetBELLTrouble(bool state);
        bool SetFireTrouble(bool state);
        bool SetCurrDateTime(bool state);
        bool SetBrakKomunikacjiSerialport(bool state);
        /// <summary>
        /// The only central setter taking a string instead of a bool.
        /// </summary>
        bool SetPort(string port);
        bool SetUsterkaKomunikacji(bool state);
        /// <summary>
        /// Takes no argument and returns void, so the call reports nothing back.
        /// </summary>
        void BadUserPassword();
        bool SetWire2SmokeAlarm(bool state);
        bool SetWaterflowAlarm(bool state);
        bool SetPKeyAlarm(bool state);
        bool SetFKeyAlarm(bool state);
        bool SetAKeyAlarm(bool state);
        bool SetDuressAlarm(bool state, int num);
    }
}
