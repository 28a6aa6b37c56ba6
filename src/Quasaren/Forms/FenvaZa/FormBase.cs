/*
 * Gives forms a fixed dark look. The constructor writes the colors and the Tahoma font straight to
 * the base properties, and the overrides of BackColor, Font and ForeColor return those base values
 * while their setters discard every assignment. Assignments made through these properties, whether
 * in InitializeComponent, in the constructor or by subclasses and callers, leave the look
 * unchanged; only writes through base take effect.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
    public class FormBase : Form
    {
        #region Component Designer

        /// <summary> 
        ///    Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormBase()
        {
            this.InitializeComponent();
            // These calls go through the empty overriding setters and are dropped, so the
            // effective values come from the base assignments below, which makes the fore color
            // the 119 gray.
            this.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            base.BackColor = CalsavexPalette.BasePalette.Graphite;
            base.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            base.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
        }

        #region Only to change hiden proproates to hidd o.d.
        /// <summary>
        /// Background color
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // Discards the value, so a back color set by the designer or a caller is ignored; it
            // can change only through base.BackColor.
            set
            {
            }
        }
        /// <summary>
        /// Font
        /// </summary>
        public override System.Drawing.Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
            }
        }
        /// <summary>
        /// Forecolor
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
            }
        }
        #endregion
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


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FormBase
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(463, 254);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            this.Name = "FormBase";
            this.Text = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
