/*
 * Base user control that pins its background, font and text colour. The constructor writes them
 * through base, and the overridden properties drop every later assignment, so designer, callers
 * and derived controls cannot change them.
 */
using System.Drawing;
using System.Windows.Forms;

using Quasaren.Forms.NBase_GUI.CalsavexPalette;
namespace Quasaren.Forms.FenvaZa.Controls
{
    public partial class ControlBase : UserControl
    {
        public ControlBase()
        {
            InitializeComponent();

            BackColor = BasePalette.Transparent;
            ForeColor = BasePalette.Gainsboro;

            //--- Nadanie gzolnego fonta i kolorów ---
            base.BackColor = BasePalette.Transparent;
            // A generic sans-serif face at 8.25 pt replaces the Tahoma font that the designer code
            // asks for.
            base.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point);
            base.ForeColor = System.Drawing.Color.Gainsboro;
        }

        /// <summary>
        /// The setters are empty, so these three properties keep whatever the constructor stored
        /// through base.
        /// </summary>
        public override Color BackColor { get => base.BackColor; set { } }
        public override Font Font { get => base.Font; set { } }
        public override Color ForeColor { get => base.ForeColor; set { } }
    }//public partial class ControlBase : UserControl
}//namespace Quasaren.Forms.FenvaZa.Controls
