/*
 * Combines an IPv4 text box and a numeric port box into one control that reports its value as an
 * AddressIP, built from the address text plus ":port" when the port box is not empty. Every
 * address edit re-runs an IPv4 check that shows or clears an ErrorProvider mark beside the box.
 * WithPort and the Port setter both drive the port box's visibility, so whichever is set last
 * wins. PaleteMode pushes the chosen palette down to both inner boxes.
 */
using Quasaren.Forms.NBase_GUI.Enum;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa.Controls
{
    public class NBoxIP : NBaseControl
    {
        private CalsavexPaleteMode paleteMode;
        private bool withPort = false;

        protected NTextBoxIP cAddress;
        protected NNumericBox cPort;
        private ErrorProvider epAddress;

        public NBoxIP()
        {
            InitializeComponent();
            // Wired after InitializeComponent, so the designer's initial address text does not
            // trigger validation.
            cAddress.TextChanged += _Validating;
        }
        public string AddressWithPort
        {
            get
            {
                return cAddress.Text;
            }
        }
        public Common.Base.AddressIP AddressIP
        {
            get
            {
                // Throws before any parsing when the address text is not IPv4; further format
                // errors come from the AddressIP constructor.
                if (!cAddress.IsIPv4()) throw new Exception("IsIPv4 is not valid");
                Common.Base.AddressIP ret;
                string addr = cAddress.Text;
                if (cPort.Text != string.Empty)
                    addr += ':' + cPort.Text;

                try
                {
                    ret = new Common.Base.AddressIP(addr);
                }
                catch (Exception e)
                {
                    throw e;
                }

                return ret;
            }
            set
            {
                cAddress.Text = value.GetAddress();
                cPort.Text = value.Port.ToString();
            }
        }
        public ushort Port
        {
            set
            {
                // Zero hides the port box but still writes "0" into it, so AddressIP would then
                // append ":0".
                if (value == 0)
                    cPort.Visible = false;
                else cPort.Visible = true;
                cPort.Text = value.ToString();
            }
        }
        private void InitializeControlsColor()
        {
            if (paleteMode == CalsavexPaleteMode.Calsavex)
            {
                cAddress.PaleteMode = CalsavexPaleteMode.Calsavex;
                cPort.PaleteMode = CalsavexPaleteMode.Calsavex;
            }
            else
            {
                cAddress.PaleteMode = CalsavexPaleteMode.Metro;
                cPort.PaleteMode = CalsavexPaleteMode.Metro;
                // Only the Metro branch changes this control's background; Calsavex leaves the
                // current BackColor as it is.
                this.BackColor = BasePalette.Graphite;
            }
        }
        
        [Description("WithPort"), Category("Calsavex")]
        public bool WithPort
        {
            get { return withPort; }
            set
            {
                withPort = value;
                cPort.Visible = withPort;
            }
        }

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

        private void _Validating(object sender, EventArgs e)
        {
            if (!cAddress.IsIPv4())
                epAddress.SetError(cAddress, "Number format error");
            else
                epAddress.Clear();
        }

        private IContainer components = null;
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.cPort = new NNumericBox();
            this.cAddress = new NTextBoxIP();
            this.epAddress = new ErrorProvider(this.components);
            ((ISupportInitialize)(this.epAddress)).BeginInit();
            this.SuspendLayout();
            // 
            // cPort
            // 
            this.cPort.BackColor = Color.FromArgb(230, 230, 230);
            this.cPort.BorderStyle = BorderStyle.FixedSingle;
            this.cPort.ForeColor = Color.FromArgb(50, 50, 50);
            this.cPort.Location = new Point(153, 0);
            this.cPort.MaxLength = 6;
            this.cPort.Name = "cPort";
            this.cPort.PaleteMode = CalsavexPaleteMode.Calsavex;
            this.cPort.Size = new Size(50, 21);
            this.cPort.TabIndex = 1;
            // 
            // cAddress
            // 
            this.cAddress.BackColor = Color.FromArgb(100, 100, 100);
            this.cAddress.BorderStyle = BorderStyle.FixedSingle;
            this.cAddress.ForeColor = Color.FromArgb(215, 215, 215);
            this.cAddress.Location = new Point(0, 0);
            this.cAddress.Name = "cAddress";
            this.cAddress.PaleteMode = CalsavexPaleteMode.Metro;
            this.cAddress.Size = new Size(100, 21);
            this.cAddress.TabIndex = 0;
            this.cAddress.Text = "127.0.0.1";
            this.cAddress.WithPort = false;
            // 
            // epAddress
            // 
            this.epAddress.ContainerControl = this;
            // 
            // NBoxIP
            // 
            this.Controls.Add(this.cPort);
            this.Controls.Add(this.cAddress);
            this.Cursor = Cursors.Default;
            this.Name = "NBoxIP";
            this.Size = new Size(209, 20);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
