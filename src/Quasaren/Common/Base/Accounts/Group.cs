/*
 * Defines a group account: it holds a set of users and the permission flags they share, and it
 * answers whether the group may see or control a given device or element. Most permission getters
 * return true for an Admin group whatever the stored flag says, so stored flags only restrict
 * non-admin groups. Users join through AddUser, which also sets the user's OwnerGroup and raises
 * UserAdded; User.OwnerGroup calls back into AddUser and RemoveUser, so either side can start a
 * move. Device access comes from DevicesSaver entries or the per-function Playback and PTZ lists,
 * unless AllowAccessToAllDevices is set. OpenInit rebuilds confirmation group references from
 * their stored names and copies in missing default video view files.
 */
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Motion;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Accounts
{
    /// <summary>
    /// XmlInclude lets XmlSerializer write and read User instances that appear where a member's
    /// declared type is a base class.
    /// </summary>
    [XmlInclude(typeof(User))]
    [Serializable]
    public class Group : AccessAccount
    {
        /// <summary>
        /// A Group built with the parameterless constructor starts as Admin; the named constructors
        /// switch it to User unless the four-argument overload passes a type.
        /// </summary>
        private GroupType groupType = GroupType.Admin;

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribers out of binary
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event UserEventHandler UserAdded = null;
        [field: NonSerialized]
        public event UserEventHandler UserRemoved = null;
        
        /// <summary>
        /// Only read for non-admin groups; AllowAccessToAllDevices reports true for Admin
        /// regardless of this field.
        /// </summary>
        private bool accessToAllDevices = false;
        private FileInfo layout = null;

        /// <summary>
        /// The bool flags from here through video6 default to true, so a new non-admin group starts
        /// with each of these features allowed until it is cleared.
        /// </summary>
        private bool videoLayoutEdit = true;
        private bool videoOnOff = true;
        private bool playbackRemoteActive = true;
        private bool exportRemoteActive = true;
        private bool logsActive = true;
        private bool mapsActive = true;
        private bool devicesActive = true;
        private bool layoutActive = true;
        private bool deviceConnectingAndDisconnecting = true;
        private bool turnOffActive = true;
        private bool audioActive = true;
        private bool micActive = true;
        private bool alarmOutputCanChange = true;
        private bool alarmPartitionCanArm = true;
        private bool alarmZoneCanBypass = true;
        private bool alarmCanReset = true;
        private bool panic = true;
        private bool pos = true;
        private int showRecordsComboIndex = 0;
        private bool backup = true;
        private bool recInfo = true;
        private bool screenshot = true;
        private bool screenshotsViewer = true;
        private bool video1 = true;
        private bool video2 = true;
        private bool video3 = true;
        private bool video4 = true;
        private bool video5 = true;
        private bool video6 = true;
        /// <summary>
        /// Unlike the flags above, streamGroupConfiguration, remoteConfiguration and
        /// videoViewsDontSave start false because they have no initializer.
        /// </summary>
        private bool streamGroupConfiguration;
        private bool needsConfirmation = false;
        /// <summary>
        /// Persisted form of the confirmation groups: ConfirmationGroups is XmlIgnore, so OpenInit
        /// resolves these names back into Group references.
        /// </summary>
        private List<string> confirmationGroupsNames;
        private List<Group> confirmationGroups = new List<Group>();
        private bool remoteConfiguration = false;
        private bool videoViewsDontSave;
        private GrantsCategories grantsCategories;

        private List<long> digitalZoomCamList = new List<long>();
        private double exportBaudrate = 100.0;
        /// <summary>
        /// Kept within 0..10 by the Priority setter; Admin groups report 11 instead.
        /// </summary>
        private int priority = 5;
        private Users users = new Users();

        /// <summary>
        /// The getter of DevicesSaver swaps this between DevicesSaver and DevicesSaverAdmin to
        /// match AllowAccessToAllDevices.
        /// </summary>
        private DevicesSaver devicesSaver = new DevicesSaver();
        private MaskList maskSaver = new MaskList();
        private bool remoteConnectionsManagement;
        private Enums.AuthorizationFlags authorizationMethod;
        private bool ptzConfiguration;
        private bool exportActive = true;
        private bool playbackActive = true;
        private bool ptzActive = true;

        private FunctionPermissions playback = new FunctionPermissions();
        private FunctionPermissions ptz = new FunctionPermissions();

        public Group() : base() { }

        [Browsable(false)]
        public Group(string name, bool copyVideoView)
            : this()
        {
            this.Name = name;
            // Named groups default to User; the four-argument constructor overwrites this
            // afterwards because its body runs last in the chain.
            this.groupType = GroupType.User;
            // Runs before the id is set by the chained constructors, so the copy uses the
            // QuasarenId available at this point.
            if (copyVideoView)
                CopyVideoView(true);
        }

        public Group(string name, int id, bool copyVideoView)
            : this(name, copyVideoView)
        {
            this.id = id;
        }

        public Group(string name, int id, GroupType groupType, bool copyVideoView)
            : this(name, id, copyVideoView)
        {
            this.groupType = groupType;
        }

        /// <summary>
        /// For Admin this is always true. That forces DevicesSaver to a DevicesSaverAdmin and makes
        /// IsAuthorizedObject, AccessPermision and PTZ_FullAccessPermision grant everything.
        /// </summary>
        public bool AllowAccessToAllDevices
        {
            get
            {
                if (this.GroupType == GroupType.Admin)
                    return true;
                return this.accessToAllDevices;
            }
            set
            {
                this.accessToAllDevices = value;
            }
        }
        /// <summary>
        /// FileInfo is excluded from XML, so the layout does not persist through XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public FileInfo Layout
        {
            get
            {
                return this.layout;
            }
            set
            {
                this.layout = value;
            }
        }

        public GroupType GroupType { get => groupType; set => groupType = value; }

        /// <summary>
        /// Like most flags below, the getter ORs in the Admin check. Setting false on an Admin
        /// group is stored but has no visible effect until GroupType changes.
        /// </summary>
        public bool VideoLayoutEdit
        {
            get { return GroupType == GroupType.Admin || videoLayoutEdit; }
            set { videoLayoutEdit = value; }
        }
        public bool VideoOnOff
        {
            get { return GroupType == GroupType.Admin || videoOnOff; }
            set { videoOnOff = value; }
        }
        // Remote Access - Playback proxy
        public bool PlaybackRemoteActive {
            get { return PlaybackActive; }
            set { playbackRemoteActive = value; }
        }
        // Remote Access - Export proxy
        public bool ExportRemoteActive {
            get { return ExportActive; }
            set { exportRemoteActive = value; }
        }

        public bool LogsActive
        {
            get { return GroupType == GroupType.Admin || logsActive; }
            set { logsActive = value; }
        }

        public bool MapsActive
        {
            get { return GroupType == GroupType.Admin || mapsActive; }
            set { mapsActive = value; }
        }

        public bool DevicesActive
        {
            get { return GroupType == GroupType.Admin || devicesActive; }
            set { devicesActive = value; }
        }

        public bool StreamGroupConfiguration { get => GroupType == GroupType.Admin || streamGroupConfiguration; set => streamGroupConfiguration = value; }
        public bool LayoutActive
        {
            get { return GroupType == GroupType.Admin || layoutActive; }
            set { layoutActive = value; }
        }
        public bool DeviceConnectingAndDisconnecting
        {
            get { return GroupType == GroupType.Admin || deviceConnectingAndDisconnecting; }
            set { deviceConnectingAndDisconnecting = value; }
        }
        public bool TurnOffActive
        {
            get { return GroupType == GroupType.Admin || turnOffActive; }
            set { turnOffActive = value; }
        }
        public bool AudioActive
        {
            get { return GroupType == GroupType.Admin || audioActive; }
            set { audioActive = value; }
        }
        public bool MicActive
        {
            get { return GroupType == GroupType.Admin || micActive; }
            set { micActive = value; }
        }

        public bool AlarmOutputsCanChange { get => GroupType == GroupType.Admin || alarmOutputCanChange; set => alarmOutputCanChange = value; }
        public bool AlarmPartitionCanArm { get => GroupType == GroupType.Admin || alarmPartitionCanArm; set => alarmPartitionCanArm = value; }
        public bool AlarmZoneCanBypass { get => GroupType == GroupType.Admin || alarmZoneCanBypass; set => alarmZoneCanBypass = value; }
        public bool AlarmCanReset { get => GroupType == GroupType.Admin || alarmCanReset; set => alarmCanReset = value; }

        public bool Panic { get => GroupType == GroupType.Admin || panic; set => panic = value; }
        public bool Pos { get => GroupType == GroupType.Admin || pos; set => pos = value; }
        public int ShowRecordsComboIndex { get => showRecordsComboIndex; set => showRecordsComboIndex = value; }
        public bool Backup { get => GroupType == GroupType.Admin || backup; set => backup = value; }
        public bool RecInfo { get => GroupType == GroupType.Admin || recInfo; set => recInfo = value; }
        public bool Screenshot { get => GroupType == GroupType.Admin || screenshot; set => screenshot = value; }
        public bool ScreenshotsViewer { get => GroupType == GroupType.Admin || screenshotsViewer; set => screenshotsViewer = value; }

        public bool Video1
        {
            get { return GroupType == GroupType.Admin || video1; }
            set { video1 = value; }
        }
        public bool Video2
        {
            get { return GroupType == GroupType.Admin || video2; }
            set { video2 = value; }
        }
        public bool Video3
        {
            get { return GroupType == GroupType.Admin || video3; }
            set { video3 = value; }
        }
        public bool Video4
        {
            get { return GroupType == GroupType.Admin || video4; }
            set { video4 = value; }
        }
        public bool Video5
        {
            get { return GroupType == GroupType.Admin || video5; }
            set { video5 = value; }
        }
        public bool Video6
        {
            get { return GroupType == GroupType.Admin || video6; }
            set { video6 = value; }
        }

        /// <summary>
        /// No Admin override here; the stored value is returned as is for every group type.
        /// </summary>
        public bool NeedsConfirmation
        {
            get { return needsConfirmation; }
            set { needsConfirmation = value; }
        }

        /// <summary>
        /// Runtime references only; they are excluded from XML and rebuilt from
        /// ConfirmationGroupsNames in OpenInit.
        /// </summary>
        [XmlIgnore]
        public List<Group> ConfirmationGroups
        {
            get { return confirmationGroups; }
            set { confirmationGroups = value; }
        }

        /// <summary>
        /// Each read rebuilds the names from confirmationGroups. On a freshly loaded group,
        /// OpenInit must resolve the names before this getter is read: the getter clears the list
        /// and refills it from confirmationGroups, which is still empty then.
        /// </summary>
        public List<string> ConfirmationGroupsNames
        {
            get 
            {
                if (confirmationGroupsNames == null)
                {
                    confirmationGroupsNames = new List<string>();
                }
                // Clearing before refilling keeps repeated reads from piling up duplicate names.
                confirmationGroupsNames.Clear();
                if (confirmationGroups != null)
                {
                    foreach (Group group in confirmationGroups) 
                        confirmationGroupsNames.Add(group.Name);
                }
                return confirmationGroupsNames; 
            }
        }

        public bool RemoteConfiguration
        {
            get { return GroupType == GroupType.Admin ? true : remoteConfiguration; }
            set { remoteConfiguration = value; }
        }

        public List<long> DigitalZoomCamList { get => digitalZoomCamList; set => digitalZoomCamList = value; }

        /// <summary>
        /// No range check is applied; the default is 100.0.
        /// </summary>
        public double ExportBaudrate
        {
            get { return exportBaudrate; }
            set { exportBaudrate = value; }
        }

        /// <summary>
        /// Admin reports 11, one above the setter's ceiling of 10, so an Admin group outranks every
        /// non-admin group.
        /// </summary>
        public int Priority
        {
            get
            {
                if (this.GroupType == GroupType.Admin)
                    return 11;
                else
                    return this.priority;
            }
            // Clamps to 0..10, e.g. 15 is stored as 10, -3 as 0 and 7 as 7.
            set { if (value > 10) priority = 10; else if (value < 0) priority = 0; else priority = value; }
        }
        public bool VideoViewsDontSave { get => videoViewsDontSave; set => videoViewsDontSave = value; }
        /// <summary>
        /// Created on first read when null, such as after a null was assigned, so callers never
        /// receive null.
        /// </summary>
        public GrantsCategories GrantsCategories
        {
            get
            {
                if (grantsCategories == null)
                    grantsCategories = new GrantsCategories();
                return grantsCategories;
            }
            set
            {
                grantsCategories = value;
            }
        }
        /// <summary>
        /// The getter picks the saver type from AllowAccessToAllDevices, so a value passed to the
        /// setter may be replaced on the next read if its type does not match.
        /// </summary>
        public DevicesSaver DevicesSaver
        {
            get
            {
                if (AllowAccessToAllDevices)
                {
                    // A switch replaces the stored saver with a new instance, so entries held by
                    // the previous saver are not carried over. Turning all-device access on and
                    // then off leaves a fresh DevicesSaver, not the earlier one.
                    if (devicesSaver is not DevicesSaverAdmin)
                        devicesSaver = new DevicesSaverAdmin();
                }
                else
                {
                    if (devicesSaver is DevicesSaverAdmin)
                        devicesSaver = new DevicesSaver();
                }
                return devicesSaver;
            }
            set { devicesSaver = value; }
        }
        /// <summary>
        /// Lazily recreated when null so callers never receive null.
        /// </summary>
        public MaskList MaskSaver
        {
            get
            {
                if (maskSaver == null)
                    maskSaver = new MaskList();
                return maskSaver;
            }
            set { maskSaver = value; }
        }

        public Users Users
        {
            get { return users; }
            set { users = value; }
        }

        #region PREMISSIONS
        /// <summary>
        /// These two auto-properties have no Admin override.
        /// </summary>
        public bool RemoteLogActive { get; set; }

        public bool RemoteCurrentLogActive { get; set; }
        public bool RemoteConnectionsManagement { get => GroupType == GroupType.Admin || remoteConnectionsManagement; set => remoteConnectionsManagement = value; }
        /// <summary>
        /// Admin groups never report authorization as required. Other groups report it required
        /// whenever authorizationMethod differs from NotRequired; the setter stores Default for
        /// true.
        /// </summary>
        public bool AuthorizationRequired {
            get { return this.GroupType == GroupType.Admin ? false : this.authorizationMethod != Enums.AuthorizationFlags.NotRequired; }
            set { authorizationMethod = value ? Enums.AuthorizationFlags.Default : (Enums.AuthorizationFlags)(-1); } 
        }
        public bool PtzConfiguration { get => GroupType == GroupType.Admin || ptzConfiguration; set => ptzConfiguration = value; }
        public bool ExportActive
        {
            get { return GroupType == GroupType.Admin || exportActive; }
            set { exportActive = value; }
        }
        public bool PlaybackActive
        {
            get { return GroupType == GroupType.Admin || playbackActive; }
            set { playbackActive = value; }
        }
        public bool PtzActive
        {
            get { return GroupType == GroupType.Admin || ptzActive; }
            set { ptzActive = value; }
        }
        /// <summary>
        /// Defaults to true; the getter adds the same Admin override as the other flags.
        /// </summary>
        private bool _canChangePassword = true;
        public bool CanChangePassword
        {
            get { return GroupType == GroupType.Admin || _canChangePassword; }
            set { _canChangePassword = value; }
        }
        #endregion

        /// <summary>
        /// Playback and PTZ are lazily recreated when null; AccessPermision and
        /// PTZ_FullAccessPermision query them directly.
        /// </summary>
        public FunctionPermissions Playback{
            get
            {
                if (playback == null)
                    playback = new FunctionPermissions();
                return playback;
            }
            set { playback = value; }
        }
        public FunctionPermissions PTZ {
            get
            {
                if (ptz == null)
                    ptz = new FunctionPermissions();
                return ptz;
            }
            set { ptz = value; }
        }

        /// <summary>
        /// Delegates to the Users list, so out-of-range indexes fail there.
        /// </summary>
        public User this[int index]
        {
            get { return users[index]; }
            set { users[index] = value; }
        }

        /// <summary>
        /// A group named "Operators" with 3 users gives "Operators (3)"; an empty name falls back
        /// to the base text.
        /// </summary>
        public override string ToString()
        {
            if (this.Name != "")
                return this.Name + " (" + this.users.Count.ToString() + ")";
            else
                return base.ToString();
        }
        /// <summary>
        /// Adds the user only when AddIfNotExist reports success. The user's owner is then set,
        /// UserAdded is raised, and the addition is logged under the current login.
        /// </summary>
        public ReturnCode AddUser(User user)
        {
            if (users.AddIfNotExist(user))
            {
                // The OwnerGroup setter removes the user from its old group and calls AddUser here
                // again. The nested call stops recursing because Parent is already this group by
                // then.
                if (user.OwnerGroup != this)
                    user.OwnerGroup = this;
                OnUserAdded(new UserEventArgs(user));
                LogSystemObject.AddLogApplication(StaticTexts.text_user_added + user.Name, Quasaren.Vss.Enums.Priority.Normal, Enums.LogSystem.LogType.UserAdded, BaseQuasarenRoot.CurrentLogin, null);
                return ReturnCode.OK;
            }
            else
                return ReturnCode.UnknownError;
        }
        public ReturnCode RemoveUser(User user)
        {
            // The result of Remove is not checked, so UserRemoved fires and OK is returned even if
            // the user was not in the list.
            users.Remove(user);
            OnUserRemoved(new UserEventArgs(user));
            return ReturnCode.OK;
        }

        /// <summary>
        /// Matches on Login.ID and returns the first hit, or null when no user has that id.
        /// </summary>
        public User FindUserForID(int id)
        {
            foreach (User usr in this.Users)
            {
                if (usr.Login.ID == id)
                    return usr;
            }
            return null;
        }
        /// <summary>
        /// A name match alone is not enough; the loop keeps going past a same-named user whose
        /// Passwd differs, so later users with that name are still tried.
        /// </summary>
        public bool CheckUserLogin(string userName, string password)
        {
            foreach (User usr in this.Users)
            {
                if (usr.Name == userName)
                    if (password == usr.Password.Passwd)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Compares the given string directly against the stored Passwd, so the caller must pass it
        /// in the same form as the stored value.
        /// </summary>
        public bool CheckUserLoginMD5(string userName, string passwordMD5)
        {
            foreach (User usr in this.Users)
            {
                String usr_passwd = usr.Password.Passwd;

                if (usr.Name == userName)
                    if (passwordMD5 == usr_passwd)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the first user whose name and Passwd both match the Login, or null.
        /// </summary>
        public User GetUser(Login login)
        {
            User user = null;
            foreach (User usr in this.Users)
            {
                if (usr.Name == login.UserName)
                {
                    if (login.Password.Passwd == usr.Password.Passwd)
                    {
                        user = usr;
                        break;
                    }
                }
            }
            return user;
        }
        /// <summary>
        /// Matches on name only, without checking the password; null when none match.
        /// </summary>
        public User GetUserByName(string username)
        {
            User user = null;
            foreach (User usr in this.Users)
            {
                if (usr.Name == username)
                {
                    user = usr;
                    break;
                }
            }
            return user;
        }

        /// <summary>
        /// Users without a Detail or with a blank email are skipped, so a blank or null argument
        /// never matches; the comparison is exact and case-sensitive.
        /// </summary>
        public User GetUser(string _email)
        {
            User user = null;
            foreach (User usr in this.Users)
            {
                if (usr.Detail != null && !string.IsNullOrWhiteSpace(usr.Detail.Email))
                {
                    if (usr.Detail.Email == _email)
                    {
                        user = usr;
                        break;
                    }
                }
            }
            return user;
        }

        /// <summary>
        /// allowed everything if AccessToAllDevices == true
        /// else allowed deviceSavers,
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool IsAuthorizedObject(IQuasarenObject obj)
        {
            if (obj == null)
                return false;
            if (AllowAccessToAllDevices)
                return true;
            // AllowAccessToAllDevices is false at this point, so reading DevicesSaver also turns a
            // DevicesSaverAdmin back into a new plain DevicesSaver. An object is authorized when
            // its QuasarenId equals a saver's DeviceID or any id in its ElementIDList; any
            // exception during the scan ends in false.
            try
            {
                DevicesSaver dSaver = this.DevicesSaver;

                foreach (DeviceSaver devSaver in dSaver.Devices)
                {
                    if (devSaver.DeviceID == obj.QuasarenId)
                        return true;
                    foreach (int e in devSaver.ElementIDList)
                        if (e == obj.QuasarenId)
                            return true;
                }
            }
            catch { }
            return false;
        }

        public bool IsAuthorizedCamera(ICameraStream cam)
        {
            // The as cast yields null for a camera that is not an IQuasarenObject, and
            // IsAuthorizedObject then returns false.
            return IsAuthorizedObject(cam as IQuasarenObject);
        }
        public bool IsAuthorizedDevice(IVssDevice dev)
        {
            return IsAuthorizedObject(dev as IQuasarenObject);
        }

        /// <summary>
        /// Resolves stored confirmation group names into references, then copies default video
        /// views without overwriting existing files, and finally runs the base initialization.
        /// </summary>
        public override string OpenInit(ICmd cmd)
        {
            // Resolution runs only when no references are loaded yet and names exist, so calling
            // OpenInit twice does not add the groups again. Every group in UserManager.AllGroups
            // whose name is listed is added, including same-named duplicates.
            if (confirmationGroups != null && confirmationGroups.Count == 0 && confirmationGroupsNames!=null && confirmationGroupsNames.Count>0)
            {
                foreach (Group g in BaseQuasarenRoot.UserManager.AllGroups)
                    if (confirmationGroupsNames.Contains(g.Name))
                        confirmationGroups.Add(g);
            }
            CopyVideoView(false);
            return base.OpenInit(cmd);
        }

        /// <summary>
        /// PlayBack and Ptz defer to the matching FunctionPermissions list without checking
        /// PlaybackActive or PtzActive. View scans every DeviceSaver for the id, without the
        /// exception guard used in IsAuthorizedObject.
        /// </summary>
        public bool AccessPermision(int quasarenId, AccessPermissionType permissionType)
        {
            if (AllowAccessToAllDevices)
                return true;
            bool perm = false;

            switch (permissionType)
            {
                case AccessPermissionType.PlayBack:
                    perm = Playback.Access(quasarenId);
                    break;
                case AccessPermissionType.Ptz:
                    perm = PTZ.Access(quasarenId);
                    break;
                case AccessPermissionType.View:
                    foreach (DeviceSaver devSaver in DevicesSaver.Devices)
                        if (devSaver.DeviceID == quasarenId || devSaver.ElementIDList.Contains(quasarenId))
                            perm = true;
                    break;
                // Any other permission type is denied.
                default:
                    Console.WriteLine("AccessPermissionType - NONE");
                    break;
            }
            return perm;
        }
        /// <summary>
        /// Permission for PTZ FULL access.
        /// </summary>
        /// <param name="quasarenId"></param>
        /// <returns></returns>
        public bool PTZ_FullAccessPermision(int quasarenId)
        {
            // Full PTZ needs all-device access, or else both PtzActive and an entry in the PTZ
            // permission list.
            if (AllowAccessToAllDevices)
                return true;
            if (PtzActive)
            {
                return PTZ.Access(quasarenId);
            }
            return false;
        }

        protected virtual void OnUserAdded(UserEventArgs e)
        {
            if (UserAdded != null)
                UserAdded(this, e);
        }

        protected virtual void OnUserRemoved(UserEventArgs e)
        {
            if (UserRemoved != null)
                UserRemoved(this, e);
        }

        /// <summary>
        /// Copies all default VideoViews
        /// </summary>
        /// <param name="overwrite"></param>
        private void CopyVideoView(bool overwrite = true)
        {
            // The source is Source\Video_View under the application startup folder. The
            // constructor passes true to overwrite, OpenInit passes false to keep existing files,
            // and any failure such as a missing source folder is swallowed.
            try
            {
                string userIdString = this.QuasarenId.ToString();
                DirectoryInfo sourceDirectory = new DirectoryInfo(Application.StartupPath + @"\Source\Video_View");
                // The target folder is keyed by QuasarenId under Configuration/Users.
                DirectoryInfo destinationDirectory = new DirectoryInfo(Path.Combine(Paths.ConfigurationDirectory, "Users", userIdString));
                CopyAll(sourceDirectory, destinationDirectory, overwrite);
            }
            catch { }
        }

        /// <summary>
        /// Copy all files and directories
        /// </summary>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <param name="overwrite"></param>
        private void CopyAll(DirectoryInfo source, DirectoryInfo target, bool overwrite = true)
        {
            // Recursively mirrors source into target: each file is copied, then each subfolder is
            // handled the same way.
            if (!Directory.Exists(target.FullName))
                Directory.CreateDirectory(target.FullName);

            foreach (FileInfo fi in source.GetFiles())
            {
                var destFile = Path.Combine(target.ToString(), fi.Name);
                // Without overwrite, existing target files are left untouched, so user-edited
                // views survive the copy in OpenInit.
                if (!overwrite && File.Exists(destFile))
                {
                    continue;
                }
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                fi.CopyTo(destFile, overwrite);
            }

            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // CreateSubdirectory returns the existing folder if it is already there, so
                // re-running the copy does not fail on existing directories.
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir, overwrite);
            }
        }
    }
}
