/*
 * Text box that accepts only digits and control keys, up to six characters, with colours chosen by
 * a palette mode.
 */
namespace Quasaren.Forms.NBase_GUI.Controls {
    using Quasaren.Forms.NBase_GUI.Enum;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class NNumericBox : TextBox {
        /// <summary>
        /// Setting the mode applies the matching colours at once; until it is set, the box keeps
        /// the default TextBox colours.
        /// </summary>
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

        public NNumericBox()
            : base() {
            InitializeComponent();
            this.MaxLength = 6;
        }

        private void InitializeControlsColor() {
            // Light mode gives a light background with dark text; any other mode gives a dark
            // graphite background with light text.
            if (paleteMode == CalsavexPaleteMode.Light) {
                BackColor = CalsavexPalette.BasePalette.GrayLight;
                ForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            else {
                BackColor = CalsavexPalette.BasePalette.Graphite;
                ForeColor = CalsavexPalette.BasePalette.TextLight;
            }
            BorderStyle = BorderStyle.FixedSingle;
        }

        private void InitializeComponent() {
            this.SuspendLayout();
            this.KeyPress += new KeyPressEventHandler(NNumericBox_KeyPress);
            this.ResumeLayout(false);
        }

        private void NNumericBox_KeyPress(object sender, KeyPressEventArgs e) {
            // Keys marked as handled are dropped. Letters and symbols are therefore ignored, while
            // backspace and other control characters still work. Digits are whatever char.IsDigit
            // accepts.
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }
    }
}
