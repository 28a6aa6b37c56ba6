/*
 * Server-side root object that keeps its user manager in a static field shared by every instance
 * and creates a server device container when none exists. OpenInit runs base setup, then InitVar,
 * then the user manager's own start-up. It then either moves devices from the older list into a
 * new container or opens the existing container. CloseInit reports progress to the command, then
 * closes devices before the user manager. SendInNet delivers objects through the given client.
 */
using System;
using Quasaren.Common.Base;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.Net;
using Quasaren.Common.Interfaces.Users;
using Quasaren.AccountManager;
using Quasaren.Devices.DeviceContainer;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Root
{
    [Serializable]
	public class SQuasarenRoot : QuasarenRoot, IServerClass
	{
        public static IDevicesContainer DEVICES_IP = null;
        /// <summary>
        /// Static, so all instances in the process share one user manager; the UserManager property
        /// reads and writes this field.
        /// </summary>
        public static IUserManager USER_MANAGER = null;

        public SQuasarenRoot() : base()
        {

        }

        /// <summary>
        /// Конструктор для сервера
        /// </summary>
        /// <param name="client">клиент (для сервера)</param>
        public SQuasarenRoot(IClient client) : base()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
        }

        public SQuasarenRoot(string serverName) : base()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");
            Name = serverName;
            // Only this constructor calls InitVar; the other constructors leave the defaults to be
            // created later by OpenInit.
            InitVar();
        }

        /// <summary>
        /// Инициализация объектов
        /// </summary>
        /// <returns></returns>
        protected override ReturnCode InitializeObjects()
		{
			return base.InitializeObjects();
		}

        protected override ReturnCode SendInNet(object o, ref IClient client)
        {
            // The base result is overwritten below: the outcome depends only on whether a client
            // was given, Ok after sending, BadParametrs when it is null.
            ReturnCode retValue = base.SendInNet(o, ref client);

            if (client != null)
            {
                client.SendObject(o);
                retValue = ReturnCode.Ok;
            }
            else
                retValue = ReturnCode.BadParametrs;

            return retValue;
        }

        [XmlIgnore]
        public override IUserManager UserManager
        {
            get => USER_MANAGER;
            set 
            { 
                USER_MANAGER = value; 
                base.UserManager = value;
            }
        }
        protected override ReturnCode InitVar()
        {
            // Creates a manager only when none is set, so one assigned earlier, even by another
            // instance, is kept.
            if (USER_MANAGER == null)
                USER_MANAGER = new UserManager();

            if (devices == null)
                devices = new SDevicesContainer(this);

            return base.InitVar();
        }
        public override bool Save()
        {
            // Save persists only the user manager, creating an empty one first if none exists.
            if (USER_MANAGER == null)
                USER_MANAGER = new UserManager();

            return USER_MANAGER.Save();
        }

        public override string OpenInit(ICmd cmd)
        {
            base.OpenInit(cmd);
            // Captured before InitVar, because InitVar creates a container and would hide that
            // none existed.
            bool noDevices = devices == null;
            InitVar();
            USER_MANAGER.OpenInit(cmd);
            bool convert = false;
            // Loading from the older list happens only when no device container existed before
            // InitVar; the empty container InitVar created is then replaced by the converted one.
            if (devicesIp != null && noDevices)
            {
                devicesIp.OpenInit(cmd);
                devices = new SDevicesContainer(this);
                foreach (IDevice device in devicesIp.Devices)
                    devices.Add(device, -1, true);
                devicesIp = null;
                convert = true;
            }
            cmd.AddText(text_nmsrootInitBegin, WarningsCode.Information, this);
            if(Devices == null)
                cmd.AddText(text_nmsrootInitDeviceEmpty, WarningsCode.Warning, this);
            else
            {
                // A converted container is not opened again, since its devices came from the list
                // opened above.
                if(!convert)
                    Devices.OpenInit(cmd);
            }
            cmd.AddText(text_nmsrootInitend, WarningsCode.Information, this);
            return "";
        }

        public override string CloseInit(ICmd cmd)
        {
            cmd.AddText(text_nmsrootClose, WarningsCode.Information, this);
            if (Devices == null)
                cmd.AddText(text_nmsrootCloseEmpty, WarningsCode.Warning, this);
            else
                Devices.CloseInit(cmd);

            cmd.AddText(text_nmsrootCloseClosing, WarningsCode.Information, this);

            // No null check here, so CloseInit relies on InitVar or OpenInit having set the user
            // manager first.
            USER_MANAGER.CloseInit(cmd);

            return "";
        }
    }
}
