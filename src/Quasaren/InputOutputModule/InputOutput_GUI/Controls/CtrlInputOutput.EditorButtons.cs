/*
 * Toolbar and editor-button handlers for the input/output control. Save hands off to a hosted
 * child panel, the editor buttons open modal dialogs and then rebuild the input nodes, and the
 * period button steps the engine's shared signal-analysis period.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using static Quasaren.Common.Root;
using Quasaren.InputOutputModule.InputOutput_GUI.Forms;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.Vss.Enums;
using System;
using System.Windows.Forms;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls
{
    public partial class CtrlInputOutput : UserControl, ISetTexts, IClose, ISave
    {
       
        public bool Save()
        {
            // Returns the Save result of the first child in panel_controls that implements IClose,
            // cast to ISave; later children are not visited, and false means the panel is empty or
            // no child matched.
            if(panel_controls.Controls.Count>0)
                foreach (var item in panel_controls.Controls)
                {
                    if(item as IClose != null)
                        return ((ISave)item).Save();
                }

            return false;            
        }

        private void ctrlNPictureScheduleEditor_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the editor closes, so the rebuild below runs only after the
            // user's edits are finished.
            new SchedulesEditor().ShowDialog();
            RebuildInputNodes();
        }

        private void ctrlNPictureTimer_Click(object sender, EventArgs e)
        {
            new TimerEditor().ShowDialog();
            RebuildInputNodes();
        }

        private void ctrlNPicture_CounterEditor_Click(object sender, EventArgs e)
        {
            new Quasaren.InputOutputCommon.Controls.ActionCountersEditor().ShowDialog();
            RebuildInputNodes();
        }

        private void btnPeriod_Click(object sender, EventArgs e)
        {

            // At 1 or above each click halves the period (4 gives 2, then 1); below 1 it doubles
            // instead.
            if (global::Quasaren.Common.Root.InputOutputEngine.SignalAnalysisPeriod >= 1)
            {
                global::Quasaren.Common.Root.InputOutputEngine.SignalAnalysisPeriod /= 2;
            }
            else { global::Quasaren.Common.Root.InputOutputEngine.SignalAnalysisPeriod *= 2; }
            // The button caption is refreshed from the engine value, so it shows the period in
            // seconds after each change.
            btnPeriod.Text = global::Quasaren.Common.Root.InputOutputEngine.SignalAnalysisPeriod.ToString()+" [s]";

        }

        private void btnSupervisor_Click(object sender, EventArgs e)
        {
                // This editor, unlike the others, is not followed by RebuildInputNodes.
                new Quasaren.InputOutputCommon.Controls.StreamSupervisorsEditor().ShowDialog();
        }

        void AddToLogApplication(string Text)
        {
            // Every entry is logged as INFO at MIDL priority under the current login.
            BaseQuasarenRoot.LogSystemObject.AddLogApplication(Text, Priority.MIDL, Quasaren.Common.Enums.LogSystem.LogType.INFO, BaseQuasarenRoot.CurrentLogin, null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
