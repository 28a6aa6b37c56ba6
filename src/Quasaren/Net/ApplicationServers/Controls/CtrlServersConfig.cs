/*
 * Hosts the server configuration screen: the individual server panels on the left, tabs for
 * streams, inputs/outputs and settings, and an OK/Cancel/Save bar. It holds no configuration state
 * of its own. IsChanged and Save walk the whole nested control tree and delegate to every control
 * that implements IClose, so a panel placed at any depth takes part. Save logs a configuration
 * change afterwards, and the buttons decide whether to save and whether to close the parent form.
 * SelectObject passes selections on to the two tree views.
 */
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Vss.Enums;
using System;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Controls
{
    public partial class CtrlServersConfig : UserControl, ISelectedElement, IClose, ISave, ISetTexts
    {
        #region Constructor

        public CtrlServersConfig()
        {
            InitializeComponent();
            InitializeControlsColor();
            SetTexts();
            ConnectMetodToButtons();
            InitializeDependOnAplicationModes();
        }

        /// <summary>
        /// Color
        /// </summary>
        private void InitializeControlsColor()
        {
            ctrlPlaybackServer1.BackColor = BasePalette.Graphite;
            ctrlPlaybackServer1.ForeColor = BasePalette.Gainsboro;
            ctrlRtspServer1.BackColor = BasePalette.Graphite;
            ctrlRtspServer1.ForeColor = BasePalette.Gainsboro;
            ctrlQuasarenServer1.BackColor = BasePalette.Graphite;
            ctrlQuasarenServer1.ForeColor = BasePalette.Gainsboro;
            okCanceSave1.BackColor = BasePalette.Transparent;
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
            // The chained assignment sets this control's background a second time and gives the
            // Settings tab page the same colour.
            tpSettings.BackColor = this.BackColor = BasePalette.Graphite;
        }

        /// <summary>
        /// SetTexts
        /// </summary>
        public void SetTexts()
        {
            tabPageStreams.Text = StaticTexts.text_streams;
            tabPageInputOutput.Text = StaticTexts.text_inputs + " / " + StaticTexts.text_outputs;
            tpSettings.Text = StaticTexts.text_settings;
        }

        private void ConnectMetodToButtons()
        {
            okCanceSave1.OkClick += new EventHandler(okCanceSave1_OkClick);
            okCanceSave1.CancelClick += new EventHandler(okCanceSave1_CancelClick);
            okCanceSave1.SaveClick += new EventHandler(okCanceSave1_SaveClick);
        }

        /// <summary>
        /// InitializeDependOnAplicationModes
        /// </summary>
        private void InitializeDependOnAplicationModes()
        {
        }

        #endregion

        #region Butons events

        private void okCanceSave1_SaveClick(object sender, EventArgs e)
        {
            Save();
        }

        private void okCanceSave1_CancelClick(object sender, EventArgs e)
        {
            // The prompt appears only when a nested control reports a change, because && skips the
            // dialog otherwise; answering No leaves the edits unsaved.
            if (IsChanged() && NMessageBox.ShowF(StaticTexts.text_changedHasBeenMade, StaticTexts.text_CaptionInformation,
                   NMessageBoxButtons.YesNo, NMessageBoxIcons.Information) == DialogResult.Yes)
            {
                Save();
            }
            // The hosting form closes whatever the answer was.
            ParentForm.Close();
        }

        private void okCanceSave1_OkClick(object sender, EventArgs e)
        {
            // OK saves without asking, and only when something changed, then closes the form.
            if (IsChanged())
            {
                Save();
            }
            ParentForm.Close();
        }

        #endregion

        #region Events

        /// <summary>
        /// SelectObject
        /// </summary>
        /// <param name="obj"></param>
        public void SelectObject(object sender, object obj)
        {
            // Selections this control raised itself are ignored, as is any call after disposal;
            // otherwise the selection goes to both tree views.
            if (sender == this) return;

            if (IsDisposed)
                return;

            ctrlTreeServerDevices1.SelectObject(sender, obj);
            ctrlTreeServerIO.SelectObject(sender, obj);
        }

        #endregion

        #region ICloseTab interface

        public bool IsDisposedObject
        {
            get
            {
                return IsDisposed;
            }
        }

        public bool IsChanged()
        {
            return IsChanged(Controls);
        }

        private bool IsChanged(Control.ControlCollection controls)
        {
            if (controls != null)
                foreach (Control ctrl in controls)
                {
                    // Depth-first: a control's descendants are checked before the control itself,
                    // and the search stops at the first IClose that reports a change. For example,
                    // ctrlServerSettings3 is reached through nTabControl, then tpSettings.
                    if (IsChanged(ctrl.Controls))
                        return true;

                    IClose closetab = ctrl as IClose;
                    if (closetab != null)
                    {
                        if (closetab.IsChanged())
                            return true;
                    }
                }
            return false;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            Save(Controls);

            // The log entry is written after every nested Save has run and is tagged with the
            // current login.
            LogSystemObject.AddLogApplication(StaticTexts.text_serverConfigurationChanged, Priority._300, LogType.Configuration_change, BaseQuasarenRoot.CurrentLogin);

            // True is returned whatever the nested saves reported.
            return true;
        }

        private void Save(Control.ControlCollection controls)
        {
            if (controls != null)
                foreach (Control ctrl in controls)
                {
                    // Same traversal as IsChanged, but it never stops early: every IClose in the
                    // tree is saved, children before parents, and each bool result is discarded.
                    Save(ctrl.Controls);

                    IClose closetab = ctrl as IClose;
                    if (closetab != null)
                        closetab.Save();
                }
        }

        public bool Reset()
        {
            // Nothing is reset; success is reported.
            return true;
        }

        public TreeNode Node
        {
            get
            {
                // Each read yields a new empty node, and assigned values are discarded.
                return new TreeNode();
            }
            set
            {

            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        #endregion
    }
}
