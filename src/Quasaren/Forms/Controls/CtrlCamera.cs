/*
 * Drives one ICamera from a toolbar: play and stop call PlayLive and StopLive, and the Rec check
 * box is data-bound to the camera's IsRecording. A user toggle raises CheckBoxRecChanged, which
 * the binding treats as the change notice for CheckBoxRec and uses to write IsRecording, and then
 * raises ModifiedByUser. Values set by the binding pass through CheckBoxRec, whose flag stops them
 * from echoing back as user edits.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;
using Quasaren.Common;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlCamera : UserControl
    {
        protected ICamera cam;
        /// <summary>
        /// True only while the CheckBoxRec setter runs, so the CheckedChanged handler can tell
        /// programmatic updates from clicks.
        /// </summary>
        private bool settingCheckBoxRec;
        public event EventHandler CheckBoxRecChanged;
        public CtrlCamera()
        {
            InitializeComponent();
            toolStripCheckBoxRec.BackColor = BasePalette.Transparent;
        }

        public ICamera Camera
        {
            get { return cam; }
            set
            {
                cam = value;
                // Clearing first drops the binding to the previous camera; a null camera leaves
                // the control unbound and the buttons inert.
                DataBindings.Clear();
                if (cam != null)
                {
                    DataBindings.Add("CheckBoxRec", cam, "IsRecording", false, DataSourceUpdateMode.OnPropertyChanged);
                }
            }
        }

        public bool CheckBoxRec
        {
            get { return toolStripCheckBoxRec.Checked; }
            set
            {
                settingCheckBoxRec = true;
                try { toolStripCheckBoxRec.Checked = value; }
                finally { settingCheckBoxRec = false; }
            }
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        private void toolStripButtonPlay_Click(object sender, EventArgs e)
        {
            if (cam != null) cam.PlayLive();
        }

        private void toolStripButtonStop_Click(object sender, EventArgs e)
        {
            if (cam != null)
                cam.StopLive();
        }

        private void toolStripCheckBoxRec_CheckedChanged(object sender, EventArgs e)
        {
            if (settingCheckBoxRec)
                return;
            if (cam == null)
                return;
            // Set before the event is raised, so the camera already has FullTime mode when the
            // binding writes the new IsRecording value.
            cam.RecordingMode = RecMode.FullTime;
            if (CheckBoxRecChanged != null)
                CheckBoxRecChanged(this, e);
            OnModifiedByUser(e);
        }

        #region Event handling

        public event EventHandler ModifiedByUser;

        protected virtual void OnModifiedByUser(EventArgs e)
        {
            if (ModifiedByUser != null)
                ModifiedByUser(this, e);
        }

        #endregion
    }
}
