/*
 * Stores configuration objects as XML or JSON files and reads them back as XML, JSON or binary,
 * optionally passing each file stream through ConfigEncryption. A name's directory part is
 * resolved under ConfigurationDirectory, and each save and load holds the _syncIO lock for its
 * whole file work. After a successful read of the main file, a ".tmp" copy of it is refreshed when
 * backups are on. When the main file is missing or fails to read, that ".tmp" copy is read instead
 * and copied back to the main path if the main file is absent. The constructor scans the DLLs
 * beside the executing assembly once for concrete IConfigurationSave types, and that sorted array
 * is handed to every XmlSerializer as its extra types.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.Json;
using System.Xml;
using System.Xml.Serialization;
using Seldelor.Utilities.Logger;

namespace Quasaren.Common
{
    
    /// <summary>
    /// One instance keeps its known-type array and its per-type XmlSerializer cache for its whole
    /// life, so these are built once per instance rather than once per call.
    /// </summary>
    public class ConfigurationStorage : IConfigurationStorage
    {
        #region Fields

        /// <summary>
        /// Root for every relative name; it is also matched as a plain substring when paths are
        /// resolved, when defaults are copied and when files are moved to "ConfigOld".
        /// </summary>
        private string _configurationDir;
        /// <summary>
        /// Set once by LoadTypesOfQuasarenConfiguration in the constructor and sorted by type Name;
        /// XML saves and XML loads without explicit types pass it as extraTypes, so derived classes
        /// found in property values can be written and read back.
        /// </summary>
        private Type[] _quasarenObjectTypes;
        /// <summary>
        /// Directory of the executing assembly: FindTypes scans its top-level DLLs, and
        /// CopyDefaultIfNotExist looks for defaults in its "Source" subfolder.
        /// </summary>
        private readonly string AppDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        private ILogger _logger;
        /// <summary>
        /// Held across a whole save or a whole load, including the second pass over the ".tmp"
        /// file, so within one instance a load does not open a file while a save is writing it.
        /// </summary>
        private readonly object _syncIO = new object();
        private readonly object _syncTypesLoading = new object();
        /// <summary>
        /// When false, loads no longer refresh the ".tmp" copy, but a load can still fall back to
        /// an existing ".tmp" file and restore it.
        /// </summary>
        private bool _createBackup;

        /// <summary>
        /// Keyed by the root type being serialized; XML saves and ConvertNode take their serializer
        /// from here, while LoadFromXML builds a new one on each call.
        /// </summary>
        private Dictionary<Type, XmlSerializer> _xmlCache = new Dictionary<Type, XmlSerializer>();
        /// <summary>
        /// Save wraps the file stream with Encrypt and load wraps it with Decrypt, so a file must
        /// be loaded with the same encrypt flag it was saved with.
        /// </summary>
        private readonly ConfigEncryption _encryptConfig = new ConfigEncryption();
        /// <summary>
        /// Appended to the full file name, extension included: the backup of "Foo.xml" is
        /// "Foo.xml.tmp", and RestoreBackupFile strips it again with Path.ChangeExtension.
        /// </summary>
        static readonly string TMP_EXT = ".tmp";
        #endregion

        #region Constructor

        /// <summary>
        /// ConfigurationStorage constructor.
        /// </summary>
        public ConfigurationStorage(string configurationDir, ILogger logger, bool createBackup = true)
        {
            _logger = logger;
            _configurationDir = configurationDir;
            _createBackup = createBackup;
            // The DLL scan runs here, so constructing an instance loads every top-level DLL in
            // AppDirectory; the XML paths read QuasarenObjectTypes and depend on it being filled
            // first.
            LoadTypesOfQuasarenConfiguration();
        }

        #endregion

        #region Properties

        public string ConfigurationDirectory
        {
            get { return _configurationDir; }
        }

        private ILogger Log
        {
            get { return _logger; }
        }

        private Type[] QuasarenObjectTypes
        {
            get { return _quasarenObjectTypes; }
        }

        #endregion

        #region Save

        /// <summary>
        /// Save settings to configuration directory. A relative directory in the file name is resolved
        /// against the configuration directory. Save can be done in two ways, XmlSerializer or JSON.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="config">Config type object.</param>
        /// <param name="type">Serialization type. Currently supported JSON and XML.</param>
        /// <param name="saveExt">(Only XML) Allow configuration own file extension (default .xml).</param>
        /// <param name="encrypt">Encrypt configureation file with AES</param>
        /// <returns> Save configuration true/false.</returns>
        public bool Save(string filename, object config, SerializationMethod type = SerializationMethod.XML, bool saveExt = false, bool encrypt = false)
        {
            // Binary falls through to the default branch and throws, so only XML and JSON can be
            // written through this method, although Load still accepts Binary.
            switch (type)
            {
                case SerializationMethod.XML:
                    return SaveAsXML(filename, config, saveExt, encrypt);
                case SerializationMethod.JSON:
                    return SaveAsJSON(filename, config, encrypt);
                case SerializationMethod.Binary:
                default: throw new Exception($"Serialization {type} is unsupported");
            }
        }

        /// <summary>
        /// The file name is the runtime type's simple name with no directory or extension, so an
        /// instance of MySettings is written as "&lt;config dir&gt;/MySettings.xml" or
        /// "MySettings.json"; for XML the missing extension also makes SaveAsXML delete
        /// "MySettings.nconfig" and its ".tmp" after writing.
        /// </summary>
        public bool Save(IConfigurationSave config, SerializationMethod type = SerializationMethod.XML)
        {
            string objectName = config.GetType().Name;
            return Save(objectName, config, type);
        }
        #endregion

        #region Load

        public bool Load<T>(string filename, out T config, SerializationMethod type)
        {
            // Shorthand for the JSON or binary path with no encryption and with fallback to the
            // ".tmp" backup allowed.
            return Load(filename, out config, type, false, true);
        }

        public bool Load<T>(string filename, out T config, SerializationMethod type, bool encrypt, bool restoreBackup)
        {
            // Null options make LoadFromJSON use the System.Text.Json defaults.
            return Load(filename, out config, type, null, encrypt, restoreBackup);
        }

        public bool Load<T>(string filename, out T config, SerializationMethod type, JsonSerializerOptions options, bool encrypt, bool restoreBackup)
        {
            // Unlike Save, this switch routes Binary to a reader, so files in the older binary
            // form can still be read.
            switch (type)
            {
                case SerializationMethod.XML:
                    return LoadFromXML<T>(filename, out config, encrypt, restoreBackup);
                case SerializationMethod.JSON:
                    return LoadFromJSON(filename, out config, options, encrypt, restoreBackup);
                case SerializationMethod.Binary:
                    return LoadFromBinary(filename, out config, encrypt, restoreBackup);
                default: throw new Exception($"Serialization {type} is unsupported");
            }
        }

        public bool Load<T>(string filename, out T config)
        {
            // Name-only loads use XML without encryption and allow restoring from the ".tmp"
            // backup.
            return Load(filename, out config, true);
        }

        public bool Load<T>(string filename, out T config, bool restoreBackup)
        {
            return Load(filename, out config, SerializationMethod.XML, false, restoreBackup);
        }

        public bool Load<T>(out T config)
        {
            return Load(out config, true);
        }

        public bool Load<T>(out T config, bool restoreBackup)
        {
            // The type's simple name becomes the file name, so Load<MySettings>(out c) reads
            // "<config dir>/MySettings.xml".
            var objName = typeof(T).Name;
            return Load(objName, out config, restoreBackup);
        }

        /// <summary>
        /// The success flag is dropped; on failure the result is default(T), which is null for
        /// reference types.
        /// </summary>
        public T Load<T>(string filename)
        {
            T config;
            Load(filename, out config);
            return config;
        }

        public T Load<T>()
        {
            // Same as the overload above, with the file name taken from typeof(T).Name.
            var filename = typeof(T).Name;
            T config;
            Load(filename, out config);
            return config;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Value types count as constructible; a reference type needs a public parameterless
        /// constructor, and only non-abstract types without one are traced.
        /// </summary>
        private static bool HasDefaultConstructor(Type t)
        {
            if (t.IsValueType ||
                t.GetConstructor(Type.EmptyTypes) != null)
            {
                return true;
            }

            if (!t.IsAbstract)
            {
                System.Diagnostics.Trace.WriteLine("No default constructor: " + t.ToString());
            }

            return false;
        }

        /// <summary>
        /// Empty input gives the configuration directory itself; input that does not contain the
        /// configuration directory as a substring is combined under it, so with "C:\Cfg" the value
        /// "Net" becomes "C:\Cfg\Net" while "C:\Cfg\Net" is returned unchanged.
        /// </summary>
        private string GetAbsoluteConfigDir(string dirRelative)
        {
            var absoluteDirPath = dirRelative;
            if (String.IsNullOrEmpty(absoluteDirPath))
            {
                absoluteDirPath = ConfigurationDirectory;
            }
            else if (!absoluteDirPath.Contains(ConfigurationDirectory))
            {
                absoluteDirPath = Path.Combine(ConfigurationDirectory, absoluteDirPath);
            }

            return absoluteDirPath;
        }
        /// <summary>
        /// Delete old configuration and its backup. Default extension is .nconfig.
        /// </summary>
        private bool DeleteConfiguration(string filename)
        {
            try
            {
                // The directory part is resolved exactly as the save path resolves it, so the file
                // deleted sits where the new file was just written.
                string configDir = Path.GetDirectoryName(filename);
                configDir = GetAbsoluteConfigDir(configDir);
                string ext = System.IO.Path.GetExtension(filename);
                string file = System.IO.Path.GetFileNameWithoutExtension(filename);

                if (string.IsNullOrEmpty(configDir))
                {
                    configDir = ConfigurationDirectory;
                }
                // A name without extension is taken to point at the ".nconfig" file, so after
                // SaveAsXML("Foo") writes "Foo.xml" this removes "Foo.nconfig"; for "Foo.cfg"
                // saved as "Foo.xml" it removes "Foo.cfg" instead.
                if (string.IsNullOrEmpty(ext))
                {
                    //old may be different 
                    ext = ".nconfig";
                }

                filename = System.IO.Path.Combine(configDir, file + ext);
                var ret = false;
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                    ret = true;
                }

                // The ".tmp" backup of the removed file goes as well, so a later load cannot fall
                // back to it.
                if (File.Exists(filename + TMP_EXT))
                {
                    File.Delete(filename + TMP_EXT);
                    ret = true;
                }

                if (ret == true)
                {
                    System.Diagnostics.Trace.WriteLine("Old config deleted: " + filename);
                }

                // True when at least one of the two files was removed; any I/O exception is
                // swallowed and gives false.
                return ret;
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Save settings to configuration directory with XmlSerializer. File name is the object's type name.
        /// </summary>
        /// <param name="config">Config type object.</param>
        /// <param name="allowOwnExt">Allow configuration own file extension (default .xml).</param>
        /// <returns> Save configuration true/false.</returns>
        private bool SaveAsXML(object config, bool allowOwnExt = false, bool encrypt = false)
        {
            // Uses the runtime type's simple name as the file name, matching the name-only Load
            // overloads.
            string objectName = config.GetType().Name;
            return SaveAsXML(objectName, config, allowOwnExt, encrypt);
        }

        /// <summary>
        /// Save settings to configuration directory with XmlSerializer. A relative directory in the file name
        /// is resolved against the configuration directory.
        /// </summary>
        /// <param name="filename">File name.</param>
        /// <param name="config">Config type object.</param>
        /// <param name="allowOwnExt">Allow configuration own file extension (default .xml).</param>
        /// <returns> Save configuration true/false.</returns>
        private bool SaveAsXML(string filename, object config, bool allowOwnExt = false, bool encrypt = false)
        {
            lock (_syncIO)
            {
                bool deleteOld = false;
                string configDir = Path.GetDirectoryName(filename);
                string ext = System.IO.Path.GetExtension(filename);
                string file = System.IO.Path.GetFileNameWithoutExtension(filename);

                // The given extension is kept only when it is ".xml" or when allowOwnExt is set
                // and one is present; the check is case sensitive, so "Foo.cfg" and "Foo.XML" both
                // become "Foo.xml" without allowOwnExt, and the old name is queued for deletion.
                if (string.IsNullOrEmpty(ext) || (ext != ".xml" && !allowOwnExt))
                {
                    ext = ".xml";
                    deleteOld = true;
                }

                configDir = GetAbsoluteConfigDir(configDir);

                // This runs outside the try, so a failure creating the directory throws to the
                // caller instead of returning false.
                if (!Directory.Exists(configDir))
                {
                    Directory.CreateDirectory(configDir);
                }

                var absoluteFileName = Path.Combine(configDir, file + ext);
                try
                {
                    // Serializing into memory first means an exception from the serializer is
                    // raised before FileMode.Create truncates the existing file on disk.
                    using (var ms = new MemoryStream())
                    {
                        GetXmlSerializer(config.GetType()).Serialize(ms, config);

                        // WriteThrough and FileShare.Read let other readers open the file while
                        // the bytes go out, and with encryption the plain XML bytes are written
                        // into the wrapping stream.
                        using (var writer = new FileStream(absoluteFileName, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, FileOptions.WriteThrough))
                        using (var stream = encrypt ? _encryptConfig.Encrypt(writer) : (Stream)writer)
                        {

                            ms.Position = 0;
                            ms.WriteTo(stream);
                            // Flush(true) on the underlying FileStream also asks the OS to push
                            // its buffers to disk.
                            writer.Flush(true);
                        }
                    }

                    // The old-named file and its backup are removed only after the new file is
                    // fully written, so a failed save leaves the previous file in place.
                    if (deleteOld)
                    {
                        DeleteConfiguration(filename);
                    }
                    
                    return true;
                }
                catch (Exception ex)
                {
                    // Both serialization and file errors end here and are reported as false, not
                    // thrown.
                    Log.Error("Saving settings failed: " + absoluteFileName + Environment.NewLine + ex);
                }
            }

            return false;

        }

        private bool SaveAsJSON(string filename, object config, bool encrypt = false)
        {
            lock (_syncIO)
            {
                string configDir = Path.GetDirectoryName(filename);
                // Whatever extension is given is replaced, so "Net/Foo.cfg" is written as "<config
                // dir>/Net/Foo.json".
                string file = Path.GetFileNameWithoutExtension(filename) + ".json";
                configDir = GetAbsoluteConfigDir(configDir);

                if (string.IsNullOrEmpty(configDir))
                {
                    configDir = ConfigurationDirectory;
                }

                if (!Directory.Exists(configDir))
                {
                    Directory.CreateDirectory(configDir);
                }

                filename = Path.Combine(configDir, file);
                try
                {
                    // Unlike the XML path, serialization writes straight into the file stream,
                    // which FileMode.Create has already truncated.
                    var serializer = new Serializer(SerializationMethod.JSON);
                    using (var writer = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, FileOptions.WriteThrough))
                    using (var stream = encrypt ? _encryptConfig.Encrypt(writer) : (Stream)writer)
                    {
                        serializer.Serialize(stream, config);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error("Saving settings failed: " + filename + Environment.NewLine + ex);
                }
            }

            return false;
        }

        private bool SaveAsBinary(string filename, object config, bool encrypt = false, bool allowOwnExt = false)
        {
            Log.Warning("ConfigurationStorage: Binary serialization is deprecated! Saving " + filename);
            lock (_syncIO)
            {
                string configDir = Path.GetDirectoryName(filename);
                string file = "";
                // Without allowOwnExt the extension becomes ".nconfig", the same default the
                // binary loader and DeleteConfiguration use; with it the given file name is kept
                // whole.
                if (!allowOwnExt)
                {
                    file = System.IO.Path.GetFileNameWithoutExtension(filename) + ".nconfig";
                }
                else
                {
                    file = Path.GetFileName(filename);
                }

                configDir = GetAbsoluteConfigDir(configDir);

                if (!Directory.Exists(configDir))
                {
                    Directory.CreateDirectory(configDir);
                }

                filename = Path.Combine(configDir, file);

                try
                {
                    using (var fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite, FileShare.Read))
                    using (var stream = encrypt ? _encryptConfig.Encrypt(fs) : (Stream)fs)
                    {
                        // The object graph is written with BinaryFormatter, so every type in it
                        // must be marked serializable.
                        new BinaryFormatter().Serialize(stream, config);
                        fs.Flush(true);
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    Log.Error(ex.ToString());
                }
            }

            return false;

        }

        private bool LoadFromXML<T>(string filename, out T config, bool encrypted = false, bool allowRestoreBackup = true)
        {
            // Success is judged only by a non-null result, since the inner overload returns
            // default(T) for a missing file, a failed read and a failed backup alike.
            config = LoadFromXML<T>(filename, null, encrypted, allowRestoreBackup);
            if (config != null)
            {
                return true;
            }
            return false;
        }

        private T LoadFromXML<T>(Type[] types = null)
        {
            // The type's simple name is the file name, read with XML and backup fallback enabled.
            string filename = typeof(T).Name;
            return LoadFromXML<T>(filename, types);
        }

        private T LoadFromXML<T>(string filename, Type[] types = null, bool encrypted = false, bool allowRestoreBackup = true)
        {
            bool isBackup = false;
            T ret;

            string configDir = Path.GetDirectoryName(filename);

            configDir = GetAbsoluteConfigDir(configDir);

            string file = System.IO.Path.GetFileNameWithoutExtension(filename);
            string ext = System.IO.Path.GetExtension(filename);

            // ".xml" wins when the name has no extension or when "<name>.xml" exists in the
            // resolved directory, so asking for "Foo.cfg" reads "Foo.xml" if both exist.
            if (string.IsNullOrEmpty(ext) || System.IO.File.Exists(System.IO.Path.Combine(configDir, file + ".xml")))
            {
                ext = ".xml";
            }

            filename = Path.Combine(configDir, file + ext);
            // Runs before the lock and only when the main file is missing, so a default from the
            // "Source" folder becomes the main file before any backup is tried.
            CopyDefaultIfNotExist(filename);

            lock (_syncIO)
            {
                // At most two passes: the first reads the main file, the second reads the same
                // path with ".tmp" appended.
                do
                {
                    try
                    {
                        if (File.Exists(filename))
                        {
                            using (var fs = File.OpenRead(filename))
                            using (var stream = encrypted ? _encryptConfig.Decrypt(fs) : (Stream)fs)
                            {
                                if (types == null)
                                {
                                    // Callers that give no types get the scanned configuration
                                    // types as extra types, the same set used when saving.
                                    types = QuasarenObjectTypes;
                                }

                                XmlSerializer ser = new XmlSerializer(typeof(T), types);
                                ret = (T)ser.Deserialize(stream);
                            }
                            // RestoreBackupFile copies the ".tmp" file back only when the main
                            // file is absent, so a main file that exists but fails to parse is
                            // left as it is.
                            if (isBackup == true)
                            {
                                Log.Warning("Previous configuration has been restored: " + filename);
                                RestoreBackupFile(filename);
                            }
                            else if(_createBackup)
                            {
                                // Refreshing the backup only after a successful parse keeps the
                                // ".tmp" file a copy that is known to load.
                                MakeFileBackup(filename);
                            }
                            return ret;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are logged and then handled like a missing file, so the loop
                        // falls through to the backup pass.
                        Log.Error("Loading settings failed: " + filename + Environment.NewLine + ex);
                    }

                    if (isBackup)
                    {
                        break;
                    }

                    // Without restore the method stops after the first pass and returns
                    // default(T).
                    if (!allowRestoreBackup)
                    {
                        break;
                    }

                    isBackup = true;
                    // For example "<config dir>/Foo.xml" becomes "<config dir>/Foo.xml.tmp", the
                    // name MakeFileBackup writes.
                    filename = filename + TMP_EXT;

                } while (isBackup == true);
                
            }

            // Reached when the main file and its backup both failed or did not exist.
            return default(T);
        }

        private bool LoadFromJSON<T>(string filename, out T config, JsonSerializerOptions options = null, bool encrypted = false, bool allowRestoreBackup = true)
        {
            bool isBackup = false;
            
            string configDir = Path.GetDirectoryName(filename);

            config = default(T);

            string file = System.IO.Path.GetFileNameWithoutExtension(filename);
            // If the name has no extension, or a same-named ".json" file is found, ".json" is
            // used; otherwise the given extension is kept.
            string ext = System.IO.Path.GetExtension(filename);

            if (string.IsNullOrEmpty(ext) || System.IO.File.Exists(System.IO.Path.Combine(configDir, file + ".json")))
            {
                ext = ".json";
            }

            configDir = GetAbsoluteConfigDir(configDir);
            filename = Path.Combine(configDir, file + ext);

            lock (_syncIO)
            {
                // Same two-pass scheme as the XML loader: the main file first, then the same path
                // with ".tmp" appended.
                do
                {
                    try
                    {
                        if (File.Exists(filename))
                        {
                            using (var fs = new FileStream(filename, FileMode.Open))
                            using (var stream = encrypted ? _encryptConfig.Decrypt(fs) : (Stream)fs)
                            {
                                if (options == null)
                                {
                                    // Passing null options explicitly selects the System.Text.Json
                                    // defaults.
                                    config = JsonSerializer.Deserialize<T>(stream, (JsonSerializerOptions)null);
                                }
                                else
                                {
                                    config = JsonSerializer.Deserialize<T>(stream, options);
                                }
                            }
                            // Backup handling runs only after a non-null result, so a file holding
                            // JSON "null" leaves the backup untouched and falls through to the
                            // ".tmp" attempt.
                            if (config != null)
                            {
                                if (isBackup == true)
                                {
                                    Log.Error("Warning! Configuration restored: " + filename);
                                    RestoreBackupFile(filename);
                                }
                                else if(_createBackup)
                                {
                                    MakeFileBackup(filename);
                                }

                                // Only a non-null result counts as success; otherwise the loop
                                // moves on to the backup pass or stops.
                                return true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Loading settings failed: " + filename + Environment.NewLine + ex);
                    }

                    if (isBackup)
                    {
                        break;
                    }

                    if (!allowRestoreBackup)
                    {
                        break;
                    }

                    isBackup = true;
                    filename = filename + TMP_EXT;

                } while (isBackup == true);
                
            }

            // config is still default(T) here, since it was set before the loop and is returned
            // unchanged on every failing path.
            return false;
        }

        private bool LoadFromBinary<T>(string filename, out T config, bool encrypted = false, bool allowRestoreBackup = true)
        {
            // As in the XML wrapper, a null result counts as failure.
            config = LoadFromBinary<T>(filename, encrypted, allowRestoreBackup);
            if (config != null)
            {
                return true;
            }
            return false;
        }

        private T LoadFromBinary<T>(string filename, bool encrypted = false, bool allowRestoreBackup = true)
        {
            Log.Warning("ConfigurationStorage: Binary serialization is deprecated! Loading " + filename);
            bool isBackup = false;

            T ret;
            string configDir = Path.GetDirectoryName(filename);
            string file = System.IO.Path.GetFileNameWithoutExtension(filename);
            string ext = System.IO.Path.GetExtension(filename);

            // With no extension the binary loader assumes ".nconfig"; unlike the XML path it never
            // copies a default from the "Source" folder.
            if (String.IsNullOrEmpty(ext))
            {
                ext = ".nconfig";
            }

            configDir = GetAbsoluteConfigDir(configDir);
            filename = Path.Combine(configDir, file + ext);

            lock (_syncIO)
            {
                do
                {
                    try
                    {
                        if (File.Exists(filename))
                        {
                            using (var fs = new FileStream(filename, FileMode.Open))
                            using (var stream = encrypted ? _encryptConfig.Decrypt(fs) : (Stream)fs)
                            {
                                // Deserialization happens inside the using block, and the cast
                                // throws when the stored object is not a T, which sends the loop
                                // to the backup pass.
                                ret = (T)new BinaryFormatter().Deserialize(stream);
                            }
                            
                            // Backup handling is the same as in the XML loader: restore after
                            // reading ".tmp", otherwise refresh the backup when enabled.
                            if (isBackup == true)
                            {
                                Log.Error("Warning! Configuration restored: " + filename);
                                RestoreBackupFile(filename);
                            }
                            else if(_createBackup)
                            {
                                MakeFileBackup(filename);
                            }

                            return ret;
                        }

                    }
                    catch (Exception ex)
                    {
                        Log.Error("Loading settings failed: " + filename + Environment.NewLine + ex);
                    }

                    if (isBackup)
                    {
                        break;
                    }

                    if(!allowRestoreBackup)
                    {
                        break;
                    }

                    isBackup = true;
                    filename = filename + TMP_EXT;

                } while (isBackup == true);
                
            }

            return default(T);
        }

        /// <summary>
        /// Creates backup for user settings. If user settings are lost, it is possible
        /// to recover previous working settings.
        /// </summary>
        /// <param name="filename"> File name of settings file. </param>
        /// <returns> Backup success true/false. </returns>
        private bool MakeFileBackup(string filename)
        {
            try
            {
                // A ".tmp" name is already a backup, so it is not copied to "x.tmp.tmp"; this
                // matters because the loaders call backup code with the path they read.
                if (Path.GetExtension(filename) == TMP_EXT)
                {
                    return false;
                }

                string file1 = filename;
                string file2 = filename + TMP_EXT;

                if (File.Exists(file1))
                {
                    // When both files exist their full contents are compared, and an identical
                    // backup is not rewritten, so a load with an unchanged file does no backup
                    // write.
                    if (File.Exists(file2))
                    {
                        Byte[] file1Bytes = File.ReadAllBytes(file1);
                        Byte[] file2Bytes = File.ReadAllBytes(file2);

                        if (file1Bytes.SequenceEqual(file2Bytes))
                        {
                            return false;
                        }
                    }

                    // The copy overwrites the old backup with the main file that was just parsed
                    // successfully.
                    if(CopyFileWriteThrough(file1, file2))
                    {
                        return true;
                    }
                }
            }
            catch
            { }

            return false;
        }

        /// <summary>
        /// Restore settings from backup. 
        /// </summary>
        internal bool RestoreBackupFile(string filename)
        {
            try
            {
                // Only ".tmp" paths are accepted, because the main path is derived by stripping
                // that extension: "Foo.xml.tmp" gives "Foo.xml".
                if (Path.GetExtension(filename) != TMP_EXT)
                {
                    return false;
                }
                // Get backup temporary location
                string file2 = filename;

                // Get configuration file location
                string file1 = Path.ChangeExtension(filename, null);

                // If backup exist
                if (!File.Exists(file1) && File.Exists(file2))
                {
                    // Restore backup
                    File.Copy(file2, file1);
                    // True only when the copy happened; an existing main file or a missing backup
                    // gives false.
                    return true;
                }
            }
            catch (Exception ex)
            {
                Log.Error("RestoreBackupFile failed: " + filename + Environment.NewLine + ex);
            }

            return false;
        }


        /// <summary>
        /// Move old configuration and its backup to the ConfigOld directory.
        /// </summary>
        private bool MoveOldConfiguration(string filename)
        {
            try
            {
                string configDir = Path.GetDirectoryName(filename);
                string file = System.IO.Path.GetFileName(filename);
                // The target is a "ConfigOld" folder beside the configuration directory, so with
                // config dir "C:\App\Config" the file "C:\App\Config\Net\Foo.xml" goes to
                // "C:\App\ConfigOld\Net\Foo.xml".
                string configDirOld = Path.Combine(System.IO.Directory.GetParent(ConfigurationDirectory).ToString(), "ConfigOld");

                // Only leading backslashes are trimmed, so the remainder combines as a relative
                // subfolder path.
                string subDirectories = configDir.Replace(ConfigurationDirectory, "").TrimStart('\\');
                configDirOld = Path.Combine(configDirOld, subDirectories);

                if (!Directory.Exists(configDirOld))
                {
                    Directory.CreateDirectory(configDirOld);
                }

                // An older moved copy is deleted first because File.Move does not overwrite an
                // existing target.
                if (File.Exists(Path.Combine(configDir, file)))
                {
                    //overwrites existing configuration file
                    if (File.Exists(Path.Combine(configDirOld, file)))
                    {
                        File.Delete(Path.Combine(configDirOld, file));
                    }

                    File.Move(Path.Combine(configDir, file), Path.Combine(configDirOld, file));
                }

                // The ".tmp" backup follows the main file to the same folder under the same rule.
                file = file + TMP_EXT;

                if (File.Exists(Path.Combine(configDir, file)))
                {
                    if (File.Exists(Path.Combine(configDirOld, file)))
                    {
                        File.Delete(Path.Combine(configDirOld, file));
                    }

                    File.Move(Path.Combine(configDir, file), Path.Combine(configDirOld, file));
                }
            }
            catch
            { }

            return true;
        }

        /// <summary>
        /// Recursively gathers the concrete "Quasaren." types that are reachable through readable and
        /// writable public properties without XmlIgnore. List items are walked one by one.
        /// </summary>
        private void GetTypesOfProperties(object o, ref List<Type> types)
        {
            // A null value ends the walk, and a list object adds no type of its own; only its
            // elements are visited.
            if (o == null)
                return;

            if (o is IList)
            {
                foreach (object o2 in (IList)o)
                {
                    GetTypesOfProperties(o2, ref types);
                }

                return;
            }

            Type t = o.GetType();
            // The runtime type is added when its full name starts with "Quasaren." and it is not
            // an interface; the list doubles as the visited set that stops endless recursion.
            if (!types.Contains(t) && t.FullName.StartsWith("Quasaren.") == true && t.IsInterface == false)
            {
                types.Add(t);
                if (HasDefaultConstructor(t) == false)
                {
                    System.Diagnostics.Trace.WriteLine("No default constructor: " + t.ToString());
                }
            }

            foreach (PropertyInfo p in t.GetProperties())
            {
                // Only readable, writable, non-indexed properties with a setter and without
                // XmlIgnore are followed, the same shape of property XmlSerializer writes.
                if (p.CanRead == true &&
                    p.CanWrite == true &&
                    p.GetSetMethod() != null &&
                    p.GetIndexParameters().Length == 0 &&
                    p.GetCustomAttributes(typeof(XmlIgnoreAttribute), false).Count() == 0)
                {
                    object pval = p.GetValue(o, null);
                    Type ptype = p.PropertyType;

                    // The runtime type of a value replaces the declared type, and a property
                    // returning its own owner is not followed.
                    if (pval != null && o != pval)
                    {
                        ptype = pval.GetType();

                        if (pval is IList)
                        {
                            IList l = p.GetValue(o, null) as IList;

                            foreach (object l_o in l)
                            {
                                GetTypesOfProperties(l_o, ref types);
                            }

                            // A generic list yields its first generic argument as element type, an
                            // array yields GetElementType; if neither gives a type, the whole walk
                            // of this object stops here.
                            Type[] arrayType = l.GetType().GetGenericArguments();
                            if (arrayType.Length > 0)
                            {
                                ptype = arrayType[0];
                            }
                            else
                            {
                                ptype = l.GetType().GetElementType();
                            }

                            if (ptype == null) return;

                            // This usually means that a Collection is not concrete.
                            if (ptype.IsInterface == false && ptype.IsAbstract == false)
                            {
                                try
                                {
                                    // A fresh element instance stands in for the value, so the
                                    // element type's own properties are walked even when the list
                                    // is empty; a constructor failure only traces and keeps the
                                    // list as the value.
                                    pval = Activator.CreateInstance(ptype);
                                }
                                catch (Exception )
                                {
                                    System.Diagnostics.Trace.WriteLine("_No default constructor: " + ptype.ToString());
                                }
                            }
                            else if (ptype.IsInterface &&
                                    p.GetCustomAttributes(typeof(XmlIgnoreAttribute), false).Count() == 0)
                            {
                                System.Diagnostics.Trace.WriteLine("Add [XmlIngore] to: " + t.ToString() + " " + ptype.ToString());
                            }
                        }
                        else if (ptype.IsInterface &&
                                p.GetCustomAttributes(typeof(XmlIgnoreAttribute), false).Count() == 0)
                        {
                            System.Diagnostics.Trace.WriteLine("Add [XmlIngore] to: " + t.ToString() + " " + ptype.ToString());
                        }
                    }
                    else if(ptype.IsArray)
                    {
                        // A null array property still contributes its element type, without any
                        // instance to walk.
                        ptype = ptype.GetElementType();
                    }

                    // A newly seen "Quasaren." type is recorded and, when there is a value, walked
                    // in turn; an already recorded type is not walked again.
                    if (!types.Contains(ptype) && ptype.FullName.StartsWith("Quasaren.") && ptype.IsInterface == false)
                    {
                        types.Add(ptype);
                        HasDefaultConstructor(ptype);

                        if (pval != null)
                        {
                            GetTypesOfProperties(pval, ref types);
                        }
                    }
                }
            }

            if (!types.Contains(t) && t.FullName.StartsWith("Quasaren.") && t.IsInterface == false)
            {
                types.Add(t);
                HasDefaultConstructor(t);
            }
        }

        private bool CopyFileWriteThrough(string src, string dst)
        {
            // A missing source gives false without touching the destination.
            if(File.Exists(src))
            {
                try
                {
                    // The destination directory is created first, because FileMode.Create does not
                    // create missing folders.
                    if (!Directory.Exists(Path.GetDirectoryName(dst)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(dst));
                    }

                    using (var srcStream = new FileStream(src, FileMode.Open))
                    using (var dstStream = new FileStream(dst, FileMode.Create, FileAccess.Write, FileShare.Read, 4096, FileOptions.WriteThrough))
                    {
                        Byte[] buffer;

                        // The whole source file is held in one buffer sized from its length, then
                        // written to a WriteThrough stream.
                        buffer = new Byte[srcStream.Length];

                        // Read from source.
                        srcStream.Read(buffer, 0, (int)srcStream.Length);
                        // Write to destination.
                        dstStream.Write(buffer, 0, buffer.Length);
                        // Returns from inside the using blocks, which still closes both streams.
                        return true;
                    }
                    
                }
                catch (Exception ex)
                {
                    Log.Error("CopyFileWriteThrough: " + Environment.NewLine + ex);
                }
            }

            return false;
        }

        private void CopyDefaultIfNotExist(string fileFullPath)
        {
            try
            {
                if (File.Exists(fileFullPath) == false)
                {
                    // The default is found by swapping the configuration directory in the path for
                    // "<app dir>\Source", so "C:\Cfg\Net\Foo.xml" is looked up as "<app
                    // dir>\Source\Net\Foo.xml".
                    string source = Path.Combine (AppDirectory, "Source");
                    string sourceFileFullPath = fileFullPath.Replace(ConfigurationDirectory, source);

                    if (File.Exists(sourceFileFullPath) == true)
                    {
                        // File.Copy without overwrite is used, since the target was just found to
                        // be absent.
                        File.Copy(sourceFileFullPath, fileFullPath);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not thrown, so the load goes on as if no default existed.
                Log.Error($"ConfigurationStoreage: {ex}");
            }
        }
        #endregion

        #region Misc Internal

        private void LoadTypesOfQuasarenConfiguration()
        {
            // The lock and null check make the scan happen once per instance even if this is
            // called again.
            lock (_syncTypesLoading)
            {
                if (_quasarenObjectTypes == null)
                {
                    List<Type> objects = GetQuasarenObjectTypes<IConfigurationSave>().ToList();
                    // Sorting by simple Name gives the extra-types array a fixed order from run to
                    // run, independent of file enumeration order.
                    objects.Sort((a, b) => { return a.Name.CompareTo(b.Name); });
                    _quasarenObjectTypes = objects.ToArray();
                }
            }
        }

        public List<Type> FindTypesOf<T>()
        {
            // A fresh scan on every call; nothing here is cached.
            List<Type> objects = GetQuasarenObjectTypes<T>().ToList();
            objects.Sort((a, b) => { return a.Name.CompareTo(b.Name); });
            return objects;
        }

        private IEnumerable<Type> GetQuasarenObjectTypes<T>()
        {
            var objects = FindTypes(t =>
            {
                // Interfaces count as abstract, so only concrete, non-generic types assignable to
                // T with a usable default constructor pass.
                if (typeof(T).IsAssignableFrom(t)
                    && t.IsAbstract == false
                    && t.IsGenericType == false
                    && HasDefaultConstructor(t))
                    return true;
                return false;
            });
            return objects;
        }

        bool IsManagedAssembly(string fileName)
        {
            using (Stream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                // A file under 64 bytes cannot hold the header pointer read at 0x3C.
                if (stream.Length < 64)
                {
                    return false;
                }

                //PE Header starts @ 0x3C (60). Its a 4 byte header.

                stream.Position = 0x3C;
                // A zero pointer is replaced by the usual header position before the bounds check.
                uint peHeaderPointer = reader.ReadUInt32();
                if (peHeaderPointer == 0)
                {
                    peHeaderPointer = 0x80; //0x80 is the default, per the microsoft PE Spec
                }

                // Ensure there is at least enough room for the following structures:
                //     24 byte PE Signature & Header
                //     28 byte Standard Fields (24 bytes for PE32+)
                //     68 byte NT Fields (88 bytes for PE32+)
                // >= 128 byte Data Dictionary Table
                if (peHeaderPointer > stream.Length - 256)
                {
                    return false;
                }

                //Check that the PE Signature 'Should' be equal to 'PE\0\0'
                stream.Position = peHeaderPointer;
                if (reader.ReadUInt32() != 0x00004550)
                {
                    return false;
                }

                //Read CLI header RVA
                //PE Header is 24 bytes in length
                //after that, the standard fields
                //are up first, of which the first 28 bytes 
                //are standard and always present.
                //However the last few bytes are dependant on
                //whether the file is x86 or x64.
                //The way we distinguish is by the first two bytes
                //of the standard fields which is the 'magic number'.
                //0x10B = x86 | 0x20B = x64

                stream.Position += 20;
                // After the 4-byte signature read, the 20 skipped bytes place the stream at the
                // optional-header magic, 24 bytes past the header start.
                ushort peHeaderFormatMagic = reader.ReadUInt16();

                ushort cliHeaderRvaPointer;
                const ushort OPTIONAL_HEADER_LENGTH_x86 = 232; 		//CLR header data directory, from start of PE Header
                const ushort OPTIONAL_HEADER_LENGTH_x64 = 248; 		//CLR header data directory, from start of PE Header

                switch (peHeaderFormatMagic)
                {
                    case 0x10B: //x86
                        cliHeaderRvaPointer = (ushort)(peHeaderPointer + OPTIONAL_HEADER_LENGTH_x86);
                        break;
                    case 0x20B: //x64
                        cliHeaderRvaPointer = (ushort)(peHeaderPointer + OPTIONAL_HEADER_LENGTH_x64);
                        break;
                    default:
                        return false;
                }

                //Read the CLR header RVA, and if its null, this assembly cannot be managed!
                stream.Position = cliHeaderRvaPointer;
                // A zero RVA means no CLR header, so the file is native code and not loaded.
                if (reader.ReadUInt32() == 0)
                {
                    return false;
                }

                return true;
            }
        }


        /// <summary>
        /// Scans the AppDomain base directory, loads each managed DLL by name and skips files that
        /// fail the header check or fail to load.
        /// </summary>
        List<Assembly> GetAssemblies()
        {
            List<Assembly> assemblyList = new List<Assembly>();

            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");
            foreach (string fileName in files)
            {
                try
                {
                    if (IsManagedAssembly(fileName))
                    {
                        AssemblyName assemblyName = AssemblyName.GetAssemblyName(fileName);
                        Assembly assembly = Assembly.Load(assemblyName);
                        assemblyList.Add(assembly);
                    }
                }
                catch (Exception)
                {
                    ;
                }
            }

            return assemblyList;
        }

        private XmlSerializer GetXmlSerializer(Type t)
        {
            XmlSerializer ser;
            // On a miss the new serializer is stored under the root type, so later saves and
            // ConvertNode calls for that type reuse it.
            bool ret = _xmlCache.TryGetValue(t, out ser);
            if (!ret)
            {
                // Every cached serializer gets the same scanned types as extraTypes.
                ser = new XmlSerializer(t, QuasarenObjectTypes);
                _xmlCache[t] = ser;
            }

            return ser;
        }

        /// <summary>
        /// Loads the file and then each assembly it references directly, one level deep; references
        /// that fail to load are skipped and any other error is logged.
        /// </summary>
        private List<Assembly> GetAssemblyWithReferences(string file)
        {
            List<Assembly> assemblys = new List<Assembly>();

            try
            {
                if (File.Exists(file))
                {
                    Assembly a = Assembly.LoadFrom(file);
                    assemblys.Add(a);

                    foreach (var n in a.GetReferencedAssemblies())
                    {
                        try
                        {
                            assemblys.Add(Assembly.Load(n));
                        }
                        catch (Exception)
                        {
                            ;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            return assemblys;
        }

        private IEnumerable<Type> FindTypes(Func<Type, bool> predicate)
        {
            if (predicate == null)
            {
                throw new ArgumentNullException();
            }

            var assemblies = new Dictionary<string, Assembly>();

            // Only DLLs directly in AppDirectory are loaded, not subfolders.
            var files = System.IO.Directory.EnumerateFiles(AppDirectory, "*.dll", SearchOption.TopDirectoryOnly);

            foreach (var f in files)
            {
                try
                {
                    var a  = Assembly.LoadFrom(f);
                    // Assemblies that resolved to a location outside AppDirectory are dropped, and
                    // keying by FullName keeps one entry per assembly identity.
                    if (a.Location.StartsWith(AppDirectory))
                        assemblies[a.FullName] = a;
                }
                catch (Exception)
                { }
            }

            foreach (var a in assemblies.Values)
            {
                if (a.IsDynamic)
                {
                    continue;
                }

                Type[] types = null;
                try
                {
                    // Only public types are considered; a partial load keeps the types that did
                    // load.
                    types = a.GetExportedTypes();
                }
                catch (ReflectionTypeLoadException t)
                {
                    types = t.Types;
                }
                catch (Exception )
                {
                    continue;
                }

                if (types == null)
                {
                    continue;
                }
                foreach (Type t in types)
                {
                    // A type whose members cannot be loaded here (a form holding a WPF window
                    // under Mono) is skipped, as are the types GetExportedTypes could not load.
                    bool match;
                    try
                    {
                        match = predicate(t);
                    }
                    catch (TypeLoadException)
                    {
                        continue;
                    }

                    if (match)
                    {
                        // The method is an iterator, so the DLL loading above runs only when the
                        // result is enumerated, which the callers do at once with ToList.
                        yield return t;
                    }
                }
            }
        }

        /// <summary>
        /// From a application generated XmlNode convert the node's inner text
        /// back to a the class instance.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="node">IN - Node containing destination types XML</param>
        /// <returns>Result of the conversion</returns>
        public T ConvertNode<T>(XmlNode node) where T : class
        {
            try
            {
                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream))
                {
                    // The node's outer XML is written through a StreamWriter and rewound, so the
                    // serializer reads it as a document whose root is the node itself.
                    writer.Write(node.OuterXml);
                    writer.Flush();
                    stream.Position = 0;
                    // Uses the cached serializer for T; a mismatched type yields null through
                    // "as", and any exception is logged and also gives null.
                    return GetXmlSerializer(typeof(T)).Deserialize(stream) as T;
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
            return null;
        }

        private void Copy(string sourceDirectory, string targetDirectory)
        {
            // Nothing is copied when either path is null or empty.
            if (!string.IsNullOrEmpty(sourceDirectory) && !string.IsNullOrEmpty(targetDirectory))
            {
                DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
                DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

                CopyAll(diSource, diTarget);
            }
        }

        private void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            // CreateDirectory does nothing when the target exists, so this can merge into an
            // existing folder.
            Directory.CreateDirectory(target.FullName);

            // Copy each file into the new directory.
            foreach (FileInfo fi in source.GetFiles())
            {
                try
                {
                    // Existing target files are overwritten; a failing file is logged and the rest
                    // are still copied.
                    fi.CopyTo(Path.Combine(target.FullName, fi.Name), true);
                }
                catch (Exception ex)
                {
                    Log.Error("File copy fail: " + fi.FullName + Environment.NewLine + ex.ToString());
                }
            }

            // Copy each subdirectory using recursion.
            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // Subfolders are created and filled recursively, and errors listing or creating
                // folders are not caught here.
                DirectoryInfo nextTargetSubDir =
                    target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }

        #endregion
    }
}
