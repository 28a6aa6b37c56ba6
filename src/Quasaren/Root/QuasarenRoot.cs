/*
 * Holds the application's root configuration object. The abstract QuasarenRoot owns the device
 * container, user manager and watchdog, and answers camera and device lookups by address, channel
 * or path. It also recomputes which devices, cameras, alarm centrals, zones and partitions the
 * logged-in user may see. Its nested input classes (login success and failure, logout, e-mail
 * error, S.M.A.R.T. disk state, low disk space) are polled through IsOn or CheckCondition, and
 * several of them read and reset static flags on Root, so each flag raise is reported once.
 * GetInputsCollection lazily creates those inputs and hands them out under keys 0 to 4, and when
 * MergeConfig is set, OpenInit copies settings still held by this object into the separate setup
 * stores and saves them. The ISaveSettings classes at the end only describe file names, formats
 * and captions for the root, display and exported-camera configurations.
 */
using System;
using System.Collections.Generic;

using Seldelor.Utilities.Serializers;

using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Root;
using Quasaren.Common.Enums.InputOutput;

using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Net;
using Quasaren.Common.Interfaces.Users;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;
using TorreTo = Quasaren.Net.TorreTo;
using Video = Quasaren.Video;

using UserIsSleepingEvent = Quasaren.Common.UserIsSleepingEvent;
using UserIsNotSleepingEvent = Quasaren.Common.UserIsNotSleepingEvent;
using UserClickedBadButtonEvent = Quasaren.Common.UserClickedBadButtonEvent;

using Globalizator = Quasaren.Globalizator.Globalizator;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Root
{
    using Root = Quasaren.Common.Root;

    /// <summary>
    /// Основной класс приложения
    /// </summary>
    [Serializable()]
    public abstract class QuasarenRoot : QuasarenObject, IQuasarenRoot, TorreTo.Common.IRtspSource, IInputElementList
    {
        #region static text
        /// <summary>
        /// C# runs the static field initializers below before this body, so the text_ fields
        /// already hold their English defaults when the type is passed to TranslateStaticStrings.
        /// </summary>
        static QuasarenRoot()
        {
            Globalizator.Globalizator.TranslateStaticStrings(typeof(QuasarenRoot),"");
        }
        /// <summary>
        /// Public static and non-readonly, so the translation step or any other code can overwrite
        /// these log texts at run time.
        /// </summary>
        public static string text_nmsrootInitBegin = "QuasarenRoot: Begin initialize.";
        public static string text_nmsrootInitDeviceEmpty = "QuasarenRoot: DevicesIP is empty";
        public static string text_nmsrootInitend = "QuasarenRoot: End initialize.";

        public static string text_nmsrootClose = "QuasarenRoot: Begin closing..";
        public static string text_nmsrootCloseEmpty = "QuasarenRoot: DevicesIP is empty";
        public static string text_nmsrootCloseClosing = "QuasarenRoot: End closing.";
        #endregion


        /// <summary>
        /// Not read from or written to the XML configuration, so it stays false after loading
        /// unless code sets it before OpenInit runs; it selects the merge branch there.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool MergeConfig { get; set; } = false;

        /// <summary>
        /// Persists the configuration; the storage format and target are chosen by the derived
        /// class.
        /// </summary>
        public abstract bool Save();

        #region Поля
        /// <summary> IP устройства (физические)</summary>
        protected IDevicesIP devicesIp;
        /// <summary>
        /// IP устройства (Architect or QUASAREN)
        /// плюс мультикамеры!
        /// </summary>
        protected IDevicesContainer devices;
        /// <summary>Управление пользователями и группами</summary>
        [NonSerialized()]
        protected IUserManager userManager;
        /// <summary>Управление сторожевым псом</summary>
        [NonSerialized]
        IWatchDog_Engine watchDog;
        /// <summary>Управление AVI-архиватором</summary>
        [NonSerialized]
        protected IAviExport aviExportManagment;
        /// <summary>
        /// Filled only by the CurrentLogin setter when a null login is assigned, so it keeps the
        /// user who logged out; UserLoggedOut compares its name.
        /// </summary>
        [NonSerialized]
        protected ICurrentLogin lastLoginUser;
        [Obsolete]
        private string pdbDirectory;

        /// <summary>
        /// Marked NonSerialized and exposed only through an XmlIgnore property, so neither binary
        /// nor XML serialization keeps it; it starts as default(DateTime) after load.
        /// </summary>
        [NonSerialized]
        private DateTime configstamp;

        //смарт
        [NonSerialized]
        HDAlmostFull hdalmostfull;
        [NonSerialized]
        LoginError loginerror;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        LoginOk loginok;

        /// <summary>
        /// Unlike the other input fields it carries no NonSerialized mark, so binary serialization
        /// stores this instance together with its watched user name.
        /// </summary>
        UserLoggedOut userLoggedout;
        [NonSerialized]
        EmailError emailerror;

        [NonSerialized]
        UserIsSleepingEvent userIsSleepingEvent;
        [NonSerialized]
        UserIsNotSleepingEvent userIsNotSleepingEvent;
        [NonSerialized]
        UserClickedBadButtonEvent userClickedBadButtonEvent;

        [Obsolete]
        Sleeper sleeper;

        [NonSerialized]
        SmartError smarterror;
        private bool recorderChecksumEnabled = false;
        [Obsolete("Moved to AppSetup")]
        private bool secondPassword;

        /// <summary>
        /// Default kept for configurations that never set it; OpenInit copies the value into
        /// Root.Setup when merging.
        /// </summary>
        private int panicTime = 25;
        [Obsolete]
        protected int cameraSequenceTime = 0;
        [Obsolete]
        bool posColorBarActive;
        #endregion


        #region Конструктор
        /// <summary>
        ///		Initializes a new instance of the <see cref="QuasarenRoot"/> class.
        /// </summary>
        public QuasarenRoot()
        : base(null)
        {
            // The base constructor receives null, and the name is set here through the overriding
            // Name setter, which raises OnNameChanged when the value differs.
            Name = "Root";
        }
        #endregion
        #region Основные Функции

        /// <summary>
        /// Compares only for equality with the current group's type, so there is no ranking: an
        /// Admin group asked about any other type yields false.
        /// </summary>
        public bool IsUserInGroup(GroupType group)
        {
            // Stays false when there is no user manager, no current group, or a different group
            // type.
            bool value = false;

            // True when the current group has the asked group type; no login or no current group
            // gives false.
            if (null != UserManager)
                if (null != UserManager.CurrentGroup)
                    if (UserManager.CurrentGroup.GroupType == group)
                        value = true;
            return value;
        }

        /// <summary>
        /// Управление пользователями и группами
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual IUserManager UserManager
        {
            get { return userManager; }
            set { userManager = value; }
        }

        /// <summary>
        /// Current cur login     
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ICurrentLogin CurrentLogin
        {
            // Null when no user manager is attached; otherwise whatever login the manager
            // currently holds.
            get
            {
                if (null == UserManager)
                    return null;
                return UserManager.CurrentLogin;
            }
            set
            {
                // Without a user manager the assignment is dropped silently and LastLoginUser is
                // not touched.
                if (null != UserManager)
                {
                    // Assigning null is the logout path: the outgoing login is remembered in
                    // lastLoginUser first, because the manager's value is replaced on the next
                    // line.
                    if (value == null)
                        lastLoginUser = UserManager.CurrentLogin;
                    UserManager.CurrentLogin = value;
                }
            }
        }
        /// <summary>
        /// пользователь который сделал последний вход/выход
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ICurrentLogin LastLoginUser
        {
            // Only changes on logout, so after a login it still returns the previous logged-out
            // user until the next logout.
            get { return lastLoginUser; }
        }

        /// <summary>Управление AVI-архиватором</summary>
        protected IAviExport AviExportManagment
        {
            get { return aviExportManagment; }
            set { aviExportManagment = value; }
        }

        /// <summary>
        /// Devices
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IDevicesContainer Devices
        {
            get { return devices; }
            set { devices = value; }
        }

        /// <summary>Устанавливает или возвращает экземпляр класса Watchdog-Engine</summary>
        /// <value>Класс, извещающий контроллер Watchdog о зависании программы</value>
        [System.Xml.Serialization.XmlIgnore]
        public IWatchDog_Engine WatchDog
        {
            get { return watchDog; }
            set { watchDog = value; }
        }

        /// <summary>Система журналов, в которую пишет root (Root.LogSystemObject)</summary>
        [System.Xml.Serialization.XmlIgnore]
        public ILogSystem LogSystemObject => Root.LogSystemObject;

        /// <summary> длительность запуска программы после панического двоичного выключения
        /// питания </summary>  
        /// <value>Длительность запуска программы после панического двоичного выключения
        /// питания</value>
        [Obsolete("Moved to AppSetup")]
        [System.Xml.Serialization.XmlIgnore]
        public int PanicTime
        {
            get { return panicTime; }
            set { panicTime = value; }
        }

        /// <summary>Устанавливает или возвращает имя</summary>
        /// <value>Имя объекта</value>
        [System.Xml.Serialization.XmlIgnore]
        public override string Name
        {
            get { return base.Name; }
            set
            {
                // Equal names are ignored, so OnNameChanged fires only on a real change.
                if (value != Name)
                {
                    base.Name = value;
                    OnNameChanged(new EventArgs());
                }
            }
        }
        /// <summary>
        /// The base answers every object with BadCommand; sending only works in a derived class
        /// that overrides this.
        /// </summary>
        protected virtual ReturnCode SendInNet(object o, ref IClient client)
        {
            return ReturnCode.BadCommand;
        }
        /// <summary>
        /// Always returns null here and leaves the user reference unchanged.
        /// </summary>
        public IQuasarenRoot Copy(ref User user)
        {
            return null;
        }



        /// <summary>
        /// Обновить список камер
        /// </summary>
        public void UpdateDeviceList()
        {
            // Allows two passes: counter 1 runs the body and drops to 0; a failure sleeps 500 ms
            // and loops once more with counter 0, which drops to -1, so a second failure ends the
            // loop without a third try.
            int counter = 1;
            while (counter > -1)
            {
                try
                {
                    counter--;
                    // Read from the logged-in user's owning group; any null along that chain, or a
                    // saver of another type, throws here and takes the retry path.
                    DevicesSaver customState =
                        (DevicesSaver)CurrentLogin.User.OwnerGroup.DevicesSaver;

                    // First pass resets visibility for everyone: all devices visible, then per
                    // channel the stream-mode rule below.
                    foreach (IDevice device in Devices.Devices)
                    {
                        device.Visible = true;
                        //!!! Для архива видимость камеры конвейерной отключаем
                        foreach (ICameraStream channel in device.Channels)
                        {
                            ICamera cam = (ICamera)channel;
                            if (cam != null)
                            {
                                // Channels in CameraStreamMode.Stream are hidden from lists, all
                                // other camera channels are shown, whatever the user's rights.
                                if (((ICamera)cam).CameraStreamMode == Quasaren.Common.Enums.Devices.CameraStreamMode.Stream)
                                    cam.Visible = false;
                                else
                                    cam.Visible = true;
                            }
                            else
                                cam.Visible = true;
                        }

                        //нужно для точечного задавания видимости камер и разделов.
                        if (device is Quasaren.Common.Interfaces.Devices.Alarm.IDeviceSystem)
                        {
                            var deviceSystem = (Quasaren.Common.Interfaces.Devices.Alarm.IDeviceSystem)device;
                            // Alarm systems get their centrals and each central's zone and
                            // partition collections made visible too, but the collections only
                            // when they are QuasarenObject instances, since Visible is set through
                            // that type.
                            foreach (var central in deviceSystem.CentralList)
                            {
                                var cDevice = (IDevice)central;
                                cDevice.Visible = true;
                                var cCentral = (Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral)cDevice;
                                var cZoneCollection = cCentral.DeviceZoneCollection;
                                if (cZoneCollection is QuasarenObject)
                                    ((QuasarenObject)cZoneCollection).Visible = true;
                                var cPartitionCollection = cCentral.DevicePartitionCollection;
                                if (cPartitionCollection is QuasarenObject)
                                    ((QuasarenObject)cPartitionCollection).Visible = true;

                            }
                        }
                    }

                    // Administrators keep the full reset visibility; every other group is narrowed
                    // by the group's saved selection.
                    if (CurrentLogin.User.OwnerGroup.GroupType != GroupType.Admin)
                    {
                        foreach (IDevice device in Devices.Devices)
                        {
                            // The AND keeps earlier hides: a device stays visible only if the
                            // reset made it visible and the saver marks its id as checked.
                            device.Visible &= customState.isCheckedDevice(device.QuasarenId);
                            foreach (var channel in device.Channels)
                            {
                                ICamera cam = (ICamera)channel;

                                // Same AND rule per camera, keyed by device id and camera id, so a
                                // Stream-mode camera hidden above stays hidden even when checked.
                                cam.Visible &= customState.isCheckedElement(device.QuasarenId, cam.QuasarenId);
                                if (cam is ICamera)
                                {
                                    // A group without a mask list gets an empty one created and
                                    // stored on the group, so the lookups below have a list to
                                    // search.
                                    if (CurrentLogin.User.OwnerGroup.MaskSaver == null)
                                        CurrentLogin.User.OwnerGroup.MaskSaver = new MaskList();

                                    // Mask rectangles are copied to the camera only when a mask
                                    // exists for its id and is enabled; otherwise the camera keeps
                                    // whatever rectangles it already had.
                                    if (CurrentLogin.User.OwnerGroup.MaskSaver.GetMaskById(cam.QuasarenId) != null)
                                        if (CurrentLogin.User.OwnerGroup.MaskSaver.GetMaskById(cam.QuasarenId).IsEnabled)
                                            cam.MaskRectangles = CurrentLogin.User.OwnerGroup.MaskSaver.GetMaskById(cam.QuasarenId).RectangleList;
                                }
                            }
                            //нужно для точечного задавания видимости камер и разделов.
                            if (device is Quasaren.Common.Interfaces.Devices.Alarm.IDeviceSystem)
                            {
                                var deviceSystem = (Quasaren.Common.Interfaces.Devices.Alarm.IDeviceSystem)device;
                                foreach (var central in deviceSystem.CentralList)
                                {
                                    var cDevice = (IDevice)central;
                                    // Centrals, zones and partitions are assigned directly rather
                                    // than ANDed, so the saver's checked state fully decides their
                                    // visibility for non-admin users.
                                    cDevice.Visible = customState.isCheckedElement(device.QuasarenId, cDevice.QuasarenId);
                                    var cCentral = (Quasaren.Common.Interfaces.Devices.Alarm.IDeviceCentral)cDevice;
                                    var cZoneCollection = cCentral.DeviceZoneCollection;
                                    if (cZoneCollection is QuasarenObject)
                                        ((QuasarenObject)cZoneCollection).Visible = customState.isCheckedElement(device.QuasarenId, ((QuasarenObject)cZoneCollection).QuasarenId);

                                    var cPartitionCollection = cCentral.DevicePartitionCollection;
                                    if (cPartitionCollection is QuasarenObject)
                                        ((QuasarenObject)cPartitionCollection).Visible = customState.isCheckedElement(device.QuasarenId, ((QuasarenObject)cPartitionCollection).QuasarenId);
                                }
                            }
                        }
                    }
                }
                catch (Exception )
                {
                    // Any exception in either pass is swallowed; after the pause the whole method
                    // restarts from the reset pass, so a partial first run is overwritten.
                    System.Threading.Thread.Sleep(500);
                    continue;
                }

                // Reached only after both passes complete without an exception.
                break;
            }
        }
        /// <summary>
        /// Возвращает интерфейс на камеру по уникальным характериситикам - адресу и каналу
        /// </summary>
        /// <param name="address">ip-адрес</param>
        /// <param name="channel">канал</param>
        /// <returns>интерфейс на камеру или **null**</returns>
        public ICamera GetCamera(string address, int channel)
        {
            // Delegates to the container; without one every lookup yields null instead of
            // throwing.
            if (devices != null)
            {
                return devices.GetCamera(address, channel);
            }
            return null;
        }
        public ICamera GetCameraByPathNoUrlType(string path)
        {
            // Same pattern as GetCamera, passing the path to the container's lookup that ignores
            // the URL type.
            if(devices  != null)
            {
                return devices.GetCameraByPathNoUrlType(path);
            }
            return null;
        }
        /// <summary>
        /// Возвращает интерфейс девайс по идентификатору - адресу - для ip-девайсов
        /// </summary>
        /// <param name="address">ip-адрес</param>
        public IDeviceIP GetDevice(string address)
        {
            if (devices != null)
            {
                // The container can hold non-IP devices; a match that does not implement IDeviceIP
                // is returned as null, the same as no match.
                IDevice temp = devices.GetDevice(address);
                if (temp is IDeviceIP)
                    return (IDeviceIP)temp;
            }
            return null;
        }
        /// <summary>
        /// Called by the base Stats machinery so that the stats object of a root is a RootStats.
        /// </summary>
        protected override Common.Base.Stats CreateStats()
        {
            return new RootStats();
        }

        /// <summary>
        /// Статистика Root
        /// </summary>
        public RootStats StatsRoot
        {
            get
            {
                // The as cast yields null rather than throwing if Stats is of another type.
                return Stats as RootStats;
            }
        }

        #endregion
        #region overrided functions

        /// <summary>
        /// Initializes the OpenInit
        /// </summary>
        /// <param name="cmd">cmd</param>
        /// <returns>empty string</returns>
        public override string OpenInit(ICmd cmd)
        {
            // Merge mode moves settings still stored in this root into their own stores, in this
            // order: Paths, AppSetup, VideoSetup, then the sleeper, reporting each step to cmd as
            // information.
            if (MergeConfig)
            {       
                //root
                Paths.SaveConfig();
                cmd.AddText("Update configuration: Paths", WarningsCode.Information, this);

                // The values copied here come from fields loaded with this root's configuration,
                // so the merged stores take whatever that file held.
                Quasaren.Common.Root.Setup.ServerTransferLimit = serverTransferLimit;
                Quasaren.Common.Root.Setup.PanicTime = PanicTime;
                Quasaren.Common.Root.Setup.SaveToFile();
                cmd.AddText("Update configuration: AppSetup", WarningsCode.Information, this);

                Quasaren.Video.VideoSetup.CONFIG.CameraSequenceTime = cameraSequenceTime;
                Quasaren.Video.VideoSetup.CONFIG.SaveToFile();
                cmd.AddText("Update configuration: VideoSetup", WarningsCode.Information, this);

                //sleeper
                if (sleeper != null)
                {
                    sleeper.SaveConfiguration();
                    Sleeper.Instance = sleeper;
                    cmd.AddText("Update configuration: Sleeper", WarningsCode.Information, this);
                }
            };


            // Returns an empty string in both modes.
            return "";
        }

        /// <summary>
        /// Initializes the CloseInit
        /// </summary>
        /// <param name="cmd">cmd</param>
        /// <returns>empty string</returns>
        public override string CloseInit(ICmd cmd)
        {
            // Nothing to release here; returns an empty string.
            return "";
        }
        #endregion
        //--------------------------------------------------------------------------------
        #region IRtspSource Members

        public TorreTo.Rtp.IRtpMediaSource GetRtpMediaSource(string path)
        {
            // Linear scan over every device and camera; null container or device list simply gives
            // no match.
            if (devices != null)
            {
                if (devices.Devices != null)
                {
                    foreach (IDevice device in devices.Devices)
                    {
                        IDeviceVideo deviceVideo = device as IDeviceVideo;
                        if (deviceVideo != null)
                        {
                            for (int i = 0; i < deviceVideo.Cameras.Count; i++)
                            {
                                // Only cameras that implement IRtpMediaSource can serve RTSP;
                                // other cameras are skipped.
                                if (deviceVideo.Cameras[i] is TorreTo.Rtp.IRtpMediaSource)
                                {
                                    TorreTo.Rtp.IRtpMediaSource camera = (TorreTo.Rtp.IRtpMediaSource)deviceVideo.Cameras[i];
                                    // The first enabled camera whose Path equals the requested
                                    // path exactly (ordinal, case-sensitive string equality) is
                                    // returned; disabled cameras never match, even with the same
                                    // path.
                                    if (camera.Enable)
                                        if (camera.Path == path)
                                            return camera;
                                }
                            }
                        }
                    }
                }
            }
            // No enabled camera with that path.
            return null;
        }

        #endregion

        [System.Xml.Serialization.XmlIgnore]
        public override bool Visible
        {
            // Always reports true regardless of what was assigned; the setter still forwards the
            // value to the base.
            get { return true; }
            set { base.Visible = value; }
        }


        [System.Xml.Serialization.XmlIgnore]
        public DateTime ConfigStamp
        {
            get
            {
                return configstamp;
            }
            set { configstamp = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public UserIsSleepingEvent UserIsSleepingEvt
        {
            get
            {
                // Created on first read; because the field is NonSerialized it is null again after
                // binary deserialization and is recreated here.
                if (userIsSleepingEvent == null) userIsSleepingEvent = new UserIsSleepingEvent();
                return userIsSleepingEvent;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public UserIsNotSleepingEvent UserIsNotSleepingEvt
        {
            get
            {
                if (userIsNotSleepingEvent == null) userIsNotSleepingEvent = new UserIsNotSleepingEvent();
                return userIsNotSleepingEvent;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public UserClickedBadButtonEvent UserClickedBadButtonEvt
        {
            get
            {
                if (userClickedBadButtonEvent == null) userClickedBadButtonEvent = new UserClickedBadButtonEvent();
                return userClickedBadButtonEvent;
            }
        }



        #region IInput Members


        /// <summary>
        /// Replaced by a fresh dictionary on every GetInputsCollection call, so callers holding an
        /// older dictionary keep the old one.
        /// </summary>
        Dictionary<int, IInputBaseElement> keyList = null;
        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            // Ensures none of the five entries is null before they are added.
            InitInputs();
            // Keys come from the running Count, giving a fixed order: 0 login ok, 1 login error, 2
            // e-mail error, 3 S.M.A.R.T. error, 4 user logged out; callers that store keys depend
            // on this order.
            keyList = new Dictionary<int, IInputBaseElement>();


            keyList.Add(keyList.Count, loginok);

            keyList.Add(keyList.Count, loginerror);

            keyList.Add(keyList.Count, emailerror);

            keyList.Add(keyList.Count, smarterror);

            keyList.Add(keyList.Count, userLoggedout);

            return keyList;
        }

        /// <summary>
        /// Creates only the missing inputs, so instances restored from serialization (such as
        /// userLoggedout with its user name) are kept.
        /// </summary>
        private void InitInputs()
        {
            if (loginerror == null) loginerror = new LoginError();
            if (emailerror == null) emailerror = new EmailError();
            if (smarterror == null) smarterror = new SmartError();
            if (loginok == null) loginok = new LoginOk();
            if (userLoggedout == null) userLoggedout = new UserLoggedOut();
        }


        #endregion

        #region IInputOutputBaseElement Members


        public string NameElement
        {
            // Fixed caption for the root when it is listed as an input container.
            get { return "quasaren root"; }
        }

        public string DescriptionElement
        {
            get { return "test"; }
        }

        #endregion

        #region  --- hdd almostfull ---------------------------------------------------
        [Serializable()]
        public class HDAlmostFull : IInput_HDAlmostFull
        {
            #region Конструктор
            /// <summary>
            /// MinValue marks never triggered, which the IsOn test treats as allowing an immediate
            /// report.
            /// </summary>
            DateTime stamp = System.DateTime.MinValue;
            public HDAlmostFull()
            {
                stamp = System.DateTime.MinValue;
            }
            #endregion
            #region IInputElement Members

            /// <summary>
            /// Reading this has a side effect: an On result stores the current time, which
            /// throttles the next On by 10 seconds.
            /// </summary>
            public InputOutputState IsOn
            {
                get
                {
                    // GetTotalHDDSize returns gigabytes of free space (bytes divided by 1024
                    // cubed) or -1 when no ready drive was found.
                    double totalHDDSize = GetTotalHDDSize();
                    // Example: 536870912000 free bytes give 500.0, which is below 670; with the
                    // last report at 12:00:00 a read at 12:00:05 returns Off and one at 12:00:11
                    // returns On and moves the stamp. A result of -1 never triggers.
                    if (totalHDDSize < 670 && totalHDDSize != -1 &&
                        (this.Stamp.AddSeconds(10) < System.DateTime.Now || this.Stamp == System.DateTime.MinValue
                        )
                        )
                    {
                        Stamp = System.DateTime.Now;
                        return InputOutputState.On;
                    }
                    else
                        return InputOutputState.Off; 

                }
            }

            #endregion

            #region IInput_Time 
            

            public DateTime Stamp
            {
                get
                {
                    return stamp;
                }
                set
                {
                    stamp = value;
                }
            }
            /// <summary>
            /// Same value as Stamp, the time of the last On.
            /// </summary>
            public DateTime LastOnStamp { get { return Stamp; } }

            #endregion
            #region Функции

            public double GetTotalHDDSize()
            {
                // Only a ready drive whose root name equals the root of the process's current
                // directory counts, so a working directory on a network path without a matching
                // drive yields -1.
                System.IO.DriveInfo[] currentDrives = System.IO.DriveInfo.GetDrives();
                foreach (System.IO.DriveInfo drive in currentDrives)
                {
                    if (drive.IsReady)
                    {
                        if (drive.Name == System.IO.Path.GetPathRoot(Environment.CurrentDirectory))
                            return drive.TotalFreeSpace / Math.Pow(1024, 3);
                    }
                }
                return -1;
            }
            #endregion

            #region IInputOutputBaseElement Members


            public string NameElement
            {
                get
                {
                    return "Small disk space alarm";
                }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        #endregion


        #region  --- loginerror ---------------------------------------------------
        [Serializable()]
        public class LoginError : IInput_LoginError
        {
            #region Конструктор
            DateTime stamp = System.DateTime.MinValue;
            public LoginError()
            {
                stamp = System.DateTime.MinValue;
            }
            #endregion
            #region IInputElement Members

            /// <summary>
            /// Edge-triggered: a failed login sets the shared flag false, and the first read here
            /// reports On and sets it back to true, so one failure produces one On.
            /// </summary>
            public InputOutputState IsOn
            {
                get
                {
                    if (!Root.IsLoginCorrect)
                    {
                        Root.IsLoginCorrect = true;
                        Stamp = System.DateTime.Now;
                        return InputOutputState.On;
                    }
                    else
                        return InputOutputState.Off;

                }
            }

            #endregion

            #region IInput_Time 
            public DateTime Stamp
            {
                get
                {
                    return stamp;
                }
                set
                {
                    stamp = value;
                }
            }
            public DateTime LastOnStamp { get { return Stamp; } }

            #endregion
            #region Функции

            /// <summary>
            /// Same free-space computation as in HDAlmostFull: GiB free on the drive of the current
            /// directory, or -1 when none is ready and matching.
            /// </summary>
            public double GetTotalHDDSize()
            {
                System.IO.DriveInfo[] currentDrives = System.IO.DriveInfo.GetDrives();
                foreach (System.IO.DriveInfo drive in currentDrives)
                {
                    if (drive.IsReady)
                    {
                        if (drive.Name == System.IO.Path.GetPathRoot(Environment.CurrentDirectory))
                            return drive.TotalFreeSpace / Math.Pow(1024, 3);
                    }
                }
                return -1;
            }
            #endregion

            #region IInputOutputBaseElement Members


            public string NameElement
            {
                get
                {
                    // Caption comes from the shared static texts.
                    return StaticTexts.text_LoginError;
                }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        #endregion
        #region  --- loginok ---------------------------------------------------
        [Serializable()]
        public class LoginOk : IInput_LoginOk
        {
            #region Конструктор

            DateTime stamp = System.DateTime.MinValue;
            /// <summary>
            /// Name of the user this input watches; empty by default.
            /// </summary>
            string user = "";
            public string User
            {
                get
                {
                    return user;
                }
                set
                {
                    user = value;
                }
            }
            public LoginOk()
            {
                stamp = System.DateTime.MinValue;
                user = "";
            }
            #endregion
            #region IInputElement Members

            public InputOutputState IsOn
            {
                get
                {
                    // Fires only when the shared login-ok flag is set and the current user's name
                    // equals the watched name exactly; the first matching instance to read it
                    // clears the flag, while instances watching other names leave it set.
                    if (Root.IsLoginOk && Root.BaseQuasarenRoot.CurrentLogin.User.Name == user)
                    {
                        Root.IsLoginOk = false;
                        Stamp = System.DateTime.Now;
                        return InputOutputState.On;
                    }
                    else
                        return InputOutputState.Off;

                }
            }

            #endregion

            #region IInput_Time 
            public DateTime Stamp
            {
                get
                {
                    return stamp;
                }
                set
                {
                    stamp = value;
                }
            }
            public DateTime LastOnStamp { get { return Stamp; } }

            #endregion


            #region IInputOutputBaseElement Members


            public string NameElement
            {
                get
                {
                    return StaticTexts.text_LoginOk;
                }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        #endregion

        [Obsolete]
        public bool PosColorBarActive
        {
            get
            {
                return posColorBarActive;
            }
        }

        [Serializable()]
        public sealed class UserLoggedOut : Quasaren.InputOutputModule.InputOutputEngine.Input_BoolClass, IInput_UserLoggedOut
        {
            public string User
            {
                get
                {
                    return user;
                }
                set
                {
                    user = value;
                }
            }
            /// <summary>
            /// Always false here; the base class decides what this mode changes.
            /// </summary>
            protected override bool externalConditionMode
            {
                get { return false; }
            }

            string user = "";
            public UserLoggedOut()
            {
                user = "";
            }
            /// <summary>
            /// True for as long as the shared status is LogOut and the last logged-out user, kept
            /// by the CurrentLogin setter, has the watched name; nothing is reset, so repeated
            /// polls keep returning true until the status changes.
            /// </summary>
            protected override bool CheckCondition()
            {
                bool res = false;
                // No logout has been recorded yet, so the condition stays false.
                if (Root.BaseQuasarenRoot.LastLoginUser != null)
                    res = Root.ULoginStatus == UserLoginStatus.LogOut && //если выход
                           Root.BaseQuasarenRoot.LastLoginUser.User.Name == user;
                return res;

            }

            #region IInputOutputBaseElement Members

            public override string NameElement
            {
                get
                {
                    return StaticTexts.text_userLogedOff;
                }
            }

            #endregion
        }

        #region  --- emailerror ---------------------------------------------------
        [Serializable()]
        public class EmailError : IInput_EmailError
        {
            #region Конструктор
            DateTime stamp = System.DateTime.MinValue;
            public EmailError()
            {
                stamp = System.DateTime.MinValue;
            }
            #endregion
            #region IInputElement Members

            /// <summary>
            /// Same consume-once pattern as LoginError: the shared e-mail error flag is cleared on
            /// the read that reports On.
            /// </summary>
            public InputOutputState IsOn
            {
                get
                {
                    if (Root.IsEmailError)
                    {
                        Root.IsEmailError = false;
                        Stamp = System.DateTime.Now;
                        return InputOutputState.On;
                    }
                    else
                        return InputOutputState.Off;

                }
            }

            #endregion

            #region IInput_Time 

            public DateTime Stamp
            {
                get
                {
                    return stamp;
                }
                set
                {
                    stamp = value;
                }
            }
            public DateTime LastOnStamp { get { return Stamp; } }
            #endregion

            #region IInputOutputBaseElement Members


            public string NameElement
            {
                get
                {
                    return StaticTexts.text_EmailErrorEvent;
                }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        #endregion
        #region  --- SmartError ---------------------------------------------------
        /// <summary> Состояние S.M.A.R.T'a
        /// </summary> 
        [Serializable()]
        public class SmartError : IInput_SmartError
        {
            #region Конструктор

            /// <summary>
            /// Time of the last disk poll; set to now in the constructor, so the first poll happens
            /// one minute after creation.
            /// </summary>
            DateTime stamp;
            /// <summary>
            /// Time of the last On, MinValue until the first trigger.
            /// </summary>
            DateTime lastTrigerTime;
            /// <summary>
            /// Only its Ticks are used, as the minimum gap between two On reports.
            /// </summary>
            DateTime SmartTriggerTime = DateTime.Now;
            public SmartError()
            {
                this.stamp = DateTime.Now;
                this.lastTrigerTime = DateTime.MinValue;
                // The gap is stored in SmartTrigger.xml in the configuration directory; when the
                // file is missing it is created with DateTime.MinValue, whose zero ticks mean no
                // extra gap.
                string path = System.IO.Path.Combine(Paths.ConfigurationDirectory, "SmartTrigger.xml");
                if(!System.IO.File.Exists(path))
                {
                    Storage.Save(path, DateTime.MinValue);
                }
                this.SmartTriggerTime = Storage.Load<DateTime>(path);

            }
            #endregion
            #region IInputElement Members

            public InputOutputState IsOn
            {

                // Each read at most once a minute polls the disks; reads in between return Off
                // without querying WMI.
                get
                {

                    if (this.stamp.AddMinutes(1) <= DateTime.Now)
                    {
                        // The poll time is updated before the query, so a failing or slow query
                        // still counts as the poll for this minute.
                        Stamp = DateTime.Now;
                        // Example: with a stored value of 36000000000 ticks (one hour), a degraded
                        // disk triggers at 10:00 and then stays Off until a poll after 11:00; with
                        // zero ticks it fires on every minute's poll while the disk stays
                        // degraded.
                        if (GetSmart() && (this.lastTrigerTime.AddTicks(this.SmartTriggerTime.Ticks) < DateTime.Now || this.lastTrigerTime == DateTime.MinValue))
                        {
                            this.lastTrigerTime = DateTime.Now;
                            // Separate from Stamp here, because Stamp tracks polling while
                            // LastOnStamp must show the last real report.
                            LOStamp = DateTime.Now;
                            return InputOutputState.On;
                        }
                        else
                            return InputOutputState.Off;
                    }
                    else
                        return InputOutputState.Off;

                }
            }


            /// <summary>
            /// Queries WMI Win32_DiskDrive and returns true as soon as any drive reports Status
            /// "Pred Fail" or "Degraded"; all drives reporting other states give false.
            /// </summary>
            bool GetSmart()
            {
                System.Management.ManagementObjectSearcher searcher =
                new System.Management.ManagementObjectSearcher("Select * from Win32_DiskDrive");
                System.Management.ManagementObjectCollection moc = searcher.Get();
                foreach (System.Management.ManagementObject wmi_HD in moc)
                    if ((wmi_HD.Properties["Status"].Value.ToString() == "Pred Fail") ||
                        (wmi_HD.Properties["Status"].Value.ToString() == "Degraded"))
                        return true;
                return false;
            }

            #endregion

            #region IInput_Time 

            public DateTime Stamp
            {
                get
                {
                    return stamp;
                }
                set
                {
                    stamp = value;
                }
            }
            /// <summary>
            /// MinValue until the first On report.
            /// </summary>
            DateTime LOStamp = DateTime.MinValue;
            public DateTime LastOnStamp { get { return LOStamp; } }
            #endregion

            #region IInputOutputBaseElement Members


            public string NameElement
            {
                get
                {
                    return StaticTexts.text_Smart;
                }
            }

            public string DescriptionElement
            {
                get { return null; }
            }

            #endregion
        }

        #endregion

        [Obsolete]
        double serverTransferLimit = 0;
    }

    public class SettingsDisplay : ISaveSettings
    {
        /// <summary>
        /// Plain file name with no directory; Path below is empty, so placement is left to the code
        /// that saves it.
        /// </summary>
        string fileName = "Display.nconfig";
        public SettingsDisplay()
        {
        }
        public string Filename
        {
            get
            {
                return fileName;
            }
            set { fileName = value; }
        }
        public string Path { get { return ""; } }

        public string Name
        {
            get
            {
                return "Display windows configuration.";
            }
        }

        /// <summary>
        /// Description
        /// </summary>
        public string Description
        {
            get
            {
                return "Describes windows configuration (which camera in which window ... :) )";
            }
        }

        public SaveFileFormat Format
        {
            get
            {
                // Always binary and without a setter, unlike the other settings classes, so the
                // file name never gets the .xml suffix.
                return SaveFileFormat.Binary;
            }
        }
    }
    [Serializable()]
    public class SettingsExportedCamera : ISaveSettings
    {
        private string fileName = "exportedCamera.nconfig";
        private SaveFileFormat format = SaveFileFormat.Binary;

        /// <summary>
        /// Public fields carrying the exported camera and its device for the save routine.
        /// </summary>
        public ICamera camera;
        public IDevice device;

        public SettingsExportedCamera()
        {
        }

        public string Filename
        {
            get
            {
                // Xml format appends .xml to the stored name, e.g. exportedCamera.nconfig becomes
                // exportedCamera.nconfig.xml; the setter stores the name without the suffix.
                if (format == SaveFileFormat.Xml)
                    return fileName + ".xml";
                else
                    return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string Path { get { return ""; } }

        public string Name
        {
            get
            {
                // Fixed caption that stays the same even after Filename is changed.
                return "exportedCamera.nconfig";
            }
        }

        public string Description
        {
            get
            {
                return "Describes exported camera parameters";
            }
        }

        /// <summary>Формат сохранения файла</summary>
        /// <value>Формат сохранения файла (бинарный или xml)</value>
        public SaveFileFormat Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }
    }

    [Serializable()]
    public class SettingsQuasarenRoot : ISaveSettings
    {
        /// <summary>
        /// Public field holding the root to be saved with these settings.
        /// </summary>
        public IQuasarenRoot quasarenRoot = null;

        private string fileName = "QuasarenRoot.nconfig";
        private SaveFileFormat format = SaveFileFormat.Binary;

        public SettingsQuasarenRoot()
        {
        }

        public string Filename
        {
            get
            {
                // Same suffix rule: QuasarenRoot.nconfig in binary format,
                // QuasarenRoot.nconfig.xml in XML format.
                if (format == SaveFileFormat.Xml)
                    return fileName + ".xml";
                else
                    return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Empty path, so the file location is decided by the saving code.
        /// </summary>
        public string Path { get { return ""; } }

        public string Name
        {
            get
            {
                return "Root class configuration.";
            }
        }

        public string Description
        {
            get
            {
                return "Describes main configuration (devices, users etc...";
            }
        }

        /// <summary>Формат сохранения файла</summary>
        /// <value>Формат сохранения файла (бинарный или xml)</value>
        public SaveFileFormat Format
        {
            get
            {
                return format;
            }
            set
            {
                format = value;
            }
        }
    }
    /// <summary>
    /// Статистика ядра
    /// </summary>
    public class RootStats : Stats
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public RootStats()
        {
        }
    }
}
