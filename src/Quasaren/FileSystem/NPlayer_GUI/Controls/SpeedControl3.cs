/*
 * Lets the user pick a playback multiplier from a table of speeds laid on a custom track bar,
 * where each bar position indexes one table entry. Position changes read the chosen speed back
 * from the bar, raise NewSpeed and relabel the control. SpeedUp, SlowDown, SpeedSet and Reset move
 * the bar by index, and SetSpeedScale rebuilds the table and bar under a maximum speed.
 */
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    public partial class SpeedControl3 : UserControl
    {
        /// <summary>
        /// Index of the speed 1 in SPEEDS (9 with the default table); if a table has no 1, it keeps
        /// its earlier value.
        /// </summary>
        int posX1 = 0;


        /// <summary>
        /// Доступные скорости
        /// </summary>
        double[]? SPEEDS;
        /// <summary>
        /// Must be ascending, because SetSpeedScale stops at the first value above its maximum.
        /// </summary>
        double[] SPEEDS_LOCAL = new double[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 15, 20, 25, 30, 40, 50, 60 };
        double[] SPEEDS_REMOTE = new double[] { 0.1, 0.2, 0.3, 0.4, 0.5, 0.6, 0.7, 0.8, 0.9, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };
        public delegate void DelegateNewSpeed(double speed);
        public event DelegateNewSpeed NewSpeed;

        public SpeedControl3()
        {
            SPEEDS = SPEEDS_LOCAL;

            InitializeComponent();

            nTrackBar1.ColorLine = CalsavexPalette.BasePalette.DimGray;
            nTrackBar1.ColorPositionSel = CalsavexPalette.BasePalette.TextOrange;
            ctrlNPicture1.BackColor = CalsavexPalette.BasePalette.DimGray;


            this.DoubleBuffered = true;
            // One bar step per table entry, each holding its speed for CurrentItem to return.
            nTrackBar1.ScaleSize = SPEEDS.Length;
            for (int i = 0; i < SPEEDS.Length; i++)
            {
                nTrackBar1.Items[i] = SPEEDS[i];
                if (SPEEDS[i] == 1) posX1 = i;
            }
            // Attached before Position is set, so any change event raised by that assignment
            // already reaches NewSpeed and the label.
            nTrackBar1.PositionChanged += PositionChanged;
            nTrackBar1.Position = posX1;
            nTrackBar1.PositionInit = posX1;

        }

        private void OnEventNewSpeed(double speed)
        {
            if (NewSpeed != null)
            {
                NewSpeed(speed);
            }
            // Below 1 one decimal is shown (0.5 gives "x 0.5"), otherwise none (15 gives "x 15");
            // the separator follows the current culture.
            if (speed < 1)
                labelSpeed.Text = "x " + speed.ToString("F1");
            else
                labelSpeed.Text = "x " + speed.ToString("F0");
        }

        private void PositionChanged(object sender, EventArgs e)
        {
            var newSpeed = nTrackBar1.CurrentItem;
            if (newSpeed != null)
                OnEventNewSpeed((double)newSpeed);
        }

        private void ctrlNPicture1_Click(object sender, EventArgs e)
        {
            nTrackBar1.Position = posX1;
        }

        private void nTrackBar1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
            }
        }
        public void Reset()
        {
            // Calls from another thread are queued onto the UI thread, and an exception from that
            // queued assignment is swallowed.
            if (InvokeRequired)
                BeginInvoke(new Action(() => { try { nTrackBar1.Position = posX1; } catch { } })); else
                nTrackBar1.Position = posX1;
        }

        /// <summary>
        /// Takes a bar index, not a multiplier: 9 means x1 with the default table.
        /// </summary>
        public bool SpeedSet(int speed)
        {
            nTrackBar1.Position = speed;
            return true;
        }

        public bool SpeedUp()
        {
            // Returns false without moving at the last index, 25 with the default table.
            if (nTrackBar1.Position < SPEEDS.Length - 1)
                nTrackBar1.Position += 1;
            else
                return false;
            return true;
        }
        public bool SlowDown()
        {
            if (nTrackBar1.Position > 0)
                nTrackBar1.Position -= 1;
            else
                return false;
            return true;
        }




        public void SetAvailableSpeeds(double[] availableSpeeds)
        {
            // Changes only the source table; SPEEDS and the bar stay unchanged until SetSpeedScale
            // runs.
            SPEEDS_LOCAL = availableSpeeds;
        }

        /// <summary>
        /// With max 10 and the default table, it keeps 0.1 through 10, which is 19 entries with x1
        /// at index 9, and moves the bar back to x1.
        /// </summary>
        public void SetSpeedScale(double max)
        {

            List<double> speeds = new List<double>();
            for (int i = 0; i < SPEEDS_LOCAL.Length; i++)
            {
                if (SPEEDS_LOCAL[i] > max)
                {
                    break;
                }
                speeds.Add(SPEEDS_LOCAL[i]);
            }
            SPEEDS = speeds.ToArray();


            nTrackBar1.ScaleSize = SPEEDS.Length;
            for (int i = 0; i < SPEEDS.Length; i++)
            {
                nTrackBar1.Items[i] = SPEEDS[i];
                if (SPEEDS[i] == 1) posX1 = i;
            }
            Reset();
            nTrackBar1.Invalidate();
        }
    }
}
