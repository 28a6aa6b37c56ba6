/*
 * Fixes the dark look of dockable content windows built on DockContent. The constructor writes the
 * colors and the Tahoma font to the base properties, and the overrides of BackColor, Font and
 * ForeColor return those values while discarding anything assigned through them. The color and
 * font assignments in InitializeComponent and the this. writes in the constructor therefore have
 * no effect, while ClientSize, Name, TabText and Text set there still apply.
 */
using WeifenLuo.WinFormsUI.Docking;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
    public class FormBaseDock : DockContent
    {
        #region Component Designer

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public FormBaseDock()
        {
            this.components = null;
            this.InitializeComponent();
            // These are dropped by the empty setters below, so the font and colors that take
            // effect are the base writes that follow, which give a 119 gray fore color.
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            base.BackColor = CalsavexPalette.BasePalette.Graphite;
            base.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            base.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
        }

        #region Only to change hiden proproates to hidd o.d.
        /// <summary>
        /// Base color.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            // Ignores the value, so any assignment through this property, by the designer or a
            // caller, is lost; only base.BackColor writes reach the control.
            set
            {
            }
        }
        /// <summary>
        /// Font.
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
        /// Fore color.
        /// </summary>
        public override System.Drawing.Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            // Ignores the value as well: reads keep returning the 119 gray set in the constructor
            // unless a subclass writes base.ForeColor.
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
                if (this.components != null)
                {
                    this.components.Dispose();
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
            // FormBaseDock
            // 
            this.BackColor = CalsavexPalette.BasePalette.Graphite;
            this.ClientSize = new System.Drawing.Size(610, 368);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = CalsavexPalette.BasePalette.GraySelect;
            this.Name = "FormBase";
            this.TabText = "FormBase";
            this.Text = "FormBase";
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
