using System;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Vss.Enums;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>System logów; pusty do czasu, gdy start ustawi silnik logów.</summary>
        public static ILogSystem LogSystemObject { get; set; } = new EmptyLogSystem();

        /// <summary>Log dodatkowy (detekcje analityki, temperatury); pusty, dopóki start go nie ustawi.</summary>
        public static IQuasarenLog AdditionalLog { get; set; }

        public static void LogException(string text)
        {
            LogSystemObject?.AddLogException(text);
        }

        public static void LogException(Exception ex)
        {
            LogSystemObject?.AddLogException(ex.ToString());
        }

        public static void LogApplication(string note, Priority priority, LogType logType)
        {
            LogSystemObject?.AddLogApplication(note, priority, logType, CurrentLogin, null);
        }

        /// <summary>Zdarzenie urządzenia; bez podanego użytkownika zapisuje bieżącego.</summary>
        public static void LogDevice(LogType logType, Priority priority, Confirm confirm, IVssDevice device, object quasarenObj, string note, User user = null)
        {
            LogSystemObject?.AddLogDevice(logType, priority, DevTypes.IpDevice, confirm, device, quasarenObj as IQuasarenObject, note, user ?? CurrentLogin?.User);
        }

        /// <summary>Zdarzenie kamery, zapisane przy jej urządzeniu.</summary>
        public static void LogCamera(LogType logType, Priority priority, Confirm confirm, ICameraStream camera, string note, User user = null, bool inTimeSphere = false)
        {
            LogSystemObject?.AddLogDevice(logType, priority, DevTypes.CAMERA, confirm, camera?.Device, camera as IQuasarenObject, note, user ?? CurrentLogin?.User);
        }
    }
}
