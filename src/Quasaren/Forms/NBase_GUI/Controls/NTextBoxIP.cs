namespace Quasaren.Forms.NBase_GUI.Controls {
    using Quasaren.Forms.NBase_GUI.Enum;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    /// <summary>
    /// Text box for an IPv4 address (with WithPort, "address:port"). Only digits, dots, control
    /// keys and, with WithPort, a colon can be typed; IsIPv4 tells whether the text is a valid
    /// address.
    /// </summary>
    public class NTextBoxIP : TextBox {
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

        [Description("WithPort"), Category("Calsavex")]
        public bool WithPort { get; set; }

        public NTextBoxIP()
            : base() {
            this.MaxLength = 21;
            this.KeyPress += new KeyPressEventHandler(NTextBoxIP_KeyPress);
        }

        private void InitializeControlsColor() {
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

        private void NTextBoxIP_KeyPress(object sender, KeyPressEventArgs e) {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || e.KeyChar == '.' || (WithPort && e.KeyChar == ':'));
        }

        /// <summary>
        /// Four dot-separated numbers of 0 to 255; with WithPort an optional ":port" of 0 to 65535.
        /// </summary>
        public bool IsIPv4() {
            string address = Text.Trim();
            if (WithPort) {
                int colon = address.IndexOf(':');
                if (colon >= 0) {
                    if (!ushort.TryParse(address.Substring(colon + 1), NumberStyles.None, CultureInfo.InvariantCulture, out _)) return false;
                    address = address.Substring(0, colon);
                }
            }
            string[] parts = address.Split('.');
            if (parts.Length != 4) return false;
            foreach (string part in parts) {
                if (part.Length == 0 || part.Length > 3) return false;
                if (!byte.TryParse(part, NumberStyles.None, CultureInfo.InvariantCulture, out _)) return false;
            }
            return true;
        }
    }
}
