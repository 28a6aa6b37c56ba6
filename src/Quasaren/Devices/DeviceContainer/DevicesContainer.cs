/*
 * Keeps the program's device list and runs each device's lifecycle. Add and Remove change the list
 * under a lock on the container, reset the cached DeviceList and raise added, removing and removed
 * events through a VariablesDevicesIP instance. OpenInit and CloseInit walk the devices and report
 * each step and progress through an ICmd. The lookup methods search devices and their cameras by
 * id, path or address. ReadXml rebuilds the list by passing each deserialized device through Add.
 */
using Quasaren.Common.Base;
using Quasaren.Common;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Crypt;
using Quasaren.Globalizator;
using Quasaren.Common.Base.Accounts;
using Quasaren.Vss.Enums;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Devices.DeviceContainer
{
    using Root = global::Quasaren.Common.Root;
    /// <summary>
    /// Most list reads and writes take lock(this), so outside code that locks the container object
    /// blocks them.
    /// </summary>
    [Serializable]
    public abstract class DevicesContainer : QuasarenObject, IDevicesContainer
    {     
        #region Texts
        /// <summary>
        /// Report texts written by OpenInit and CloseInit; the static constructor passes this type
        /// to TranslateStaticStrings before any of them is used.
        /// </summary>
        public static string text_deviceBegin = "Devices: Begin initialize.";
        public static string text_deviceIs = "Devices count: ";
        public static string text_deviceDevices = " devices.";
        public static string text_deviceStarted = "Initializing device ";
        public static string text_deviceStarted1 = "started";
        public static string text_deviceEnd = "Devices: End initialize.";

        public static string text_deviceClosing = "Devices: Begin closing.";
        public static string text_deviceEndClosing = "Devices: End closing.";
        public static string text_deviceAdded = "Device added";
        public static string text_deviceRemoved = "Device removed";
        public static string text_deviceAddingFailedForDemo = "This is a DEMO version. Selected device can not be added.";
        public static string text_deviceMaximumChannels = "Maximum channels available for your QUASAREN version is";
        #endregion

        /// <summary>
        /// Cache of Devices as concrete Device objects; it is not serialized, and null means the
        /// DeviceList getter must rebuild it.
        /// </summary>
        [NonSerialized]
        List<Device> deviceList = null;

        int initCount = 0;

        #region Constructors

        public DevicesContainer(QuasarenObject owner)
            : base(owner)
        {
            Name = "DevicesContainer";
        }
        /// <summary>
        /// Each subclass decides how a copy is built; SDevicesContainer adds the same device
        /// instances to a new container.
        /// </summary>
        public abstract IDevicesContainer Copy(ref User user);

        #endregion

        static DevicesContainer()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(DevicesContainer), "");
        }

        protected override void InitializeText()
        {            
            base.InitializeText();
        }   
        #region Events

        /// <summary>
        /// Device added occurs when a new device has been added to container.
        /// </summary>
        public virtual event DeviceEventHandler DeviceAdded
        {
            // The container keeps no handler list of its own; all three events forward to varDevs,
            // whose event fields are marked NonSerialized, so subscriptions are not carried
            // through binary serialization.
            add
            {
                varDevs.DeviceAdded += value;
            }
            remove
            {
                varDevs.DeviceAdded -= value;
            }
        }
        /// <summary>
        /// Device removing is called just before device is removed from devices collection.
        /// </summary>
        public virtual event DeviceEventHandler DeviceRemoving
        {
            add
            {
                varDevs.DeviceRemoving += value;
            }
            remove
            {
                varDevs.DeviceRemoving -= value;
            }
        }
        /// <summary>
        /// Device removed occurs after device has been removed from devices collection.
        /// </summary>
        public virtual event EventHandler DeviceRemoved
        {
            add
            {
                varDevs.DeviceRemoved += value;
            }
            remove
            {
                varDevs.DeviceRemoved -= value;
            }
        }
        #endregion

        #region Variables

        /// <summary>
        /// Holds the event handlers and the modification time apart from the container; both are
        /// excluded from binary serialization, so a deserialized instance starts with no handlers
        /// and a default time.
        /// </summary>
        [Serializable]
        protected class VariablesDevicesIP
        {
            #region Events
            [field: NonSerialized]
            public event DeviceEventHandler DeviceAdded;
            [field: NonSerialized]
            public event DeviceEventHandler DeviceRemoving;
            [field: NonSerialized]
            public event EventHandler DeviceRemoved;
            #endregion

            /// <summary>
            /// Stays at DateTime.MinValue until the first add, remove or OpenInit stamps it.
            /// </summary>
            [NonSerialized]
            public DateTime timeLastModification = new DateTime();

            #region Touch functions
            /// <summary>
            /// Handlers receive this VariablesDevicesIP instance as sender, not the container,
            /// because the sender argument is not passed on; the two methods below behave the same
            /// way.
            /// </summary>
            internal virtual void OnDeviceAdded(object sender, DeviceEventArgs e)
            {
                DeviceAdded?.Invoke(this, e);
            }
            internal virtual void OnDeviceRemoved(object sender, EventArgs e)
            {
                DeviceRemoved?.Invoke(this, e);
            }
            internal virtual void OnDeviceRemoving(object sender, DeviceEventArgs e)
            {
                DeviceRemoving?.Invoke(this, e);
            }

            #endregion

        }
        protected VariablesDevicesIP varDevs = new VariablesDevicesIP();

        /// <summary>
        /// One reported line: its text, its severity code and the object that reported it.
        /// </summary>
        internal class CmdLine
        {
            public string text;
            public WarningsCode code;
            public object parent;
        }

        /// <summary>
        /// An ICmd that only collects lines in memory; Progress always reads 0 and ignores any
        /// value assigned, so progress steps sent to it are dropped.
        /// </summary>
        internal class CmdList : List<CmdLine>, ICmd
        {
            public void AddText(string Text, WarningsCode code, object Parent)
            {
                CmdLine line = new CmdLine();
                line.text = Text;
                line.code = code;
                line.parent = Parent;
                Add(line);
            }

            public int Progress
            {
                get
                {
                    return 0;
                }
                set
                {
                }
            }
        }

        #endregion

        #region private functions

        /// <summary>
        /// Names unnamed channels, initializes device,
        /// raises event DeviceAdded and saves time last modification.
        /// </summary>
        protected virtual void OnDeviceAdded(DeviceEventArgs e)
        {
            // Channel names are filled in under a lock on the device, so each unnamed channel gets
            // a name from GetUniqueCameraName before the device is initialized below.
            lock (e.Device)
            {
                foreach (ICameraStream cam in e.Device.Channels)
                {
                    if (string.IsNullOrWhiteSpace(cam.Name))
                        cam.Name = Root.GetUniqueCameraName();
                }
            }
            // Runs after Add has already put the device in the list, with a null ICmd, outside the
            // container lock and before any DeviceAdded handler runs.
            e.Device.OpenInit(null);
            varDevs.OnDeviceAdded(this, e);
            Root.LogApplication(StaticTexts.text_deviceAdded + ": " + e.Device.Name, Priority.High, LogType.QUASAREN_EVENT);

            TimeLastModification = DateTime.Now;
        }
        /// <summary>
        /// Raises event DeviceRemoved.
        /// </summary>
        protected virtual void OnDeviceRemoved(EventArgs e)
        {
            varDevs.OnDeviceRemoved(this, e);
            TimeLastModification = DateTime.Now;
        }
        /// <summary>
        /// Raises event DeviceRemoving.
        /// </summary>
        protected virtual void OnDeviceRemoving(DeviceEventArgs e)
        {
            // Handlers run first, while the device is still listed and not yet disposed; only then
            // is the removal logged and the device disposed, before Remove takes it out of the
            // list.
            varDevs.OnDeviceRemoving(this, e);
            Root.LogApplication(StaticTexts.text_deviceRemoved + ": " + e.Device.Name, Priority.High, LogType.QUASAREN_EVENT);

            ((QuasarenObject)e.Device).Dispose();
        }
        /// <summary>
        /// Device Adding
        /// </summary>
        protected virtual void OnDeviceAdding(DeviceEventArgs e)
        {
        }
        #endregion



        #region Functions

        /// <summary>
        /// Devices holds all devices in container.
        /// </summary>
        [XmlIgnore]
        public List<IDevice> Devices
        {
            // Returns the live list itself; changing it directly skips the license check, events,
            // disposal and cache reset that Add and Remove perform.
            get
            {
                return devices;
            }
            set
            {
                devices = value;
            }
        }

        public List<Device> DeviceList
        {
            get
            {
                // This list is built from Devices and kept until a device is added or removed
                // through Add or Remove, which rebuilds it on the next read.
                if (deviceList == null)
                {
                    deviceList = new List<Device>();
                    foreach (Device dev in Devices)
                    {
                        deviceList.Add(dev);
                    }
                }
                return deviceList;
            }
            // Stores value as the cache and copies its items into the existing Devices list, so
            // the Devices reference stays the same while its contents are replaced.
            set
            {
                deviceList = value;
                Devices.Clear();
                Devices.AddRange(value);
            }
        }

        /// <summary>
        /// Only devices implementing IDeviceVideo contribute, each adding all its Cameras in device
        /// order; the list is read without taking the container lock.
        /// </summary>
        public List<ICamera> GetCameraList()
        {
            List<ICamera> ret = new List<ICamera>();
            foreach (IDevice dev in devices)
            {
                if (dev is IDeviceVideo v)
                {
                    ret.AddRange(v.Cameras);
                }
            }
            return ret;
        }

        protected List<IDevice> devices = new List<IDevice>();

        /// <summary>
        /// Adds device dev to container.
        /// </summary>
        /// <param name="dev">Device to be added to this container.</param>
        /// <returns>True when device was added, false otherwise.</returns>
        public bool Add(IDevice dev, int insertIndex = -1, bool checkLicense = true)
        {
            if (dev == null)
                return false;

            // Only IP devices go through the license manager, and only when checkLicense is true;
            // a refusal shows a message box and leaves the list unchanged.
            if (checkLicense && dev is IDeviceIP && 
                !Root.LicenseManager.CanAddDevice(dev as IDeviceIP))
            {
                NMessageBox.ShowF(StaticTexts.text_Licenses_LicenseLimitExceeded);
                return false;
            }

            if (devices == null)
                devices = new List<IDevice>();
            // Parent is set before the adding hook runs and before the device enters the list, so
            // both the hook and DeviceAdded handlers see it owned by this container.
            dev.Parent = this;
            DeviceEventArgs e = new DeviceEventArgs(dev);
            OnDeviceAdding(e);
            // The cache is cleared and the device placed under the lock; insertIndex -1 appends
            // and any other value goes through List.Insert, so 0 puts the device first and a value
            // past Count throws.
            lock (this)
            {
                deviceList = null;
                if (insertIndex != -1)
                    devices.Insert(insertIndex, dev);
                else
                    devices.Add(dev);
            }
            // Naming, initialization and DeviceAdded run outside the lock, so another thread can
            // see the device in the list before it is initialized.
            OnDeviceAdded(e);
            return true;
        }

        /// <summary>
        /// Removes device from container's list and disposess it.
        /// </summary>
        /// <param name="dev">Device to be removed.</param>
        /// <remarks>Event DeviceRemoved is raised if device successfully removed.</remarks>
        public void Remove(IDevice dev)
        {
            // Steps run in a fixed order: removing handlers and disposal through OnDeviceRemoving,
            // then removal from the list and cache reset under the lock, then DeviceRemoved, then
            // the POS list for IP devices.
            if (dev == null)
                return;
            OnDeviceRemoving(new DeviceEventArgs(dev));
            lock (this)
            {
                devices.Remove(dev);
                deviceList = null;
                var disposeObj = dev as QuasarenObject;
                if (disposeObj != null)
                    disposeObj.Dispose();
            }
            OnDeviceRemoved(new EventArgs());
            // The POS engine is keyed by the device's address string, so only IP devices clear
            // entries, and nothing happens when no engine exists.
            if (Root.PosssEngine != null && dev is IDeviceIP devIp)
                Root.PosssEngine.ClearPosList(devIp.Address.GetAddress());
        }


        /// <summary>
        /// Reads the backing list without a lock; an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IDevice this[int index]
        {
            get
            {
                return devices[index];
            }
        }

        public int DevicesCount
        {
            get
            {
                int ret = 0;
                lock (this)
                {
                    if (Devices != null)
                        ret = Devices.Count;
                }
                return ret;
            }
        }
        public int ChannelsCount
        {
             get
            {
                // Sums each device's ChannelsCount, so devices with 4 and 1 channels give 5; a
                // null list gives 0.
                int ret = 0;
                lock (this)
                {
                    if (Devices != null)
                    {
                        foreach (IDevice dev in devices)
                        {
                            ret += dev.ChannelsCount;
                        }
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Returns time, when last modifed, by adding, removing device or modifing devices parameters.
        /// </summary>
        public DateTime TimeLastModification
        {
            get { return varDevs.timeLastModification; }
            set { varDevs.timeLastModification = value; }
        }


        #endregion

        #region Other Functions
        /// <summary>
        /// Removes all children from container.
        /// </summary>
        /// <returns>ReturnCode.Success.</returns>
        public virtual ReturnCode RemoveAllChildren()
        {
            // Clears the list directly: no removing or removed events are raised and no device is
            // closed or disposed.
            Devices.Clear();

            return ReturnCode.Success;
        }

        public ICamera GetCameraById(int id)
        {           
            // Ids below 1 are rejected before locking; otherwise each device in list order is
            // asked, and the first camera found is returned.
            if (id < 1)
                return null;
            lock (this)
            {
                foreach (IDevice dev in Devices)
                {
                    ICamera ret = dev.GetCameraById(id);
                    if (ret != null)
                        return ret;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns camera with media path.
        /// </summary>
        /// <param name="path">Path as string.</param>
        /// <returns>Camera instance when found, null otherwise.</returns>
        public ICamera GetCameraByPath(string path)
        {
            lock (this)
            {
                foreach (IDevice device in Devices)
                {
                    ICamera dev = device.GetCameraByPath(path);
                    if (dev != null)
                        return dev;
                }
                return null;
            }
        }

        /// <summary>
        /// Compares only device ids, so the id of a camera returns null here, unlike GetById.
        /// </summary>
        public IDevice GetDeviceById(int id)
        {
            lock (this)
            {
                if (id < 1)
                    return null;
                foreach (IDevice dev in Devices)
                {
                    if (dev.QuasarenId == id)
                        return dev;
                }
            }
            return null;
        }
        /// <summary>
        /// For each device in list order, its own id is checked before its cameras, so one pass
        /// finds either kind.
        /// </summary>
        public IQuasarenObject GetById(int id)
        {
            lock (this)
            {
                if (id < 1)
                    return null;
                foreach (IDevice dev in Devices)
                {
                    if (dev.QuasarenId == id)
                        return dev;
                    ICamera c = dev.GetCameraById(id);
                    if (c != null)
                        return c;

                }
            }
            return null;
        }


        public override IQuasarenObject GetQuasarenObject(int _quasarenId)
        {
            lock (this)
            {
                if (_quasarenId < 1)
                    return null;
                foreach (IDevice dev in Devices)
                {
                    if (dev.QuasarenId == _quasarenId)
                        return dev;

                    IQuasarenObject o = dev.GetQuasarenObject(_quasarenId);
                    if (o != null)
                        return o;
                }
            }
            return null;
        }

        #endregion                

        #region Initialize

        /// <summary>
        /// Initializes every device in list order and writes begin, count, per-device and timing
        /// lines to cmd, which is used unconditionally and so must not be null here.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {

            InitializeText();
            InitVar();
            DateTime start = DateTime.Now;
            initCount = 0;
            int progress = 1;
            if (Devices.Count > 0)
            {
                // About 50 progress units are spread over the devices by integer division: 3
                // devices give 16 each (48 in total), and more than 50 devices give 0, which is
                // raised to 1 below.
                progress = 50 / Devices.Count;
            }
            int cnt = 0;
            if (progress < 1)            
                progress = 1;
            cmd.AddText(text_deviceBegin, WarningsCode.Ok, this);
            var enumerator = Devices.GetEnumerator();
            cmd.AddText(text_deviceIs + Devices.Count.ToString(), WarningsCode.Ok, this);
            // Each device is opened inside its own try, so a failing device is reported with its
            // exception text and logged, and the loop goes on to the next one.
            while (enumerator.MoveNext())
            {
                try
                {
                    cnt++;
                    cmd.AddText(@"-------------------------------------", WarningsCode.Nok, this);
                    cmd.AddText(text_deviceStarted + " " + enumerator.Current.Name + " " + enumerator.Current.Description, WarningsCode.Ok, this);
                    enumerator.Current.OpenInit(cmd);
                }
                catch (Exception ex)
                {
                    cmd.AddText(string.Format("{0}: {1}\n\r{2}", StaticTexts.text_InitializationFailed, enumerator.Current.Name, ex.ToString()), WarningsCode.Error, this);
                    Root.LogException(ex);
                }
                // Progress advances even after a failure, so the total stays the same whatever
                // happens to each device.
                cmd.Progress += progress;
            }            
            cmd.AddText(@"-------------------------------------", WarningsCode.Nok, this);
            TimeSpan dif = DateTime.Now - start;
            cmd.AddText(text_deviceEnd, WarningsCode.Ok, this);
            cmd.AddText(@"Devices initialization time: " + dif.TotalSeconds.ToString("0.0") + " [s]", WarningsCode.Ok, this);

            TimeLastModification = DateTime.Now;
            return "";
        }


        /// <summary>
        /// Closes and then disposes each device, reporting through cmd and lowering progress by the
        /// same step OpenInit added: 50 divided by the device count, at least 1.
        /// </summary>
        public override string CloseInit(ICmd cmd)
        {
            int progress = 1;
            if (Devices.Count > 0)
            {
                progress = 50 / Devices.Count;
            }
            int cnt = 0;
            if (progress < 1)
                progress = 1;
            cmd.AddText(text_deviceClosing, WarningsCode.Ok, this);

            foreach (IDevice id in devices)
            {
                cmd.AddText(text_deviceIs + Devices.Count.ToString(), WarningsCode.Ok, this);
                try
                {
                    cnt++;
                    cmd.AddText(@"-------------------------------------", WarningsCode.Nok, this);
                    cmd.AddText(StaticTexts.text_Close_Closing + " " + id.Name, WarningsCode.Nok, this);
                    id.CloseInit(cmd);
                    QuasarenObject obj = id as QuasarenObject;
                    if (obj != null)
                        obj.Dispose();
                    cmd.AddText(StaticTexts.text_Closed + " " + id.Name, WarningsCode.Ok, this);
                }
                catch (Exception ex)
                {
                    // A failure is reported with its exception text but, unlike in OpenInit, not
                    // passed to LogException; the loop continues with the next device.
                    cmd.AddText(string.Format("{0}: {1}\n\r{2}", StaticTexts.text_Failed, id.Name, ex.ToString()), WarningsCode.Error, this);
                }
                cmd.Progress -= progress;
            }
            cmd.AddText(text_deviceEndClosing, WarningsCode.Ok, this);
            return "";
        }

        /// <summary>
        /// Only concrete DeviceIP objects are compared, and the first with a matching address
        /// decides: it returns its channel at that zero-based index, or null when the index is not
        /// below the channel count, e.g. channel 4 of 4 channels.
        /// </summary>
        public ICamera GetCamera(string address, int channel)
        {            
            lock (this)
            {
                foreach (IDevice device in Devices)
                {
                    DeviceIP dev = device as DeviceIP;
                    if (dev == null)
                        continue;
                    if (dev.Address.GetAddress() == address)
                    {
                        if (device.Channels.Count > channel)
                            return (ICamera)device.Channels[channel];
                        else
                            return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Searches only IP devices and compares each channel's FullPath exactly; channels that are
        /// not IMediaPath are skipped, and a match that is not an ICamera returns null at once.
        /// </summary>
        public ICamera GetCameraByPathNoUrlType(string path)
        {
            lock (this)
            {
                foreach (IDevice device in Devices)
                {
                    if (!(device is IDeviceIP))
                        continue;

                    foreach (var cameraStrem in device.Channels)
                    {
                        if ((cameraStrem as IMediaPath) == null)
                            continue;
                        if ((cameraStrem as IMediaPath).FullPath == path)
                            return cameraStrem as ICamera;
                    }
                }
                return null;
            }
        }

        public IDevice GetDevice(string address)
        {            
            lock (this)
            {
                foreach (IDevice device in Devices)
                {
                    DeviceIP dev = device as DeviceIP;
                    if (dev == null)
                        continue;
                    if (dev.Address.GetAddress() == address)
                        return dev;
                }
            }
            return null;
        }       
        /// <summary>
        /// Creates varDevs only when it is missing, so existing handlers and the modification time
        /// survive repeated initialization.
        /// </summary>
        protected override ReturnCode InitVar()
        {
            if (varDevs == null)
            {
                varDevs = new VariablesDevicesIP();
            }
            return base.InitVar();
        }

        #endregion

        #region Xml serialization

        public XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reads child elements until one lacks an ObjectType attribute or the container's end is
        /// reached; each device it creates goes through Add, with its license check, naming,
        /// initialization and DeviceAdded.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {                        
            reader.ReadStartElement();  // read device container element
            while (reader.IsStartElement())
            {
                string typeAtt = reader.GetAttribute("ObjectType");
                if (string.IsNullOrEmpty(typeAtt))
                    break;
                // Type.GetType must be able to resolve the name from here; when it cannot, the
                // attribute is passed through RC4.DecryptFromBase64 and resolved again.
                Type objType = Type.GetType(typeAtt);

                // this is in case of version incompatibilities
                if (objType == null)
                {
                    typeAtt = RC4.DecryptFromBase64(typeAtt);
                    objType = Type.GetType(typeAtt);
                }

                // Anything that does not resolve to a concrete IDevice type is refused with an
                // XmlException, which stops reading at the first unsupported element.
                if (objType == null || objType.IsAbstract || !typeof(IDevice).IsAssignableFrom(objType))
                    throw new XmlException("Unsupported device type: " + typeAtt);

                XmlSerializer ser = new XmlSerializer(objType);
                // A device refused by the license check is dropped without error, and loading
                // continues with the next element.
                Add((IDevice)ser.Deserialize(reader), -1, true);
            }
            reader.ReadEndElement();   // read device container
        }
        /// <summary>
        /// Each serializer is built for Device with the device's runtime type as an extra type, so
        /// subclass instances can be written under the base type.
        /// </summary>
        public void WriteXml(XmlWriter writer)
        {    
            foreach (IDevice devInt in this)
            {
                XmlSerializer ser = new XmlSerializer(typeof(Device), new Type[] { devInt.GetType() });
                ser.Serialize(writer, devInt);
            }
        }
        #endregion
    }

    [Serializable]
    public class SDevicesContainer : DevicesContainer
    {

        /// <summary>
        /// Initializes new instance without parent.
        /// </summary>
        public SDevicesContainer()
            : base(null)
        {
        }

        /// <summary>
        /// Initializes new instance within root.
        /// </summary>
        public SDevicesContainer(QuasarenObject owner)
            : base(owner)
        {

        }

        /// <summary>
        /// Adds the same device instances, not copies, to a new container with the same parent;
        /// going through Add sets each device's Parent to the new container and initializes it
        /// again.
        /// </summary>
        public override IDevicesContainer Copy(ref User user)
        {
            Quasaren.Common.Interfaces.Devices.IDevicesContainer container = new SDevicesContainer(this.Parent);
            foreach (IDevice dev in devices)
            {
                container.Add(dev);
            }
            return container;
        }
    }
}
