using Quasaren.Forms.NBase_GUI.Enum;
using System.ComponentModel;


namespace Quasaren.Forms.NBase_GUI.Controls
{
    /// <summary>
    /// GUI-object from Calsavex.BaseGUI. Base Control.
    /// </summary>
    public class NBaseControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The constructor does not apply this mode. The colours come from InitializeComponent
        /// until PaleteMode is set.
        /// </summary>
        CalsavexPaleteMode paleteMode = CalsavexPaleteMode.Dark;
        /// <summary>
        /// Main constructor.
        /// </summary>
        public NBaseControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Palete Mode
        /// </summary>
        [Description("Palete Mode")]
        [Category("Calsavex")]
        public CalsavexPaleteMode PaleteMode
        {
            get { return paleteMode; }
            set
            {
                paleteMode = value;
                // Colours are reapplied on every set, even when the value is unchanged, so this
                // also overrides colours that were set directly.
                InitializeControlsColor();
            }
        }
        /// <summary>
        /// Enable Calsavex Color Palete with <paramref name="paleteMode"/>mode.
        /// </summary>
        void InitializeControlsColor()
        {
            // Every mode other than Light uses the dark colours.
            if (this.paleteMode == CalsavexPaleteMode.Light)
            {
                this.BackColor = CalsavexPalette.BasePalette.GrayLight;
                this.ForeColor = CalsavexPalette.BasePalette.TextDark;
            }
            else
            {
                this.BackColor = CalsavexPalette.BasePalette.Graphite;
                this.ForeColor = CalsavexPalette.BasePalette.TextLight;
            }
        }


        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NBaseControl
            //             
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.Name = "NBaseControl";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
