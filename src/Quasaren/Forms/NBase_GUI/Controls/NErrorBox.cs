using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Enum;

namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// Read-only text box that shows an error message in the palette colours.
    /// </summary>
    public class NErrorBox : TextBox
    {
        [Description("Palete Mode"), Category("Calsavex")]
        public CalsavexPaleteMode PaleteMode
        {
            get { return paleteMode; }
            set
            {
                paleteMode = value;
                InitializeControlsColor();
            }
        }

        private CalsavexPaleteMode paleteMode;

        public NErrorBox()
            : base()
        {
            ReadOnly = true;
            InitializeControlsColor();
        }

        private void InitializeControlsColor()
        {
            if (paleteMode == CalsavexPaleteMode.Light)
            {
                BackColor = CalsavexPalette.BasePalette.GrayLight;
                ForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            else
            {
                BackColor = CalsavexPalette.BasePalette.Graphite;
                ForeColor = CalsavexPalette.BasePalette.TextOrange;
            }
            BorderStyle = BorderStyle.FixedSingle;
        }
    }
}
