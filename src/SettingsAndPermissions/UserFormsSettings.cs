/*
 * Keeps an integer list inside a nested Settings object, and writes that object to or replaces it
 * from the given path through Storage.
 */
using static Quasaren.Vss.Configuration;
using System.Collections.Generic;

namespace SettingsAndPermissions
{
    public class UserFormsSettings
    {
        public class Settings
        {
            public List<int> NotExpendetDevices = new List<int>();
        }

        public Settings settings = new Settings();

        public bool Save(string Path)
        {
            Storage.Save(Path, settings);
            return true;
        }

        public bool Load(string Path)
        {
            settings = Storage.Load<Settings>(Path);
            // If Storage.Load returns null, an empty Settings is used instead, so Load never
            // leaves settings null.
            if (settings == null)
            {
                settings = new Settings();
            }
            return true;
        }
    }
}
