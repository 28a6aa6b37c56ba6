using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
    public class ControlBase : UserControl
    {
        #region Component Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Applies the base palette after InitializeComponent, so these colors end up as the
        /// control's back and fore colors.
        /// </summary>
        public ControlBase()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Set base color palette.           
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows.Forms Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControlBase
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
            this.Name = "ControlBase";
            this.Size = new System.Drawing.Size(547, 339);
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
