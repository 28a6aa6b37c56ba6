/*
 * Shows and edits one boolean of the global server configuration, the ACountersSend flag, through
 * a single checkbox and stores it on request. The constructor fills texts and colours, then copies
 * the flag into the checkbox. IsChanged compares the checkbox with the flag, and Save writes the
 * checkbox back into the configuration object before calling SaveConfig, so once Save has run
 * IsChanged reports false.
 */
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Net.QuasarenServer.QuasarenServer_Engine.Configure;
using System;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{
    public partial class CtrlServerSettings : NBaseControl, IClose, ISave
    {
        #region Constructors
        public CtrlServerSettings()
        {
            InitializeComponent();
            SetTexts();
            InitializeControlsColor();
            // Any exception while reading the configuration is swallowed here, so the control is
            // still constructed and the checkbox keeps its initial state.
            InitializeAndDataConnection();
        }

        /// <summary>
        /// Color
        /// </summary>
        private void InitializeControlsColor()
        {
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
        }

        /// <summary>
        /// InitializeAndDataConnection
        /// </summary>
        private void InitializeAndDataConnection()
        {
            try
            {
                SetValues();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// SetValues
        /// </summary>
        public void SetValues()
        {
            // The cast assumes the server's Configure object is a QuasarenServerConfigure. Any
            // other type throws InvalidCastException.
            cbACounters.Checked = ((QuasarenServerConfigure)Quasaren.Common.Root.QuasarenServer.Configure).ACountersSend;
        }

        /// <summary>
        /// GetValues
        /// </summary>
        public void GetValues()
        {
            ((QuasarenServerConfigure)Quasaren.Common.Root.QuasarenServer.Configure).ACountersSend = cbACounters.Checked;
        }

        /// <summary>
        /// SetTexts
        /// </summary>
        public void SetTexts()
        {
            // These replace the designer's placeholder texts with the shared localized strings.
            lbACounters.Text = StaticTexts.text_counters;
            cbACounters.Text = StaticTexts.text_sendToClients;
        }
        #endregion

        #region ICloseTab interface

        public bool IsChanged()
        {
            // True only when the checkbox differs from the flag currently in the configuration
            // object; for example, flag false and box ticked gives true.
            return !(((QuasarenServerConfigure)Quasaren.Common.Root.QuasarenServer.Configure).ACountersSend
                == cbACounters.Checked);
        }

        public bool Reset()
        {
            // Reports success without touching the checkbox or the configuration.
            return true;
        }

        public TreeNode Node
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        public bool Save()
        {

            // The flag is written into the shared configuration object before SaveConfig is
            // called, and SaveConfig's result is returned unchanged.
            GetValues();
            ((QuasarenServerConfigure)Quasaren.Common.Root.QuasarenServer.Configure).ACountersSend = cbACounters.Checked;

            return Quasaren.Common.Root.QuasarenServer.SaveConfig();
        }
        #endregion
    }
}
