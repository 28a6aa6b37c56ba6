/*
 * Maps a track-bar position to a playback-speed multiplier, shows it in the label as "x" plus two
 * decimals, and raises NewSpeed with it.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    public partial class SpeedControl : UserControl
    {
        /// <summary>
        /// Track-bar value that stands for x1; the designer's starting Value is also 10.
        /// </summary>
        int OneValue = 10;
        double OneValueDouble = 10;
        public delegate void DelegateNewSpeed(double speed);
        public event DelegateNewSpeed NewSpeed;

        public SpeedControl()
        {
            InitializeComponent();
        }

        private void OnEventNewSpeed(double speed)
        {
            if (NewSpeed != null)
            {
                NewSpeed(speed);
            }
        }

        private void SetNewSpeed(double speed)
        {
            label1.Text = "x " + speed.ToString("N2");
            OnEventNewSpeed(speed);
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            if (trackBar1.Value == OneValue)
            {
                SetNewSpeed(1);
            }
            else
            {
                // Each step away from 10 moves the speed by a tenth: value 15 gives 1 + 5/10 =
                // 1.5, value 0 gives 0, and the designer's maximum of 50 gives 5.
                double d = trackBar1.Value - OneValue;
                double m = d / OneValueDouble;
                SetNewSpeed(1 + m);
            }

        }

    }
}
