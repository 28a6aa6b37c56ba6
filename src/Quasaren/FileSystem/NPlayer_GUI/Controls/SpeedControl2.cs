/*
 * Offers five fixed playback multipliers (0.5, 1, 2, 4 and 8) as radio buttons docked side by
 * side, and raises NewSpeed with the chosen one. Each button has its own handler that passes its
 * constant to SetNewSpeed, which forwards it to subscribers. The x1 button is marked checked in
 * the designer before its handler is attached, so the starting speed of 1 is never announced
 * through NewSpeed.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using System;
using System.Windows.Forms;

namespace Quasaren.FileSystem.NPlayer_GUI.Controls
{
    public partial class SpeedControl2 : UserControl
    {
        public delegate void DelegateNewSpeed(double speed);
        public event DelegateNewSpeed NewSpeed;

        public SpeedControl2()
        {
            InitializeComponent();

        }

        /// <summary>
        /// NewSpeed is raised only when at least one handler is attached; with none, the choice is
        /// dropped.
        /// </summary>
        private void OnEventNewSpeed(double speed)
        {
            if (NewSpeed != null)
            {
                NewSpeed(speed);
            }
        }

        /// <summary>
        /// Single path for all five buttons; no label is updated here because each button shows its
        /// own multiplier as its text.
        /// </summary>
        private void SetNewSpeed(double speed)
        {
            OnEventNewSpeed(speed);
        }

        /// <summary>
        /// CheckedChanged fires when a button is cleared as well as set, so only the button
        /// being set raises NewSpeed.
        /// </summary>
        private void radioButton_80_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            SetNewSpeed(8);
        }

        private void radioButton_x40_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            SetNewSpeed(4);
        }

        private void radioButton_x20_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            SetNewSpeed(2);
        }

        private void radioButton_x10_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            SetNewSpeed(1);
        }

        private void radioButton_05_CheckedChanged(object sender, EventArgs e)
        {
            if (!((RadioButton)sender).Checked) return;
            // 0.5 is the only multiplier below 1 offered here.
            SetNewSpeed(0.5);
        }





    }
}
