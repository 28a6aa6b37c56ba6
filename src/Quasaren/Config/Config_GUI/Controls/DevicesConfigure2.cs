using System;
using System.IO;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Config.Config_GUI.Engine;
using Quasaren.Devices.CommonBase;
using Quasaren.Forms.Controls;
using Quasaren.Forms.FenvaZa;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using static Quasaren.Vss.Configuration;

namespace Quasaren.Config.Config_GUI.Controls
{
    using Root = global::Quasaren.Common.Root;

    /// <summary>
    /// The devices page of the configuration: the program's device list, shown in configuration
    /// mode, above the editor of the device or camera selected (DevConfigControl), whose changes
    /// the page saves. In configuration mode its menu adds a device by address (070
    /// CtrlAddDeviceIP) or from a search (CtrlSearchDevices), and its Remove takes the device out of
    /// the root and the saved configuration. Its column layout is kept in the configuration
    /// directory.
    /// </summary>
    public class DevicesConfigure2 : CtrlDeviceList, IClose, ISave
    {
        private static readonly string configFile = "DevicesConfigure2.xml";

        protected string text_AddDevice = "Add device";
        protected string text_SearchDevices = "Search devices";

        private readonly DevConfigControl devConfigControl = new DevConfigControl { Dock = DockStyle.Bottom };

        public DevicesConfigure2()
        {
            Controls.Add(devConfigControl);
        }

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
            if (ConfigMode)
                cMenu.Items.AddRange(new ToolStripItem[] { new NToolStripSeparator(),
                    new NToolStripMenuItem(text_AddDevice, null, menuItemAddDevice_Click),
                    new NToolStripMenuItem(text_SearchDevices, null, menuItemSearchDevices_Click) });
        }

        /// <summary>
        /// Saves the column layout of the list.
        /// </summary>
        public void SaveTreeGridView()
        {
            treeGridView1.SaveColumnsConfigure(ConfigPath);
        }

        private void menuItemAddDevice_Click(object sender, EventArgs e)
        {
            using (CtrlAddDeviceIP ctrl = new CtrlAddDeviceIP())
            using (FormControlDisplay form = new FormControlDisplay(ctrl, ctrl.Text, FormControlDisplay.Buttons.Close))
            {
                ctrl.ApplyChanges += (s, a) => { if (AddDevice(a.Diff)) form.Close(); };
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// The device of the address and type entered, built by the factory, with the login
        /// entered, into the root (which refuses it beyond the licence) and the saved configuration.
        /// </summary>
        private bool AddDevice(DeviceInfoForFactory info)
        {
            IDeviceIP dev = null;
            if (DeviceFactory.CreateDeviceWithRecognizeDeviceType(info, ref dev) != AddingResult.ok)
                return false;
            if (!string.IsNullOrEmpty(info.Authentication.Login))
            {
                dev.Login = info.Authentication.Login;
                dev.Password = info.Authentication.Password;
            }
            if (!Root.BaseQuasarenRoot.Devices.Add(dev))
                return false;
            Quasaren.Devices.DeviceIP.AsyncConnectAndPlay(dev, info.IsRunChannels);
            Quasaren.Save.Configuration.SaveDevicesAsync();
            return true;
        }

        private void menuItemSearchDevices_Click(object sender, EventArgs e)
        {
            using (CtrlSearchDevices ctrl = new CtrlSearchDevices())
            using (FormControlDisplay form = new FormControlDisplay(ctrl, text_SearchDevices, FormControlDisplay.Buttons.OkCancel))
            {
                form.Shown += (s, a) => ctrl.RefreshSearch();
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                ctrl.StopScanning();
                // Each picked device is built and added to the root as the first-run wizard adds it.
                foreach (CtrlSearchDevices.RowToAdd row in ctrl.GetSelected())
                    ctrl.CreateDevice(row);
                Quasaren.Save.Configuration.SaveDevicesAsync();
            }
        }

        // The device or camera selected in the list goes to the editor below it.
        protected override void OnDeviceSelected(TreeGridNodeDeviceEventArgs e)
        {
            base.OnDeviceSelected(e);
            devConfigControl.SelectObject(this, e.Node.Device);
        }

        protected override void OnCameraSelected(TreeGridNodeCameraEventArgs e)
        {
            base.OnCameraSelected(e);
            devConfigControl.SelectObject(this, e.Cam);
        }

        // Remove (the list's, in configuration mode) takes the device out of the root, and the
        // configuration is saved without it.
        protected override void OnDeviceRemove(TreeGridNodeDev devNode)
        {
            Root.BaseQuasarenRoot.Devices.Remove(devNode.Device);
        }

        protected override void OnRemoved(int count)
        {
            Quasaren.Save.Configuration.SaveDevicesAsync();
        }

        #region IClose Members (the editor's)

        public bool IsChanged()
        {
            return devConfigControl.IsChanged();
        }

        public bool Save()
        {
            return devConfigControl.Save();
        }

        public bool Reset()
        {
            return devConfigControl.Reset();
        }

        public TreeNode Node
        {
            get { return devConfigControl.Node; }
            set { devConfigControl.Node = value; }
        }

        public string GetInfoChange()
        {
            return devConfigControl.GetInfoChange();
        }

        #endregion
    }
}
