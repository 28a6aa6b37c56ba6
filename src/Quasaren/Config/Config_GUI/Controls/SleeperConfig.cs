/*
 * A settings panel that edits the values held by Sleeper.Instance: an enabled flag, two window
 * bounds in minutes and a sleeping timeout in seconds. SetValues copies the singleton into the
 * controls, IsChanged compares the control texts with it, and Save writes the controls back and
 * persists them through SaveConfiguration. The two window boxes are filtered twice. KeyDown and
 * KeyPress drop non-digit keystrokes as they are typed. A background thread then clamps each edit
 * to 3..120 about two seconds later. The timeout box is kept disabled and only mirrors the track
 * bar.
 */
using System;
using System.Windows.Forms;

using Quasaren.Common;
using Quasaren.Forms.NBase_GUI.Controls;
using System.Threading;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class SleeperConfig : NBaseControl, IClose, ISave
    {
        /// <summary>
        /// Set while a delayed clamp thread for that box is waiting, so a burst of TextChanged
        /// events starts threads that return at once instead of queuing several clamps.
        /// </summary>
        private bool handlingTimeDownTextBox = false;
        private bool handlingTimeUpTextBox = false;
        /// <summary>
        /// Carries the KeyDown verdict to the KeyPress that follows for the same key, because only
        /// KeyDown exposes the key code.
        /// </summary>
        private bool nonNumberDown = false;
        private bool nonNumberUp = false;

        /// <summary>
        /// Controls must exist before SetText overwrites their designer texts; the boxes stay empty
        /// until the host calls SetValues.
        /// </summary>
        public SleeperConfig()
        {
            InitializeComponent();

            SetText();

            sleepingTimeoutTextBox.Enabled = false;
        }

        private void SetText()
        {
            nGroupBox1.Text = StaticTexts.text_sleeper;
            enabledCheckBox.Text = StaticTexts.text_sleeperEnabled;
            intervalLabel.Text = StaticTexts.text_sleeperInterval;
            timeToClickLabel.Text = StaticTexts.text_timeToClick;
            warningLabel.Text = StaticTexts.text_sleeperChangesAfterRelog;
            mainWarningLabel.Text = StaticTexts.text_sleeperDoesNotAppear;
        }

        /// <summary>
        /// Setting the checkbox raises CheckedChanged only when the state actually changes, so
        /// SetControlEnable is also called directly to cover an unchanged state. Setting the window
        /// texts raises TextChanged, so a stored value of 1 is shown as "1" and becomes "3" about
        /// two seconds later.
        /// </summary>
        public void SetValues()
        {
            enabledCheckBox.Checked = Sleeper.Instance.Enabled;

            SetControlEnable(enabledCheckBox.Checked);

            timeDownTextBox.Text = Sleeper.Instance.TimerDownWindow.ToString();
            timeUpTextBox.Text = Sleeper.Instance.TimerUpWindow.ToString();
            sleepingTimeoutTextBox.Text = Sleeper.Instance.UserSleepingTimeout.ToString();
            int sleepingTimeout = 0;
            int.TryParse(sleepingTimeoutTextBox.Text, out sleepingTimeout);
            // The track bar range is 3..60; changing Value raises ValueChanged, which rewrites the
            // timeout text from the bar.
            trackBar1.Value = sleepingTimeout;
        }

        /// <summary>
        /// The timeout box stays disabled whatever the argument is, so it can change only through
        /// the track bar.
        /// </summary>
        private void SetControlEnable(bool value)
        {
            timeDownTextBox.Enabled = value;
            timeUpTextBox.Enabled = value;
            sleepingTimeoutTextBox.Enabled = false;
        }

        #region interface implementation
        /// <summary>
        /// Compares strings, not numbers, so a box holding "05" against a stored 5 counts as
        /// changed.
        /// </summary>
        public bool IsChanged()
        {
            if (enabledCheckBox.Checked != Sleeper.Instance.Enabled)
                return true;
            if (timeDownTextBox.Text != Sleeper.Instance.TimerDownWindow.ToString())
                return true;
            if (timeUpTextBox.Text != Sleeper.Instance.TimerUpWindow.ToString())
                return true;
            if (sleepingTimeoutTextBox.Text != Sleeper.Instance.UserSleepingTimeout.ToString())
                return true;
            return false;
        }

        /// <summary>
        /// Reloading from the singleton discards every edit, and the method reports success
        /// unconditionally.
        /// </summary>
        public bool Reset()
        {
            SetValues();
            return true;
        }

        public bool Save()
        {
            Sleeper.Instance.Enabled = enabledCheckBox.Checked;
            // The window values are parsed and clamped to 3..120 here too, since an edit may be
            // saved within the 2 s before the delayed clamp runs.
            Sleeper.Instance.TimerDownWindow = ClampWindowValue(timeDownTextBox.Text);
            Sleeper.Instance.TimerUpWindow = ClampWindowValue(timeUpTextBox.Text);
            // The timeout text is whatever SetValues or the track bar last wrote into the disabled
            // box.
            Sleeper.Instance.UserSleepingTimeout = Convert.ToInt32(sleepingTimeoutTextBox.Text);
            return Sleeper.Instance.SaveConfiguration();
        }

        /// <summary>
        /// The getter returns null and the setter ignores its value.
        /// </summary>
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

        /// <summary>
        /// The result is always the empty string.
        /// </summary>
        public string GetInfoChange()
        {
            return "";
        }
        #endregion


        /// <summary>
        /// The two-second wait runs on a new thread so typing is not blocked. Because the check
        /// then runs off the UI thread, InvokeRequired is true there and the clamp is marshalled
        /// through Invoke. For example, "150" becomes "120" with a three-second tooltip, and an
        /// empty or non-numeric text parses to 0 and becomes "3".
        /// </summary>
        private void timeDownTextBox_TextChanged(object sender, EventArgs e)
        {
            System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                if (!handlingTimeDownTextBox)
                {
                    handlingTimeDownTextBox = true;
                    System.Threading.Thread.Sleep(2000);
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            int x = 0;
                            int.TryParse(timeDownTextBox.Text, out x);
                            ToolTip tip = new ToolTip();
                            if (x <= 2)
                            {
                                timeDownTextBox.Text = "3";
                                tip.Show(StaticTexts.text_sleeperValueAbove2, timeDownTextBox, 3000);
                            }
                            else if (x > 120)
                            {
                                timeDownTextBox.Text = "120";
                                tip.Show(StaticTexts.text_sleeperValueBelow120, timeDownTextBox, 3000);
                            }
                        }));
                    }
                    else
                    {
                        int x = 0;
                        int.TryParse(timeDownTextBox.Text, out x);
                        ToolTip tip = new ToolTip();
                        if (x <= 2)
                        {
                            timeDownTextBox.Text = "3";
                            tip.Show(StaticTexts.text_sleeperValueAbove2, timeDownTextBox, 3000);
                        }
                        else if (x > 120)
                        {
                            timeDownTextBox.Text = "120";
                            tip.Show(StaticTexts.text_sleeperValueBelow120, timeDownTextBox, 3000);
                        }
                    }
                    handlingTimeDownTextBox = false;
                }
            }));
            // As a background thread it does not keep the process alive if the form closes during
            // the wait.
            newThread.IsBackground = true;
            newThread.Start();
        }

        /// <summary>
        /// Mirrors timeDownTextBox_TextChanged for the upper bound, with its own guard flag.
        /// </summary>
        private void timeUpTextBox_TextChanged(object sender, EventArgs e)
        {
            System.Threading.Thread newThread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
            {
                if (!handlingTimeUpTextBox)
                {
                    handlingTimeUpTextBox = true;
                    System.Threading.Thread.Sleep(2000);
                    if (InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            int x = 0;
                            int.TryParse(timeUpTextBox.Text, out x);
                            ToolTip tip = new ToolTip();
                            if (x <= 2)
                            {
                                timeUpTextBox.Text = "3";
                                tip.Show(StaticTexts.text_sleeperValueAbove2, timeUpTextBox, 3000);
                            }
                            else if (x > 120)
                            {
                                timeUpTextBox.Text = "120";
                                tip.Show(StaticTexts.text_sleeperValueBelow120, timeUpTextBox, 3000);
                            }
                        }));
                    }
                    else
                    {
                        int x = 0;
                        int.TryParse(timeUpTextBox.Text, out x);
                        ToolTip tip = new ToolTip();
                        if (x <= 2)
                        {
                            timeUpTextBox.Text = "3";
                            tip.Show(StaticTexts.text_sleeperValueAbove2, timeUpTextBox, 3000);
                        }
                        else if (x > 120)
                        {
                            timeUpTextBox.Text = "120";
                            tip.Show(StaticTexts.text_sleeperValueBelow120, timeUpTextBox, 3000);
                        }
                    }
                    handlingTimeUpTextBox = false;
                }
            }));
            newThread.IsBackground = true;
            newThread.Start();
        }

        private void enabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetControlEnable(enabledCheckBox.Checked);
        }

        /// <summary>
        /// Copies the bar value into the read-only box, which is the box that Save and IsChanged
        /// read.
        /// </summary>
        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            sleepingTimeoutTextBox.Text = trackBar1.Value.ToString();
        }

        /// <summary>
        /// When Shift is the only modifier held, every key is treated as non-numeric, which blocks
        /// the symbols on the top-row digit keys.
        /// </summary>
        private void timeDownTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)Control.ModifierKeys == (int)Keys.Shift)
                nonNumberDown = true;
            else
                nonNumberDown = !IsNumberKey(e);
        }

        /// <summary>
        /// WinForms raises KeyDown before KeyPress, so the flag already describes this keystroke;
        /// setting Handled stops the character from being inserted.
        /// </summary>
        private void timeDownTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberDown == true)
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same rule as timeDownTextBox_KeyDown, applied to the upper-bound box.
        /// </summary>
        private void timeUpTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((int)Control.ModifierKeys == (int)Keys.Shift)
                nonNumberUp = true;
            else
                nonNumberUp = !IsNumberKey(e);
        }

        private void timeUpTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (nonNumberUp == true)
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Accepts top-row digits, numeric-keypad digits and Backspace, so an entry can still be
        /// erased.
        /// </summary>
        private bool IsNumberKey(KeyEventArgs e)
        {
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && e.KeyCode != Keys.Back)
                return false;
            return true;
        }

        /// <summary>
        /// Applies the same bounds as the delayed clamp: "abc" parses to 0 and gives 3, "2" gives
        /// 3, "121" gives 120, and "45" stays 45.
        /// </summary>
        private static int ClampWindowValue(string text)
        {
            int x = 0;
            int.TryParse(text, out x);
            if (x <= 2)
                return 3;
            if (x > 120)
                return 120;
            return x;
        }
    }
}
