/*
 * Property grid that re-reads its selected object once per second by reassigning it, so values
 * changed elsewhere show without a manual refresh. Refreshing pauses while focus is inside the
 * grid, so edits in progress are not interrupted. The timer is stopped when the grid is disposed.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using System;
    using System.Windows.Forms;
    using System.Timers;

    public class NPropertyGrid : PropertyGrid {

        private System.Timers.Timer timerDataRefresh;
        private delegate void InvokeCallTick(object sender, ElapsedEventArgs e);
        private object synchSelectObject = new object();
        private bool bStopRefresh = false;

        public NPropertyGrid() {
            timerDataRefresh = new System.Timers.Timer(1000);
            timerDataRefresh.Elapsed += new System.Timers.ElapsedEventHandler(timerDataRefresh_Elapsed);
            // Elapsed is passed to this control's thread, so the reassignment of SelectedObject
            // happens on the UI thread.
            timerDataRefresh.SynchronizingObject = this;
            timerDataRefresh.Start();
            Focus();
            Validate(true);
        }

        /// <summary>
        /// Hides the base property so that a value the base grid rejects with an exception is
        /// ignored instead of thrown to the caller.
        /// </summary>
        public new object SelectedObject {
            get {
                return base.SelectedObject;
            }
            set {
                try {
                    base.SelectedObject = value;
                } catch (Exception) {

                }
            }
        }

        private void timerDataRefresh_Elapsed(object sender, ElapsedEventArgs e) {
            if (bStopRefresh) return;
            try {
                // Passes the call to the UI thread if the handler runs elsewhere. Exceptions from
                // either path are swallowed, so a failing refresh does not stop later ticks.
                if (InvokeRequired)
                    Invoke(new InvokeCallTick(timerDataRefresh_Elapsed), new object[] { sender, e });
                else
                    SelectedObject = SelectedObject;
            } catch (Exception) {
            }
        }

        protected override void OnEnter(EventArgs e) {
            base.OnEnter(e);
            // Set on entering and cleared on leaving, so ticks skip the refresh while the user is
            // editing.
            bStopRefresh = true;
        }

        protected override void OnLeave(EventArgs e) {
            base.OnLeave(e);
            bStopRefresh = false;
        }

        protected override void OnLostFocus(EventArgs e) {
            base.OnLostFocus(e);
        }

        protected override void OnGotFocus(EventArgs e) {
            base.OnGotFocus(e);
        }

        protected override void OnPropertyValueChanged(PropertyValueChangedEventArgs e) {
            base.OnPropertyValueChanged(e);
        }

        protected override void Dispose(bool disposing) {
            timerDataRefresh.Stop();
            base.Dispose(disposing);
        }
    }
}
