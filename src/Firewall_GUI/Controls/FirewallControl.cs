/*
 * Shows the firewall settings of the application's shared firewall and writes edits back to it.
 * LoadConfig fills the numeric boxes and the filtering-mode combo box from the firewall's config
 * object and keeps a reference to it in sharedConfig. IsChanged, Save and the two list buttons all
 * act on that same reference and do nothing while it is null. Save copies the control values into
 * it, writes the config file, adds a log entry and pushes the rules to servers. Reset simply
 * reloads the values, discarding unsaved edits.
 */
using Firewall_GUI.Forms;
using Quasaren.Common;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Net.Firewall;
using Quasaren.Net.Firewall.Configure;
using Quasaren.Vss.Enums;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Firewall_GUI.Controls
{
    /// <summary>
    /// User control for firewall setting configure
    /// </summary>
    public partial class FirewallControl : UserControl, IClose, ISave
    {
        #region Private fileds
        /// <summary>
        /// ip filtring mode collection
        /// </summary>
        ElementCollection<IpModeFiltring> ipModeFiltering = new ElementCollection<IpModeFiltring>(typeof(IpModeFiltring));
        /// <summary>
        /// shared firewall config object
        /// </summary>
        FirewallConfig sharedConfig = null;
        /// <summary>
        /// Container for component
        /// </summary>
        private IContainer components;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public FirewallControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //initialize colors
            label_IpFiltringMode.ForeColor=BasePalette.Gainsboro;
            label_MaxConnection.ForeColor=BasePalette.Gainsboro;
            label1.ForeColor = BasePalette.Gainsboro;
            label2.ForeColor = BasePalette.Gainsboro;
            label_second_symbol.ForeColor=BasePalette.Gainsboro;
            label_KeepAliveConnection.ForeColor = BasePalette.Gainsboro;
            labelMaxPlaybackConnections.ForeColor = BasePalette.Gainsboro;

            // The designer's last assignment to these BackColor properties is
            // System.Drawing.Color.DimGray, so this line puts the palette color back on the
            // buttons.
            ctrlNPicture_denyList.BackColor=  BasePalette.DimGray;
            ctrlNPicture_AllowList.BackColor=BasePalette.DimGray;
            this.BackColor=  BasePalette.Graphite;
            this.ForeColor=BasePalette.GraySelect;

            //init globalizator
            Globalizator.TranslateControls(this);

            // The config is loaded after translation so that the combo box items and values are
            // set on already-translated controls.
            LoadConfig();

            // This is set after TranslateControls, so the translation pass cannot replace this
            // text.
            labelMaxPlaybackConnections.Text = StaticTexts.text_maxPlaybackStreams;
        }
        /// <summary>
        /// load config ans update controls
        /// </summary>
        private void LoadConfig()
        {
            // clear shared config
            sharedConfig = null;
            // update config from shared config
            if (Root.Firewall != null)
            {
                // If Root.Firewall is not this concrete Firewall type, sharedConfig stays null and
                // Enabled keeps its current value.
                Quasaren.Net.Firewall.Firewall fw = Root.Firewall as Quasaren.Net.Firewall.Firewall;
                if (fw != null)
                {
                    sharedConfig = fw.Config;

                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside
                    // Minimum..Maximum. In the designer that range is 1 to 64000, with a lower
                    // bound of -1 for the break-connection box, so a config value of 0 would throw
                    // here.
                    numericUpDown_KeepAliveConnection.Value = sharedConfig.KeepAliveConnection;
                    numericUpDown_breakConnectionAfter.Value = sharedConfig.BreakConnectionAfter;
                    numericUpDown_maxConnection.Value = sharedConfig.MaxConnections;
                    numericUpDownPlaybackConnetions.Value = sharedConfig.MaxPlaybackStreams;
                    //add combo box data
                    comboBox_IpFiltringMode.DataSource = ipModeFiltering;
                    //select combo box item
                    comboBox_IpFiltringMode.SelectedItem = ipModeFiltering.GetTranslateItem(sharedConfig.IpFiltring);

                    // The control is enabled only when a config was found.
                    Enabled = true;
                }
            }
            else
                // disable control
                Enabled = false;
        }
        /// <summary>
        /// return true if controls has not same values from shared config
        /// </summary>
        public bool IsChanged()
        {
            // With no loaded config there is nothing to compare, so the result is false.
            if (sharedConfig != null)
            {
                if (numericUpDown_KeepAliveConnection.Value != sharedConfig.KeepAliveConnection)
                    return true;
                if (numericUpDown_breakConnectionAfter.Value != sharedConfig.BreakConnectionAfter)
                    return true;
                if (numericUpDown_maxConnection.Value != sharedConfig.MaxConnections)
                    return true;
                if (numericUpDownPlaybackConnetions.Value != sharedConfig.MaxPlaybackStreams)
                    return true;
                // GetItem maps the selected display item back to its IpModeFiltring value, the
                // reverse of GetTranslateItem used in LoadConfig.
                if (ipModeFiltering.GetItem(comboBox_IpFiltringMode.SelectedItem) != sharedConfig.IpFiltring)
                    return true;
            }

            return false;
        }
        /// <summary>
        /// save method
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            if (sharedConfig != null)
            {
                // The values go into the shared object first, because the steps that follow (file
                // save, log and server update) all work from it. The decimal values are truncated
                // to int.
                sharedConfig.KeepAliveConnection = (int)numericUpDown_KeepAliveConnection.Value;
                sharedConfig.BreakConnectionAfter = (int)numericUpDown_breakConnectionAfter.Value;
                sharedConfig.MaxConnections = (int)numericUpDown_maxConnection.Value;
                sharedConfig.MaxPlaybackStreams = (int)numericUpDownPlaybackConnetions.Value;
                sharedConfig.IpFiltring = ipModeFiltering.GetItem(comboBox_IpFiltringMode.SelectedItem);

                //save config file
                (Root.Firewall as Quasaren.Net.Firewall.Firewall).SaveToFile();

                //log
                saveLog(StaticTexts.text_firewallSettings);

                //update firewall rule on servers
                Quasaren.Net.Firewall.Firewall.UpdateFirewallRulesOnServers();
            }
            // True is returned even when no config was loaded and nothing was saved.
            return true;
        }
        /// <summary>
        /// Add log to login widow
        /// </summary>
        /// <param name="info">Info string</param>
        private void saveLog(string info)
        {
            // The log entry is skipped when no log system exists; no device is attached to it.
            if ( Root.LogSystemObject != null)
                 Root.LogSystemObject.AddLogApplication(info, Priority.MEDIUM, LogType.FIREWALL_Changed, Root.BaseQuasarenRoot.CurrentLogin, (IDevice)null);
        }
        /// <summary>
        /// reset controls
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            // Save writes straight into sharedConfig, so after a Save this shows the saved values
            // rather than the older file state.
            LoadConfig();
            return true;
        }
        /// <summary>
        /// not used
        /// </summary>
        public TreeNode Node { get { return null; } set { } }
        /// <summary>
        /// not used
        /// </summary>
        /// <returns></returns>
        public string GetInfoChange()
        {
            // No change description is given, so callers get an empty string.
            return "";
        }
        /// <summary>
        /// click on allow list button
        /// </summary>
        private void ctrlNPicture_AllowList_Click(object sender, EventArgs e)
        {
            // Without a loaded config the click does nothing.
            if (sharedConfig != null)
                using (IpListRangeForm form = new IpListRangeForm())
                {
                    // The dialog gets the config's own list object, and its title is the button
                    // text, which is already translated.
                    form.IpList = sharedConfig.AllowIpList;
                    form.Text = ctrlNPicture_AllowList.Text;
                    form.ShowDialog();
                }
        }
        /// <summary>
        /// click on Deny list button
        /// </summary>
        private void ctrlNPicture_denyList_Click(object sender, EventArgs e)
        {
            if (sharedConfig != null)
                using (IpListRangeForm form = new IpListRangeForm())
                {
                    // The deny list goes through the same dialog as the allow list.
                    form.IpList = sharedConfig.DenyIpList;
                    form.Text = ctrlNPicture_denyList.Text;
                    form.ShowDialog();
                }
        }
        /// <summary>
        /// clear resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
    }
}
