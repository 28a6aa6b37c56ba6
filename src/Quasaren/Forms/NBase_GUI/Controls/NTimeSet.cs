/*
 * Holds NTimeSet, a WinForms control that shows hours, minutes and seconds as two-digit labels
 * with up and down buttons, and the event arguments it raises. Clicking a label stores its code in
 * activeLabel and highlights it. Each button press then steps that field through setValue, which
 * wraps the value and writes the label, and afterwards raises NTimeSetValueChanged. If nothing is
 * selected, a press first selects hours, or minutes when hours are hidden. The Hour, Minute and
 * Second setters write the field and label through showValue without wrapping. Leaving the control
 * clears the highlight and the selection.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// Carries only the direction of the step; handlers read Hour, Minute and Second for the new
    /// value.
    /// </summary>
    public class NTimeSetEventArgs : EventArgs
    {
        /// <summary>
        /// Set only by the constructor, so the direction cannot change after the arguments are
        /// created.
        /// </summary>
        private bool valueIncreased = false;

        public NTimeSetEventArgs(bool value)
        {
            valueIncreased = value;
        }

        public bool ValueIncreased
        {
            get { return valueIncreased; }
        }
    }

    /// <summary>
    /// Control for settin hours, minutes and seconds on scale from 0:00:00 to 23:59:59
    /// </summary>
    public class NTimeSet : UserControl
    {
        /// <summary>
        /// Handlers get the control as sender, so they can read Hour, Minute and Second from it.
        /// </summary>
        public delegate void NTimeSetEventHandler(object sender, NTimeSetEventArgs e);
        /// <summary>
        /// Raised after every up or down click, including clicks where the value wraps around.
        /// </summary>
        public event NTimeSetEventHandler NTimeSetValueChanged;

        private Button button_up;
        private Button button_down;
        private Panel panel_updown;
        private Panel panel_values;
        private Label label_minutes;
        private Label label_colon;
        private Label label_hours;
        private Label label_seconds;
        private Label label_colon1;

        private IContainer components = null;

        /// <summary>
        /// 0 means no field is selected. The next button press then selects hours, or minutes when
        /// hours are hidden.
        /// </summary>
        private int activeLabel = 0; // 100 - hour , 200 - minutes , 300 - seconds

        /// <summary>
        /// The up button passes these limit fields to setValue; the down button passes fixed
        /// numbers instead.
        /// </summary>
        private int hourDownLimit = 0;
        private int hourUpLimit = 23;
        private int hourInterval = 1;

        private int minuteDownLimit = 0;
        private int minuteUpLimit = 59;
        private int minuteInterval = 1;

        private int secondsDownLimit = 0;
        private int secondsUpLimit = 59;
        private int secondsInterval = 1;

        /// <summary>
        /// Backing values for the three fields; setValue changes them by reference, so a button
        /// press updates them without going through the properties.
        /// </summary>
        private int hour = 0;
        private int minute = 0;
        private int second = 0;

        /// <summary>
        /// This is the step added or subtracted per click. It is not validated, so 0 leaves the
        /// value unchanged while the event still fires.
        /// </summary>
        [BrowsableAttribute(true)]
        public int HourInterval
        {
            get
            {
                return hourInterval;
            }
            set
            {
                hourInterval = value;
            }
        }

        [BrowsableAttribute(true)]
        public int MinuteInterval
        {
            get
            {
                return minuteInterval;
            }
            set
            {
                minuteInterval = value;
            }
        }

        [BrowsableAttribute(true)]
        public int SecondsInterval
        {
            get
            {
                return secondsInterval;
            }
            set
            {
                secondsInterval = value;
            }
        }

        [BrowsableAttribute(true)]
        public bool HoursVisible
        {
            // WinForms reports Visible as false while any parent is hidden, so this can read false
            // before the control is shown even if hours were never hidden.
            get { return label_hours.Visible; }
            set
            {
                // Setting true makes only the hour label visible again; label_colon is left as it
                // was.
                label_hours.Visible = value;
                // Hiding hours also hides the colon between hours and minutes.
                if (!label_hours.Visible)
                {
                    label_colon.Visible = false;
                }
            }
        }

        [BrowsableAttribute(true)]
        public bool MinutesVisible
        {
            get
            {
                return label_minutes.Visible;
            }
            set
            {
                // Hiding minutes leaves both colons as they are.
                label_minutes.Visible = value;
            }
        }

        [BrowsableAttribute(true)]
        public bool SecondsVisible
        {
            get
            {
                return label_seconds.Visible;
            }
            set
            {
                label_seconds.Visible = value;
                // Without seconds the trailing colon goes too, and the control shrinks to
                // MinimumSize width (75 px as set in InitializeComponent).
                if (!label_seconds.Visible)
                {
                    label_colon1.Visible = false;
                    base.Width = this.MinimumSize.Width;
                }
            }
        }

        /// <summary>
        /// Stored as given with no range check; the label shows it padded to two digits.
        /// </summary>
        public int Hour
        {
            get
            {
                return hour;
            }
            set
            {
                hour = value;
                // For example, Hour = 30 shows "30", and Hour = -5 shows "0-5" because -5 is below
                // 10 and gets the same "0" prefix.
                showValue(ref label_hours, hour);
            }
        }

        public int Minute
        {
            get
            {
                return minute;
            }
            set
            {
                minute = value;
                showValue(ref label_minutes, minute);
            }
        }

        public int Second
        {
            get
            {
                return second;
            }
            set
            {
                second = value;
                showValue(ref label_seconds, second);
            }
        }

        public NTimeSet()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True means the value went up. The method is public, so code outside the control can
        /// raise the event too.
        /// </summary>
        public void onNTimeSetValueChanged(bool value)
        {
            // With no subscribers the call does nothing, so clicks still change the value
            // silently.
            if (NTimeSetValueChanged != null)
            {
                NTimeSetValueChanged(this, new NTimeSetEventArgs(value));
            }
        }

        private void button_up_Click(object sender, EventArgs e)
        {
            // A press with nothing selected both selects and steps in one go, so the first click
            // already changes hours (or minutes).
            if (activeLabel == 0) // when activeLabel == 0 , value is changed for first active value
            {
                // Both checks run, but exactly one matches, so hours win whenever they are
                // visible.
                if (label_hours.Visible)
                {
                    activeLabel = 100;
                    labelBackground(ref label_hours, ref label_minutes, ref label_seconds);
                }
                if (!label_hours.Visible)
                {
                    activeLabel = 200;
                    labelBackground(ref label_minutes, ref label_hours, ref label_seconds);
                }
            }
            // activeLabel must be set before setValue runs, because setValue reads it to pick the
            // wrap-around value.
            switch (activeLabel)
            {
                case 100:
                    // The hour field and its label are passed by reference, so setValue updates
                    // both the stored value and the text shown.
                    setValue(ref label_hours, hourInterval, ref hour, hourDownLimit, hourUpLimit, true);
                    break;
                case 200:
                    setValue(ref label_minutes, minuteInterval, ref minute, minuteDownLimit, minuteUpLimit, true);
                    break;
                case 300:
                    setValue(ref label_seconds, secondsInterval, ref second, secondsDownLimit, secondsUpLimit, true);
                    break;
            }
            // Raised even when activeLabel holds no known code and no field changed.
            onNTimeSetValueChanged(true);
        }

        private void button_down_Click(object sender, EventArgs e)
        {
            if (activeLabel == 0) // when activeLabel == 0 , value is changed for first active value
            {
                if (label_hours.Visible)
                {
                    activeLabel = 100;
                    labelBackground(ref label_hours, ref label_minutes, ref label_seconds);
                }
                if (!label_hours.Visible)
                {
                    activeLabel = 200;
                    labelBackground(ref label_minutes, ref label_hours, ref label_seconds);
                }
            }
            switch (activeLabel)
            {
                case 100:
                    // Limits here are literals, 0 and 23 for hours and 0 and 59 for minutes and
                    // seconds, rather than the limit fields.
                    setValue(ref label_hours, hourInterval, ref hour, 0, 23, false);
                    break;
                case 200:
                    setValue(ref label_minutes, minuteInterval, ref minute, 0, 59, false);
                    break;
                case 300:
                    setValue(ref label_seconds, secondsInterval, ref second, 0, 59, false);
                    break;
            }

            onNTimeSetValueChanged(false);
        }

        /// <summary>
        /// Steps the value by interval and wraps it. Above upLimit it becomes 0, and below
        /// downLimit it becomes the last value reachable for that field.
        /// </summary>
        private void setValue(ref Label label, int interval, ref int value, int downLimit, int upLimit, bool up)
        {
            try
            {
                if (up)
                {
                    // No clamping of interval, so a negative interval makes the up button count
                    // down.
                    value = value + interval;
                }
                else
                {
                    value = value - interval;
                }
                // With hours at 23 and HourInterval 1, 23 + 1 = 24 exceeds 23 and becomes 0.
                if (value > upLimit)
                {
                    // Wraps to 0, not to downLimit. For example, minute 55 + 10 = 65 becomes 0.
                    value = 0;
                }

                // Runs after the upper check, so a value just reset to 0 is tested again; with
                // downLimit 0 it passes unchanged.
                if (value < downLimit)
                {
                    switch (activeLabel)
                    {
                        // Hour 0 minus 1 gives -1, which lands on 23. Seconds below wrap the same
                        // way to 59, whatever the interval.
                        case 100: value = upLimit; break;
                        // Lands on the last step before 60. With MinuteInterval 15, 0 - 15 wraps
                        // to 59 + 1 - 15 = 45.
                        case 200: value = upLimit + 1 - MinuteInterval; break;
                        case 300: value = upLimit; break;
                    }
                }
                // Pads single digits, so 7 is shown as "07".
                if (value < 10)
                    label.Text = "0" + value.ToString();
                else
                    label.Text = value.ToString();
            }
            catch
            {
                // If anything in the step throws, the label shows "00" while the ref field keeps
                // the last value it was given.
                label.Text = "00";
            }
        }

        /// <summary>
        /// Used only by the Hour, Minute and Second setters; unlike setValue it applies no limits
        /// and no wrap-around.
        /// </summary>
        private void showValue(ref Label label, int value)
        {
            if (value < 10)
                label.Text = "0" + value.ToString();
            else
                label.Text = value.ToString();

            // Repaints the label at once rather than waiting for the next paint message.
            label.Refresh();
        }

        private void label_hours_Click(object sender, EventArgs e)
        {
            // Only the selection changes here; the value stays the same until a button is pressed.
            activeLabel = 100;
            labelBackground(ref label_hours, ref label_minutes, ref label_seconds);
        }

        private void label_minutes_Click(object sender, EventArgs e)
        {
            activeLabel = 200;
            labelBackground(ref label_minutes, ref label_hours, ref label_seconds);
        }

        private void label_seconds_Click(object sender, EventArgs e)
        {
            activeLabel = 300;
            labelBackground(ref label_seconds, ref label_minutes, ref label_hours);
        }

        /// <summary>
        /// Highlights the selected field and resets the other two to black on white.
        /// </summary>
        private void labelBackground(ref Label active, ref Label inactive1, ref Label inactive2)
        {
            // The selected label gets this fixed highlight colour with white text, and the other
            // two go back to the same colours as NTimeSet_Leave uses.
            active.BackColor = Color.FromArgb(10, 36, 106);
            active.ForeColor = Color.White;
            inactive1.BackColor = Color.White;
            inactive1.ForeColor = Color.Black;
            inactive2.BackColor = Color.White;
            inactive2.ForeColor = Color.Black;
        }

        /// <summary>
        /// Built from the label texts, so it returns what is shown, e.g. "08:30:00", including
        /// fields that are hidden.
        /// </summary>
        public override string ToString()
        {
            return label_hours.Text + ":" + label_minutes.Text + ":" + label_seconds.Text;
        }

        /// <summary>
        /// Set inactive the label
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            // Only the backgrounds are cleared here; text colours and the selection are reset in
            // NTimeSet_Leave.
            label_hours.BackColor = Color.White;
            // activeLabel is kept, so the next button press still steps the field that was
            // selected.
            label_minutes.BackColor = Color.White;
            label_seconds.BackColor = Color.White;
        }

        private void NTimeSet_Leave(object sender, EventArgs e)
        {
            // Wired to the Leave event in InitializeComponent, so it runs when focus moves to
            // another control outside this one.
            label_hours.BackColor = Color.White;
            label_hours.ForeColor = Color.Black;
            label_minutes.BackColor = Color.White;
            label_minutes.ForeColor = Color.Black;
            label_seconds.BackColor = Color.White;
            label_seconds.ForeColor = Color.Black;
            // Forgetting the selection makes the next button press start again from the first
            // visible field.
            activeLabel = 0;
        }

        /// <summary>
        /// Child labels, buttons and panels belong to the Controls collection, and base.Dispose
        /// disposes them along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Labels are docked Left in reverse order of adding, so hours sit at x = 0, then the colon
        /// at 19, minutes at 27, the second colon at 46 and seconds at 54. Together they fill 19 +
        /// 8 + 19 + 8 + 19 = 73 px, and the 16 px button panel docked Right makes the 89 px width.
        /// Button images come from the control's resource file by the keys "button_up.Image" and
        /// "button_down.Image".
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NTimeSet));
            this.button_up = new Button();
            this.button_down = new Button();
            this.panel_updown = new Panel();
            this.panel_values = new Panel();
            this.label_seconds = new Label();
            this.label_colon1 = new Label();
            this.label_minutes = new Label();
            this.label_colon = new Label();
            this.label_hours = new Label();
            this.panel_updown.SuspendLayout();
            this.panel_values.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_up
            // 
            this.button_up.BackColor = SystemColors.Control;
            this.button_up.Dock = DockStyle.Top;
            this.button_up.FlatAppearance.BorderSize = 0;
            this.button_up.Image = (Image)resources.GetObject("button_up.Image");
            this.button_up.Location = new Point(0, 0);
            this.button_up.Name = "button_up";
            this.button_up.Size = new Size(16, 10);
            this.button_up.TabIndex = 5;
            this.button_up.UseVisualStyleBackColor = false;
            this.button_up.Click += new EventHandler(this.button_up_Click);
            // 
            // button_down
            // 
            this.button_down.BackColor = SystemColors.Control;
            this.button_down.Dock = DockStyle.Bottom;
            this.button_down.FlatAppearance.BorderSize = 0;
            this.button_down.Image = (Image)resources.GetObject("button_down.Image");
            this.button_down.Location = new Point(0, 12);
            this.button_down.Name = "button_down";
            this.button_down.Size = new Size(16, 10);
            this.button_down.TabIndex = 6;
            this.button_down.UseVisualStyleBackColor = false;
            this.button_down.Click += new EventHandler(this.button_down_Click);
            // 
            // panel_updown
            // 
            this.panel_updown.Controls.Add(this.button_down);
            this.panel_updown.Controls.Add(this.button_up);
            this.panel_updown.Dock = DockStyle.Right;
            this.panel_updown.Location = new Point(73, 0);
            this.panel_updown.Name = "panel_updown";
            this.panel_updown.Size = new Size(16, 22);
            this.panel_updown.TabIndex = 7;
            // 
            // panel_values
            // 
            this.panel_values.BackColor = Color.White;
            this.panel_values.Controls.Add(this.label_seconds);
            this.panel_values.Controls.Add(this.label_colon1);
            this.panel_values.Controls.Add(this.label_minutes);
            this.panel_values.Controls.Add(this.label_colon);
            this.panel_values.Controls.Add(this.label_hours);
            this.panel_values.Dock = DockStyle.Fill;
            this.panel_values.Location = new Point(0, 0);
            this.panel_values.Name = "panel_values";
            this.panel_values.Size = new Size(73, 22);
            this.panel_values.TabIndex = 8;
            // 
            // label_seconds
            // 
            this.label_seconds.Dock = DockStyle.Left;
            this.label_seconds.Location = new Point(54, 0);
            this.label_seconds.Margin = new Padding(0);
            this.label_seconds.MinimumSize = new Size(19, 19);
            this.label_seconds.Name = "label_seconds";
            this.label_seconds.Size = new Size(19, 22);
            this.label_seconds.TabIndex = 9;
            this.label_seconds.Text = "00";
            this.label_seconds.TextAlign = ContentAlignment.MiddleCenter;
            this.label_seconds.Click += new EventHandler(this.label_seconds_Click);
            // 
            // label_colon1
            // 
            this.label_colon1.Dock = DockStyle.Left;
            this.label_colon1.Location = new Point(46, 0);
            this.label_colon1.MinimumSize = new Size(8, 19);
            this.label_colon1.Name = "label_colon1";
            this.label_colon1.Size = new Size(8, 22);
            this.label_colon1.TabIndex = 8;
            this.label_colon1.Text = ":";
            this.label_colon1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_minutes
            // 
            this.label_minutes.Dock = DockStyle.Left;
            this.label_minutes.Location = new Point(27, 0);
            this.label_minutes.Margin = new Padding(0);
            this.label_minutes.MinimumSize = new Size(19, 19);
            this.label_minutes.Name = "label_minutes";
            this.label_minutes.Size = new Size(19, 22);
            this.label_minutes.TabIndex = 7;
            this.label_minutes.Text = "00";
            this.label_minutes.TextAlign = ContentAlignment.MiddleCenter;
            this.label_minutes.Click += new EventHandler(this.label_minutes_Click);
            // 
            // label_colon
            // 
            this.label_colon.Dock = DockStyle.Left;
            this.label_colon.Location = new Point(19, 0);
            this.label_colon.MinimumSize = new Size(8, 19);
            this.label_colon.Name = "label_colon";
            this.label_colon.Size = new Size(8, 22);
            this.label_colon.TabIndex = 6;
            this.label_colon.Text = ":";
            this.label_colon.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_hours
            // 
            this.label_hours.Dock = DockStyle.Left;
            this.label_hours.Location = new Point(0, 0);
            this.label_hours.Margin = new Padding(0);
            this.label_hours.MinimumSize = new Size(19, 19);
            this.label_hours.Name = "label_hours";
            this.label_hours.Size = new Size(19, 22);
            this.label_hours.TabIndex = 5;
            this.label_hours.Text = "00";
            this.label_hours.TextAlign = ContentAlignment.MiddleCenter;
            this.label_hours.Click += new EventHandler(this.label_hours_Click);
            // 
            // NTimeSet
            // 
            this.BackColor = SystemColors.Control;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.panel_values);
            this.Controls.Add(this.panel_updown);
            this.DoubleBuffered = true;
            this.MinimumSize = new Size(75, 22);
            this.Name = "NTimeSet";
            this.Size = new Size(89, 22);
            this.Leave += new EventHandler(this.NTimeSet_Leave);
            this.panel_updown.ResumeLayout(false);
            this.panel_values.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
