/*
 * Holds module settings that are saved to and loaded from ModulesSetup.xml in the configuration
 * directory as XML through Storage. ModulesSetup wraps one EventSnapshotSetup and passes Clone,
 * IsChanged and Copy on to it. A caller can edit a clone, test it against the original with
 * IsChanged, and write the values back with Copy.
 */
using System.IO;
using Seldelor.Utilities.Serializers;
using Quasaren.QuasarenOne.CommonInterfaces;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Config.Config_GUI
{
    /// <summary>
    /// Clone, IsChanged and Copy handle only the two properties declared here; members inherited
    /// from EventModuleSettings are neither copied nor compared.
    /// </summary>
    public class EventSnapshotSetup : EventModuleSettings
    {
        public int NumberOfImagesShowOnWindow { get; set; } = 30;

        public int StorageTimeInDay { get; set; } = 50;

        public EventSnapshotSetup() { }


        public EventSnapshotSetup Clone()
        {
            EventSnapshotSetup setup = new EventSnapshotSetup()
            {
                NumberOfImagesShowOnWindow = NumberOfImagesShowOnWindow,
                StorageTimeInDay = StorageTimeInDay
            };

            return setup;
        }

        /// <summary>
        /// Returns true as soon as either value differs; a null sorce throws
        /// NullReferenceException.
        /// </summary>
        public bool IsChanged(EventSnapshotSetup sorce)
        {
            if (NumberOfImagesShowOnWindow != sorce.NumberOfImagesShowOnWindow ||
                StorageTimeInDay != sorce.StorageTimeInDay)
                return true;

            return false;
        }

        /// <summary>
        /// Overwrites values in this instance rather than replacing it, so references held
        /// elsewhere see the new values.
        /// </summary>
        public void Copy(EventSnapshotSetup sorce)
        {
            NumberOfImagesShowOnWindow = sorce.NumberOfImagesShowOnWindow;
            StorageTimeInDay = sorce.StorageTimeInDay;
        }
    }


    public class ModulesSetup
    {
        /// <summary>
        /// The path is rebuilt on each access, so it follows the current ConfigurationDirectory.
        /// </summary>
        private static string fileconfig => Path.Combine(Storage.ConfigurationDirectory, "ModulesSetup.xml");


        public EventSnapshotSetup EventSnapshot { get; set; }

        public ModulesSetup()
        {
            // A freshly constructed instance always has snapshot settings with their defaults.
            EventSnapshot = new EventSnapshotSetup();
        }

        /// <summary>
        /// metoda zapisuje do pliku instancje klasy
        /// </summary>
        /// <returns>true-operacja wykonana poprawnie, false-wystąpił błąd</returns>
        public bool SaveToFile()
        {
            return Storage.Save(fileconfig, this, SerializationMethod.Xml);
        }

        /// <summary>
        /// metoda odczytuje za pliku instancje klasy 
        /// </summary>
        /// <returns></returns>
        public static ModulesSetup LoadFromFile()
        {
            return Storage.Load<ModulesSetup>(fileconfig);
        }


        public ModulesSetup Clone()
        {
            // Clones the nested settings, so edits to the copy never reach the original.
            ModulesSetup setup = new ModulesSetup()
            {
                EventSnapshot = EventSnapshot.Clone(),
            };

            return setup;
        }

        public bool IsChanged(ModulesSetup sorce)
        {
            return EventSnapshot.IsChanged(sorce.EventSnapshot);
        }

        public void Copy(ModulesSetup sorce)
        {
            // Copies into the existing EventSnapshot instead of taking sorce's reference, so the
            // two objects stay independent.
            EventSnapshot.Copy(sorce.EventSnapshot);
        }
    }
}
