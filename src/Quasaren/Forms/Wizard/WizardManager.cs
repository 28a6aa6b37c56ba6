/*
 * Decides whether to run the setup wizard and remembers that decision across starts. CheckAndShow
 * reloads WizardSettings from Storage and falls back to defaults where ShouldShow is true. It
 * clears the flag and saves only when the wizard ends with a logout request, so an abandoned
 * wizard is offered again. WizardSettings describes its own fixed file name and identity for
 * Storage.
 */
using System;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Forms.Wizard
{
    public class WizardManager
    {
        private static WizardManager singleton;

        private WizardSettings settings;

        /// <summary>
        /// Created lazily on first read; the public constructor still allows separate instances
        /// that don't share this one's settings.
        /// </summary>
        public static WizardManager Instance
        {
            get
            {
                if (singleton == null)
                    singleton = new WizardManager();
                return singleton;
            }
        }

        public WizardManager()
        {
        }

        public WizardSettings Settings
        {
            get
            {
                if (settings == null)
                    settings = new WizardSettings();
                return settings;
            }
        }

        public bool CheckAndShow()
        {
            // Always replaces any settings already held, so changes made through Settings before
            // this call are discarded.
            settings = Storage.Load<WizardSettings>();
            if (settings == null)
                settings = new WizardSettings();

            // A wizard run that ends without ShouldLogout leaves ShouldShow true and saves
            // nothing.
            if (settings.ShouldShow)
                if (Show())
                {
                    settings.ShouldShow = false;
                    SaveSettings();
                    return true;
                }
            return false;
        }

        public bool Show()
        {
            // Every wizard page's shared instance is cleared before the start page opens modally,
            // and the result is read from the final page once the dialog returns.
            Quasaren.Config.Config_GUI.Wizard.FormDevices.Instance.Clear();
            Quasaren.Config.Config_GUI.Wizard.FormNet.Instance.Clear();
            Quasaren.Config.Config_GUI.Wizard.FormRecorder.Instance.Clear();
            Quasaren.Config.Config_GUI.Wizard.FormUsers.Instance.Clear();
            Quasaren.Config.Config_GUI.Wizard.FormFinal.Instance.Clear();
            Quasaren.Config.Config_GUI.Wizard.FormStart.Instance.ShowDialog();
            return Quasaren.Config.Config_GUI.Wizard.FormFinal.Instance.ShouldLogout;
        }

        public void SaveSettings()
        {
            // Writes whatever settings currently holds, which is null if neither CheckAndShow nor
            // Settings has run yet.
            Storage.Save(settings, SerializationMethod.Xml);
        }
    }

    [Serializable]
    public class WizardSettings
        : ISaveSettings
        , IConfigurationSave
    {
        public WizardSettings()
        {
            // Defaults to showing the wizard, which is what a first start gets when nothing is
            // stored.
            ShouldShow = true;
        }

        public bool ShouldShow { get; set; }

        public string Filename
        {
            get
            {
                return "Wizard.nconfig";
            }
            // The setter ignores its value, so the file name stays fixed.
            set
            {
            }
        }

        public string Path
        {
            get
            {
                return string.Empty;
            }
        }

        public string Name
        {
            get
            {
                return "Wizard";
            }
        }

        public string Description
        {
            get
            {
                return "Wizard settings";
            }
        }

        public SaveFileFormat Format
        {
            get
            {
                return SaveFileFormat.Binary;
            }
        }

        /// <summary>
        /// Static copies of Filename and Path, readable without an instance.
        /// </summary>
        public static string statFilename
        {
            get
            {
                return "Wizard.nconfig";
            }
        }

        public static string statPath
        {
            get
            {
                return string.Empty;
            }
        }

    }
}
