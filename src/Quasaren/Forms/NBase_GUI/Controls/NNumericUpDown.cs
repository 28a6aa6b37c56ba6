/*
 * Numeric up-down with palette-based colours, a maximum of 32767 and an integer view of its
 * decimal Value. Its own paint step draws only a solid graphite border.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Enum;
using System.Drawing;

namespace Quasaren.Forms.NBase_GUI.Controls {
    public class NNumericUpDown : NumericUpDown {
        [Description("Palete Mode"), Category("Calsavex")]
        public CalsavexPaleteMode PaleteMode {
            get {
                return paleteMode;
            }
            set {
                paleteMode = value;
                InitializeControlsColor();
            }
        }

        private CalsavexPaleteMode paleteMode;

        public NNumericUpDown()
            : base() {
            Maximum = 32767;
            
            // Colours come from the default palette mode here, and are applied again whenever
            // PaleteMode is set.
            InitializeControlsColor();
        }

        private void InitializeControlsColor() {
            if (paleteMode == CalsavexPaleteMode.Light) {
                BackColor = CalsavexPalette.BasePalette.GrayLight;
                ForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            else {
                BackColor = CalsavexPalette.BasePalette.Gray1;
                ForeColor = CalsavexPalette.BasePalette.TextLight;
            }
            BorderStyle = BorderStyle.None;
        }

        public int ValueAsInt {
            get {
                // Convert.ToInt32 rounds a fractional decimal to the nearest integer, sending
                // halves to the even neighbour: 2.5 gives 2 and 3.5 gives 4.
                return Convert.ToInt32(Value);
            }
            set {
                // The base Value setter rejects values outside Minimum to Maximum with an
                // exception.
                Value = Convert.ToDecimal(value);
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, CalsavexPalette.BasePalette.Graphite, ButtonBorderStyle.Solid);
        }
    }
}
