/*
 * Saves and restores the device list, recorder schedules, users and video window settings through
 * the shared Storage object, and starts translation setup. Device saves are delayed: the static
 * constructor points Device.SaveDevicesRequest at SaveDevicesRequest, which stamps
 * TimeDeviceSaveRequest. IsRequestToSaveDevices reports when that stamp has aged past the timeout,
 * so a caller can run SaveDevices, which clears the stamp. LoadDevices falls back to a
 * node-by-node XML import when the normal load fails. Each device load that finds devices
 * initialises every device and channel and passes duplicate QuasarenIds to RefreshQuasarenId.
 */
using Seldelor.Utilities.Logger;
using Seldelor.Utilities.Serializers;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Devices;
using Quasaren.Common.Base.Schedule;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.QuasarenLogger;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Globalizator;
using Quasaren.Globalizator.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using static Quasaren.Common.Root;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Save
{
    using Root = global::Quasaren.Common.Root;

    public static class Configuration
    {
        /// <summary>
        /// DateTime.MinValue means no save is pending; any later value is the local time of the
        /// most recent request.
        /// </summary>
        static DateTime TimeDeviceSaveRequest = DateTime.MinValue;

        static ILogger Log { get { return QuasarenLogger.Instance.System; ; } }

        /// <summary>
        /// As a static constructor it runs before the first use of Configuration, so this class
        /// sets the hook only once that use happens.
        /// </summary>
        static Configuration()
        {
            Device.SaveDevicesRequest = () => SaveDevicesRequest();
        }

        /// <summary>
        /// Each call overwrites the stamp, so the timeout is counted from the latest request, and a
        /// burst of requests keeps pushing the due time forward.
        /// </summary>
        public static void SaveDevicesRequest()
        {
            TimeDeviceSaveRequest = DateTime.Now;
        }
        /// <summary>
        /// True only while a request is pending and Time.IsTimeout(5, stamp) holds. The stamp stays
        /// set until SaveDevices or SaveDevicesAsXML clears it.
        /// </summary>
        public static bool IsRequestToSaveDevices()
        {
            if (TimeDeviceSaveRequest > DateTime.MinValue)
                if (Time.IsTimeout(5, TimeDeviceSaveRequest))
                    return true;
            return false;
        }

        public static bool SaveDevices()
        {
            try
            {
                // The stamp is cleared before writing, so a request raised while the save runs
                // sets a new stamp and is not lost.
                TimeDeviceSaveRequest = DateTime.MinValue;

                var data = new DevicesConfiguration();
                // Each IDevice is cast to Device; an object of another type throws, and the catch
                // turns that into false.
                foreach (var device in BaseQuasarenRoot.Devices.Devices)
                    data.Items.Add((Device)device);
                // Schedules are saved only after the device save succeeds, and then their result
                // becomes the method's result.
                if (Storage.Save("Devices", data, SerializationMethod.Xml, false))
                {
                    return SaveRecorderSchedules();
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return false;
            }
            return false;
        }

        public static bool SaveDevicesAsXML(string path)
        {
            try
            {
                // An empty path is rejected, so the file used by SaveDevices is never written here.
                // The data is written under a "Devices" root instead of DevicesConfiguration, so this
                // file is read back with LoadDevicesFromXML, not LoadDevices.
                if (string.IsNullOrEmpty(path))
                    return false;

                var data = new DevicesList();
                // Clearing the stamp here drops any pending delayed save, just as SaveDevices
                // does.
                TimeDeviceSaveRequest = DateTime.MinValue;

                foreach (var device in BaseQuasarenRoot.Devices.Devices)
                    data.Add((Device)device);

                return Storage.Save(path, data, Seldelor.Utilities.Serializers.SerializationMethod.Xml, false);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates each type returned by FindTypesOf&lt;IDevice&gt; through its parameterless
        /// constructor. For those with IsCameraCanSpeak, it traces the type name, the back-audio
        /// flag and the input and output counts. A type that cannot be created or is not an IDevice
        /// fails inside the try and is skipped silently.
        /// </summary>
        static void PrintParametersOfDevices()
        {
            var list = (Storage as ConfigurationStorage).FindTypesOf<IDevice>();
            foreach (var type in list)
            {
                try
                {
                    var obj = Activator.CreateInstance(type) as IDevice;
                    if (obj.IsCameraCanSpeak)
                    {
                        Trace.WriteLine(String.Format("{0}, BackAudio={1}, Inputs={2}, Outputs={3}",
                            DeviceTypeSupported.Dictionary[obj.Type], obj.IsCameraCanSpeak,
                            obj.InputsCount, obj.OutputsCount));

                    }
                }
                catch (Exception)
                { }
            }

        }

        /// <summary>
        /// Returns true when devices are loaded from storage or restored by import; log, if given,
        /// receives user-facing messages. If the first load fails and neither file exists, the
        /// import is skipped, and the result depends only on what Load left in data.
        /// </summary>
        public static bool LoadDevices(Quasaren.Common.Interfaces.ICmd log = null)
        {
            DevicesConfiguration data;
            if (!Storage.Load<DevicesConfiguration>("Devices", out data))
            {
                // Either file existing starts recovery; the import itself reads Devices.xml.
                var existFile = System.IO.File.Exists(Paths.GetConfigurationPath("Devices.xml")) ||
                    System.IO.File.Exists(Paths.GetConfigurationPath("Devices.xml.tmp"));
                if (existFile)
                {
                    log?.AddText(StaticTexts.text_MsgFailToLoadDevicesConfig, WarningsCode.Error, null);
                    log?.AddText(StaticTexts.text_RestoringDevicesConfiguration, WarningsCode.Info, null);
                    BaseQuasarenRoot.Devices.Devices.Clear();
                    // Node-by-node import skips broken devices instead of losing the whole list.
                    // The import adds through BaseQuasarenRoot.Devices.Add, which is why the list
                    // is cleared first.
                    if (ImportDevicesFromXML(Paths.GetConfigurationPath("Devices.xml"), "//DevicesConfiguration/Items/Device", false, log) > 0)
                    {
                        return true;
                    }
                    // Used only when the import finds no usable devices (it returns 0 or -1). This
                    // Load is called a second time so that a restored copy, if
                    // one exists, can fill data.
                    if (Storage.Load<DevicesConfiguration>("Devices", out data))
                        log?.AddText(StaticTexts.text_LastDevicesConfigRestored, WarningsCode.Info, null);
                }
            }

            // data comes from the first load or from the retry. The list is replaced whole, then
            // initialised, and only then are duplicate ids resolved, so that
            // ResolveDeviceIdConflicts sees the new list.
            if (data != null)
            {
                BaseQuasarenRoot.Devices.Devices.Clear();
                BaseQuasarenRoot.Devices.Devices.AddRange(data.Items);
                InitDevicesConfig(data?.Items);
                ResolveDeviceIdConflicts();

                return true;
            }
            return false;
        }

        /// <summary>
        /// Flattens each device followed by its channels; for example, two devices with three and
        /// one channels give six objects. It calls InitConfiguration on each object that is a
        /// QuasarenObject. A null items throws from SelectMany. The sequence is lazy, so
        /// CheckAndUpdateQuasarenId walks it again.
        /// </summary>
        public static void InitDevicesConfig(IEnumerable<Device> items, bool checkQuasarenId = false)
        {
            var all = items.SelectMany(x => new List<IQuasarenObject> { x }.Concat(x.Channels.Cast<IQuasarenObject>()));
            all?.ToList().ForEach(x => (x as QuasarenObject)?.InitConfiguration());
            if (checkQuasarenId)
                CheckAndUpdateQuasarenId(all);
        }

        /// <summary>
        /// Items returned by GetIncorrectQuasarenIdItems go to RefreshQuasarenId; a null result
        /// skips the refresh.
        /// </summary>
        public static void CheckAndUpdateQuasarenId(IEnumerable<IQuasarenObject> items)
        {
            var itemsWrong = QuasarenObject.GetIncorrectQuasarenIdItems(items?.ToList());
            var itemsToRefresh = itemsWrong?.ToList();
            if (itemsToRefresh != null)
                QuasarenObject.RefreshQuasarenId(itemsToRefresh);
        }

        /// <summary>
        /// Keeps the first object seen for each QuasarenId and returns every later object with the
        /// same id, in list order. Example: ids 4, 7, 4, 4 return the third and fourth objects, so
        /// the first holder of 4 keeps its id. A null list throws.
        /// </summary>
        public static List<IQuasarenObject> FindDuplicatedQuasarenIds(List<IQuasarenObject> items)
        {
            List<IQuasarenObject> duplicates = new List<IQuasarenObject>();
            Dictionary<int, IQuasarenObject> lookup = new Dictionary<int, IQuasarenObject>();

            foreach (var item in items)
            {
                if (lookup.ContainsKey(item.QuasarenId))
                {
                    duplicates.Add(item);
                }
                else
                {
                    lookup[item.QuasarenId] = item;
                }
            }

            return duplicates;
        }

        public static void ResolveDeviceIdConflicts()
        {
            try
            {

                // Builds the same device-plus-channels list as InitDevicesConfig, but from the
                // live collection. If that collection is missing, items is null and the exception
                // that follows is only logged.
                var items = BaseQuasarenRoot.Devices?.Devices?.SelectMany(x => new List<IQuasarenObject> { x }
                .Concat(x.Channels.Cast<IQuasarenObject>())).ToList();
                ResolveQuasarenIdConflicts(items);                
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        static void ResolveQuasarenIdConflicts(List<IQuasarenObject> items)
        {
            // Only the duplicates are refreshed; the first holder of each id is left alone.
            var duplicated = FindDuplicatedQuasarenIds(items);
            QuasarenObject.RefreshQuasarenId(duplicated);
        }

        /// <summary>
        /// Adds devices from a file with a "Devices" root on top of the current list without
        /// clearing it, with the license check on each Add. Returns the number added, 0 when none
        /// qualify, or -1 on any error.
        /// </summary>
        public static int LoadDevicesFromXML(string path)
        {
            return ImportDevicesFromXML(path, "//Devices/Device", true);
        }

        /// <summary>
        /// Each node matched by xmlNodePath is converted on its own, so a broken device is counted
        /// in fostCount and logged while the others still load. Devices of a type marked
        /// unsupported are dropped without being counted. Valid devices are initialised before they
        /// are added, and then duplicate ids are resolved across the whole list.
        /// </summary>
        static int ImportDevicesFromXML(string filename, string xmlNodePath, bool checkLicense, ICmd log = null)
        {
            try
            {
                var devices = new List<Device>();
                var document = new XmlDocument();
                // A missing or malformed file throws here, so the method returns -1.
                document.Load(filename);

                var fostCount = 0;
                foreach (var xmlNode in document.SelectNodes(xmlNodePath))
                {
                    var node = xmlNode as XmlNode;
                    var device = (Storage as ConfigurationStorage)
                        .ConvertNode<Device>(node);

                    if (device == null)
                    {
                        fostCount++;
                        var msgDevError = StaticTexts.text_DeviceConfigurationBroken + ": " + ReadDeviceInfo(node);
                        log?.AddText(msgDevError, WarningsCode.Error, null);
                        Log.Error(msgDevError);
                    }

                    if (device != null && DeviceTypeSupported.Supported[device.Type])
                        devices.Add(device);
                }
                if (fostCount > 0)
                {
                    var msgDevFostFromCfg = StaticTexts.text_CountDevicesFostFromConfiguration + " : " + fostCount.ToString();
                    log?.AddText(msgDevFostFromCfg, WarningsCode.Info, null);
                    Log.Warning(msgDevFostFromCfg);
                }

                if (devices.Count > 0)
                {
                    InitDevicesConfig(devices);
                    devices.ForEach(d => BaseQuasarenRoot.Devices.Add(d, -1, checkLicense));
                    ResolveDeviceIdConflicts();
                    return devices.Count;
                }
            }

            catch (Exception ex)
            {
                Log.Error(ex);
                // An exception after some Adds still returns -1, while those devices remain in the
                // list.
                return -1;
            }
            // Reached when the file holds no convertible, supported device.
            return 0;
        }

        /// <summary>
        /// Builds a label for error messages from the node's Address, ModelName and Name texts, and
        /// absent elements give empty parts. Name is appended with no separator, and only when it
        /// differs from the model: Address "a1", ModelName "M", Name "Gate" give "a1 MGate".
        /// </summary>
        static string ReadDeviceInfo(XmlNode node)
        {
            var name = node.SelectSingleNode("Name")?.InnerText;
            var address = node.SelectSingleNode("Address")?.InnerText;
            var model = node.SelectSingleNode("ModelName")?.InnerText;
            var info = address + " " + model;
            if (!string.IsNullOrEmpty(name) && name != model)
                info += name;
            return info;
        }

        /// <summary> Saving the devices list to a file. </summary>
        public static void SaveDevicesAsync()
        {
            // Runs SaveDevices on a thread-pool task and returns at once; the bool result is
            // discarded, so callers get no success signal.
            Task.Run(() =>
            {
                try
                {
                    SaveDevices();
                }
                catch (Exception ex)
                {
                    Log.Error("SaveDevicesAsync " + ex.ToString());
                }
            });
        }

        /// <summary> Saving the user list to a file. </summary>
        public static bool SaveUsers()
        {
            try
            {
                return BaseQuasarenRoot.UserManager.WriteConfiguration();
            }
            catch
            {
                // Any exception from WriteConfiguration becomes false without logging.
                return false;
            }
        }

        /// <summary> Saving the user list to a file. </summary>
        public static void SaveUsersAsync()
        {
            Task.Run(() =>
            {
                try
                {
                    SaveUsers();
                }
                catch (Exception ex)
                {
                    Log.Error("SaveUsersAsync " + ex.ToString());
                }
            });
        }

        /// <summary> Saving configuration of the video windows </summary>
        public static bool SaveVideoWindows()
        {
            // Saves each of the six fixed video forms that currently implements IVideoForm; a null
            // form or another type is skipped. An exception in one form stops the remaining forms
            // and returns false.
            try
            {
                if (Windows.Video1Form is IVideoForm)
                    (Windows.Video1Form as IVideoForm).SaveConfiguration();

                if (Windows.Video2Form is IVideoForm)
                    (Windows.Video2Form as IVideoForm).SaveConfiguration();

                if (Windows.Video3Form is IVideoForm)
                    (Windows.Video3Form as IVideoForm).SaveConfiguration();

                if (Windows.Video4Form is IVideoForm)
                    (Windows.Video4Form as IVideoForm).SaveConfiguration();

                if (Windows.Video5Form is IVideoForm)
                    (Windows.Video5Form as IVideoForm).SaveConfiguration();

                if (Windows.Video6Form is IVideoForm)
                    (Windows.Video6Form as IVideoForm).SaveConfiguration();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        public static bool SaveConfiguration()
        {
            try
            {
                // Same as SaveAll, with exceptions turned into false.
                return SaveAll();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        public static void SaveConfigurationAsync()
        {
            Task.Run(() =>
            {
                try
                {
                    SaveConfiguration();
                }
                catch (Exception ex)
                {
                    Log.Error("SaveConfigurationAsync " + ex.ToString());
                }
            });
        }

        public static bool SaveAll()
        {
            bool result = true;
            // &= evaluates every call even after a failure, so all four saves run, and the result
            // is true only if each succeeded. SaveDevices also writes the schedules, so after a
            // successful device save they are written again on the next line.
            result &= SaveDevices();
            result &= SaveRecorderSchedules();
            result &= SaveUsers();
            result &= SaveVideoWindows();
            return result;
        }

        /// <summary>
        /// Saves the configuration.
        /// </summary>
        public static void SaveAllAsync()
        {
            // Fire-and-forget; exceptions are caught and logged inside the task.
            Task.Run(() =>
            {
                try
                {
                    SaveAll();
                }
                catch (Exception ex)
                {
                    Log.Error("SaveAllAsync " + ex.ToString());
                }
            });
        }

        /// <summary> Saving the recorder schedules to a file. </summary>
        public static bool SaveRecorderSchedules()
        {
            // Writes the shared RecorderSchedules collection under the name "RecorderSchedules",
            // which LoadRecorderSchedules reads back.
            return Storage.Save("RecorderSchedules", RecorderSchedules, SerializationMethod.Xml, false);
        }

        public static bool LoadRecorderSchedules()
        {
            // Readign schedules
            var schedules = Storage.Load<ScheduleCollection>("RecorderSchedules");
            // A null load leaves the current schedules untouched. Otherwise the existing
            // collection is cleared and refilled instead of replaced, so every holder of the
            // RecorderSchedules reference sees the new entries.
            if (schedules != null)
            {
                RecorderSchedules.Clear();
                RecorderSchedules.AddRange(schedules);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Names the XML root "Devices", which matches the "//Devices/Device" query in
        /// LoadDevicesFromXML.
        /// </summary>
        [XmlRoot(ElementName = "Devices")]
        public class DevicesList : List<Device>
        {
        }

        static void SetPathToLangConfig()
        {
            var pathLangConfig = Paths.GetConfigurationPath("lang.txt");

            Quasaren.Globalizator.Save.FileSelectPath = pathLangConfig;
        }

        /// <summary>
        /// Initializes the user language.
        /// </summary>
        public static bool InitTranslation()
        {
            // The lang.txt path is set before Globalizator.Run is called. A false result is logged
            // with the current language name and returned as is.
            SetPathToLangConfig();
            bool result = Globalizator.Globalizator.Run();
            if (result == false)
            {
                var msg = $"Failed to load {Globalizator.Globalizator.CurrentLang} language";
                Root.LogException(msg);
            }

            // Error with lang : zero word in the globalizator
            ShowLangException();

            return result;
        }

        /// <summary>
        /// Shows the lang exception.
        /// </summary>
        [Conditional("DEBUG")]
        static void ShowLangException()
        {
            // The Conditional("DEBUG") attribute drops calls to this method from non-debug builds.
            // In debug builds, a failing CheckFileLang shows the exception text in a message.
            try
            {
                Globalizator.Globalizator.CheckFileLang();
            }
            catch (Exception ex)
            {
                Messager.ShowMessage(ex.ToString());
            }
        }

    }
}
