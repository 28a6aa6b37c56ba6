/*
 * Implements IConfigurationStorage as a store that does nothing. Every Load overload yields
 * default(T), which is null for reference types, and each overload that returns bool returns
 * false. Both Save overloads return false without writing anything. Code running against this
 * store has to treat false or default as "nothing loaded" and keep its own defaults.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;

using System;
using System.Text.Json;

namespace Quasaren.Vss
{
    public class EmptyStorage : IConfigurationStorage
    {
        /// <summary>
        /// Points at the application's base directory, even though no member of this class reads
        /// from or writes to it.
        /// </summary>
        public string ConfigurationDirectory { get; } = AppDomain.CurrentDomain.BaseDirectory;
        public T Load<T>() => default;
        public T Load<T>(string filename) => default;
        public bool Load<T>(out T config, bool restoreBackup)
        {
            config = default;
            return false;
        }
        public bool Load<T>(string filename, out T config, bool restoreBackup)
        {
            config = default;
            return false;
        }
        public bool Load<T>(string filename, out T config, SerializationMethod type, bool encrypt, bool restoreBackup)
        {
            config = default;
            return false;
        }

        public bool Load<T>(string filename, out T config, SerializationMethod type, JsonSerializerOptions options, bool encrypt, bool restoreBackup)
        {
            config = default;
            return false;
        }

        public bool Load<T>(out T config)
        {
            config = default;
            return false;
        }

        public bool Load<T>(string filename, out T config)
        {
            config = default;
            return false;
        }

        public bool Load<T>(string filename, out T config, SerializationMethod type)
        {
            config = default;
            return false;
        }

        public bool Save(IConfigurationSave config, SerializationMethod type = SerializationMethod.Json)
        {
            return false;
        }
        public bool Save(string filename, object config, SerializationMethod type = SerializationMethod.Json, bool saveExt = false, bool encrypt = false)
        {
            return false;
        }
    }
}
