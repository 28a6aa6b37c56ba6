/*
 * Serializable snapshot of one alarm control panel: its index, type, version, name and capacity
 * limits, trouble flags, communication status and alarm flags. IsAlarm and IsFault each reduce the
 * flags to one yes/no answer. The two checks read no field in common, so a panel can report an
 * alarm and a fault at once, or neither.
 */
using System;
using System.Linq;

namespace Quasaren.Common.Structs.Devices.Alarm
{
    [Serializable()]
    public class StructCentralAll
    {
        public int INDEX_OBIEKTU;
        public string CENTRALA_TYP;
        public string CENTRALA_VERSION;
        public string NAZWA_OBIEKTU;
        public int ZONE_MAX;
        public int PARTITION_MAX;
        public int USERS_MAX;
        public int MAPS_COUNT;

        //Alarmy i usterki
        public bool[] WirelessLowBattery;
        public bool[] HKeypadLowBattery;
        public bool WaterFlowTrouble;
        public bool TLMTroubleLine2;
        public bool TLMTroubleLine1;
        public bool AUX;
        public bool HomeAutomotionTrouble;
        public bool GroundFault;
        public bool GeneralSystemTrouble;
        public bool GeneralSystemTamper;
        public bool GeneralModuleComFault;
        public bool FTCTrouble;
        public bool CombusTrouble;
        public bool BatteryTrouble;
        public bool ACTrouble;
        public bool Wire2SmokeTrouble;
        public bool BELLTrouble;
        public bool FireTrouble;
        public bool CurrDateTime;

        //Busy centrali
        public bool BrakKomunikacjiSerialport = false;
        /// <summary>
        /// Port is descriptive only and takes no part in either check.
        /// </summary>
        public string Port;
        public bool UsterkaKomunikacji;


        public bool Wire2SmokeAlarm;
        public bool WaterflowAlarm;
        public bool PKeyAlarm;
        public bool FKeyAlarm;
        public bool AKeyAlarm;
        /// <summary>
        /// One flag per entry. The array must be assigned before IsAlarm runs, because Contains is
        /// called on it directly.
        /// </summary>
        public bool[] DuressAlarm;

        /// <summary>
        /// True when any of the five key, smoke or waterflow alarm flags is set or any DuressAlarm
        /// entry is true. Trouble flags are ignored here.
        /// </summary>
        public bool IsAlarm()
        {
            if (Wire2SmokeAlarm || WaterflowAlarm || PKeyAlarm || FKeyAlarm || AKeyAlarm ||
                DuressAlarm.Contains(true))
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// True when any trouble flag, either communication flag or any entry of the two
        /// low-battery arrays is set. Both arrays must be non-null, and alarm flags play no part.
        /// </summary>
        public bool IsFault()
        {
            if (WirelessLowBattery.Contains(true) || HKeypadLowBattery.Contains(true) || WaterFlowTrouble ||
                TLMTroubleLine2 || TLMTroubleLine1 || AUX || HomeAutomotionTrouble || GroundFault ||
                GeneralSystemTrouble || GeneralSystemTamper || GeneralModuleComFault || FTCTrouble || CombusTrouble ||
                BatteryTrouble || ACTrouble || Wire2SmokeTrouble || BELLTrouble || FireTrouble || CurrDateTime ||
                BrakKomunikacjiSerialport || UsterkaKomunikacji)
            {
                return true;
            }

            return false;
        }
    }
}
