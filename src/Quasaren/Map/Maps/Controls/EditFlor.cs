/*
 * Shows one floor element in a MapEdit that sits beside a fixed-width left panel. Setting Flor
 * passes the element to the editor and repaints at once; a null value is stored but leaves the
 * editor on its previous element.
 */
namespace Quasaren.Map.Maps.Controls
{
    using System.ComponentModel;
    using System.Windows.Forms;
    using Quasaren.Map.Maps.Common;
    using Quasaren.Map.Maps.Elements;
    using Quasaren.Forms.NBase_GUI.CalsavexPalette;

    /// <summary>
    /// Edit flor.
    /// </summary>
    public class EditFlor : UserControl
    {
        private Flor flor;

        private Panel panel_control;
        private MapEdit mapEdit;

        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="EditFlor" /> class.
        /// </summary>
        public EditFlor()
        {
            this.InitializeComponent();
            this.panel_control.BackColor = BasePalette.DimGray;
        }

        /// <summary>
        /// Gets or sets the flor.
        /// </summary>
        /// <value>The flor.</value>
        public Flor Flor
        {
            get
            {
                return this.flor;
            }

            set
            {
                this.flor = value;
                if (this.flor != null)
                {
                    // The local exists because SetElement takes a ref argument; any reassignment
                    // it makes is not copied back to the flor field.
                    BaseElements linked = this.flor;
                    this.mapEdit.SetElement(ref linked);
                    this.Invalidate();
                    // Refresh invalidates and repaints at once, so the new floor shows before the
                    // setter returns.
                    this.Refresh();
                }
            }
        }

        /// <summary>
        /// Releases the resources used by the control.
        /// </summary>
        /// <param name="disposing">true to release managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the components container when it was created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// mapEdit is added before panel_control. WinForms docks the last-added control first, so
        /// the panel takes its 101-pixel left strip and mapEdit fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_control = new Panel();
            this.mapEdit = new MapEdit();
            this.SuspendLayout();
            //
            // panel_control
            //
            this.panel_control.BackColor = BasePalette.DimGray;
            this.panel_control.Dock = DockStyle.Left;
            this.panel_control.ForeColor = System.Drawing.Color.White;
            this.panel_control.Location = new System.Drawing.Point(0, 0);
            this.panel_control.Name = "panel_control";
            this.panel_control.Size = new System.Drawing.Size(101, 245);
            this.panel_control.TabIndex = 3;
            //
            // mapEdit
            //
            this.mapEdit.AllowDrop = true;
            this.mapEdit.AutoScroll = true;
            this.mapEdit.Dock = DockStyle.Fill;
            this.mapEdit.Location = new System.Drawing.Point(101, 0);
            this.mapEdit.Name = "mapEdit";
            this.mapEdit.Size = new System.Drawing.Size(495, 245);
            this.mapEdit.TabIndex = 4;
            //
            // EditFlor
            //
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.mapEdit);
            this.Controls.Add(this.panel_control);
            this.Name = "EditFlor";
            this.Size = new System.Drawing.Size(596, 245);
            this.ResumeLayout(false);
        }
    }
}
