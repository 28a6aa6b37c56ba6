/*
 * Answers ONVIF device-management queries with a fixed model name and the host's local clock, and
 * adds a username/password provider whose anonymous access is chosen when it is constructed.
 */
using Quasaren.Net.Onvif.devicemgmt;
using Quasaren.Net.Security;

namespace Quasaren.Net.Onvif.services;
public class OnvifService
    {
        /// <summary>
        /// Only Model gets a value; the other out parameters and the returned string are all empty
        /// strings.
        /// </summary>
        public string GetDeviceInformation(out string Model, out string FirmwareVersion, out string SerialNumber, out string HardwareId)
        {
            Model = "QuasarenServer";
            FirmwareVersion = "";
            SerialNumber = "";
            HardwareId = "";
            return "";
        }

        public void SetSystemDateAndTime(SetDateTimeType DateTimeType, bool DaylightSavings, Quasaren.Net.Onvif.devicemgmt.TimeZone TimeZone, Quasaren.Net.Onvif.devicemgmt.DateTime UTCDateTime)
        {
        }

        public SystemDateTime GetSystemDateAndTime()
        {
            SystemDateTime sdt = new SystemDateTime();
            sdt.LocalDateTime = new Quasaren.Net.Onvif.devicemgmt.DateTime();
            // Only LocalDateTime is filled, from the server's local clock; this method sets no UTC
            // or time zone fields.
            SetDataTime(sdt.LocalDateTime, System.DateTime.Now);
            return sdt;
        }

        /// <summary>
        /// Copies calendar fields one to one and drops sub-second parts, so 2:05:09.700 PM becomes
        /// Hour 14, Minute 5, Second 9.
        /// </summary>
        public void SetDataTime(Quasaren.Net.Onvif.devicemgmt.DateTime ddt, System.DateTime dt)
        {
            ddt.Date = new Quasaren.Net.Onvif.devicemgmt.Date();
            ddt.Date.Year = dt.Year;
            ddt.Date.Month = dt.Month;
            ddt.Date.Day = dt.Day;

            ddt.Time = new Quasaren.Net.Onvif.devicemgmt.Time();
            ddt.Time.Hour = dt.Hour;
            ddt.Time.Minute = dt.Minute;
            ddt.Time.Second = dt.Second;
        }
    }

    public class QuasarenUsernamePasswordProvider : UsernamePasswordProvider
    {
        public QuasarenUsernamePasswordProvider(bool allowAnnonymous)
        {
            // AllowAnonymous is inherited from UsernamePasswordProvider and is set here from the
            // constructor argument.
            AllowAnonymous = allowAnnonymous;
        }
    }
