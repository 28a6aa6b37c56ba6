using System;
using System.IO;
using Quasaren.Forms.Controls;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The devices page of the configuration: the program's device list, shown in configuration
    /// mode. Its column layout is kept in the configuration directory.
    /// </summary>
    public class DevicesConfigure2 : CtrlDeviceList
    {
        private static readonly string configFile = "DevicesConfigure2.xml";

        private static string ConfigPath
        {
            get { return Path.Combine(Storage.ConfigurationDirectory, configFile); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The page is made with no devices set; it lists the devices of the root.
            if (Devices == null && Root.BaseQuasarenRoot != null)
                Devices = Root.BaseQuasarenRoot.Devices;
            treeGridView1.LoadColumnsConfigure(ConfigPath);
        }

        /// <summary>
        /// Saves the column layout of the list.
        /// </summary>
        public void SaveTreeGridView()
        {
            treeGridView1.SaveColumnsConfigure(ConfigPath);
        }
    }
}
