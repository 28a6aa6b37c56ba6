/*
 * Root of the application model: it holds the devices container, user manager, current and last
 * login, watchdog and log system, and looks up cameras and IP devices by address, channel or path.
 * Copy takes a User by reference and returns another root, as IDevicesContainer.Copy does.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Interfaces.WatchDog;
using System;

namespace Quasaren.Common.Interfaces
{
    public interface IQuasarenRoot
    {
        IDevicesContainer Devices { get; set; }
        
        bool IsUserInGroup(GroupType group);
        
        IUserManager UserManager { get; set; }
        
        ICurrentLogin CurrentLogin { get; set; }

        ICurrentLogin LastLoginUser { get; }
        IQuasarenRoot Copy(ref Base.Accounts.User user);
        ICamera GetCamera(string address, int channel);
        ICamera GetCameraByPathNoUrlType(string path);
        /// <summary>
        /// Returns IDeviceIP here, whereas IDevicesContainer.GetDevice returns IDevice.
        /// </summary>
        IDeviceIP GetDevice(string address);
        IWatchDog_Engine WatchDog { get; set; }

        /// <summary>
        /// Log system the root writes device and application logs to.
        /// </summary>
        ILogSystem LogSystemObject { get; }

        DateTime ConfigStamp { get; set; }

        /// <summary>
        /// Inactivity events; the same three are also declared in IQuasarenRootSleeper.
        /// </summary>
        UserIsSleepingEvent UserIsSleepingEvt { get; }
        UserIsNotSleepingEvent UserIsNotSleepingEvt { get; }
        UserClickedBadButtonEvent UserClickedBadButtonEvt { get; }
    }
}
