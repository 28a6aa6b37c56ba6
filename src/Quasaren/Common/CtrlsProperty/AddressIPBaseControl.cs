/*
 * Edits an IPv4 address and port in four octet boxes and a port box, kept in step with an
 * AddressIP object. RefreshAdr copies the object into the boxes, and ApplyChanges parses the boxes
 * back into it. The AddrIP getter runs ApplyChanges, so reading the property commits whatever is
 * typed. KeyDown filtering lets only digits and deletion through, and a shared TextChanged handler
 * keeps the octets in 0–255 and raises AddressChanged.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Common.CtrlsProperty
{
    public partial class AddressIPBaseControl : UserControl
    {
        /// <summary>
        /// Backing store for AddrIP, null until assigned or until ApplyChanges creates one; reading
        /// it directly skips the getter's side effects.
        /// </summary>
        protected AddressIP addrIP = null;

        /// <summary>
        /// Raised by WriteToTextBox for Enter or Escape in any box; the key is then suppressed.
        /// </summary>
        public event KeyEventHandler EnterKeyPressed;
        public event KeyEventHandler EscapeKeyPressed;
        /// <summary>
        /// Raised after non-empty changes to an octet box, including those made by RefreshAdr and
        /// IfEmptySetDefault; changes to the port box do not raise it.
        /// </summary>
        public event EventHandler AddressChanged;

        protected virtual void OnAddressChanged(EventArgs e)
        {
            var handler = AddressChanged;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnEnterKeyPressed(KeyEventArgs e)
        {
            var handler = EnterKeyPressed;
            if (handler != null) handler(this, e);
        }

        protected virtual void OnEscapeKeyPressed(KeyEventArgs e)
        {
            var handler = EscapeKeyPressed;
            if (handler != null) handler(this, e);
        }

        public AddressIPBaseControl()
        {
            InitializeComponent();

            textBox5.BackColor = BasePalette.Gray1;
            textBox5.ForeColor = BasePalette.GrayLight;

            textBox4.BackColor = BasePalette.Gray1;
            textBox4.ForeColor = BasePalette.GrayLight;

            panel3.BackColor = BasePalette.GrayLight;

            textBox1.BackColor = BasePalette.Gray1;
            textBox1.ForeColor = BasePalette.GrayLight;

            panel2.BackColor = BasePalette.GrayLight;

            textBox2.BackColor = BasePalette.Gray1;
            textBox2.ForeColor = BasePalette.GrayLight;

            panel1.BackColor = BasePalette.GrayLight;

            textBox3.BackColor = BasePalette.Gray1;

            textBox3.ForeColor = BasePalette.GrayLight;
            // Replaces the designer captions with StaticTexts strings.
            SetTexts();
        }

        public AddressIPBaseControl(AddressIP address)
            : this()
        {
            // Uses the setter so the boxes are filled at once.
            AddrIP = address;
        }

        #region Properties

        public virtual AddressIP AddrIP
        {
            get
            {
                // Reading writes "0" into blank octet boxes and commits the typed values into
                // addrIP.
                IfEmptySetDefault();
                ApplyChanges();
                return addrIP;
            }
            set
            {
                // RefreshAdr then overwrites all five boxes from it, or clears them for null.
                addrIP = value;
                RefreshAdr();
            }
        }

        public string GetIpString()
        {
            IfEmptySetDefault();
            return string.Format("{0}.{1}.{2}.{3}", textBox1.Text, textBox2.Text, textBox3.Text, textBox4.Text);
        }

        private void IfEmptySetDefault()
        {
            if (string.IsNullOrEmpty(textBox1.Text)) textBox1.Text = "0";
            if (string.IsNullOrEmpty(textBox2.Text)) textBox2.Text = "0";
            if (string.IsNullOrEmpty(textBox3.Text)) textBox3.Text = "0";
            if (string.IsNullOrEmpty(textBox4.Text)) textBox4.Text = "0";
        }

        public bool IsPortVisible
        {
            get
            {
                return groupBoxPort.Visible;
            }
            set
            {
                groupBoxPort.Visible = value;
            }
        }

        public bool IsPortEnabled
        {
            get
            {
                return groupBoxPort.Enabled;
            }
            set
            {
                groupBoxPort.Enabled = value;
            }
        }

        #endregion

        // Określa zatwierdzenie zmian
        public virtual void ApplyChanges()
        {
            // A conversion that throws, e.g. Convert.ToByte on "256", is caught and leaves the
            // stored address as it was.
            try
            {
                IfEmptySetDefault();
                if (addrIP == null) addrIP = new AddressIP();
                // Boxes are written back only when no Domain is set.
                if (String.IsNullOrEmpty(addrIP.Domain))
                {
                    var iadr = new IPAddress
                        (new byte[]
                        {Convert.ToByte(textBox1.Text), Convert.ToByte(textBox2.Text), Convert.ToByte(textBox3.Text), Convert.ToByte(textBox4.Text)});

                    // A blank port box keeps the stored port.
                    addrIP.SetAddress(iadr, string.IsNullOrEmpty(textBox5.Text) ? addrIP.Port : Convert.ToInt32(textBox5.Text));
                }
            }
            catch (Exception)
            {
            }
        }

        // Określa czy wprowadzony znak jest cyfrą
        protected bool NumKeyFilter(Keys key)
        {
            if ((key >= Keys.D0 && key <= Keys.D9) ||
                (key >= Keys.NumPad0 && key <= Keys.NumPad9))
                return true;
            return false;
        }
        // Określa czy wprowadzony znak usuwa cyfrę
        protected bool DeletingKeyFilter(Keys key)
        {
            if (key == Keys.Back || key == Keys.Delete) return true;
            return false;
        }
        // Weryfikuje wprowadzony klawisz, aby j przekazać lub zignorować
        protected bool WriteToTextBox(TextBox tb, int lenMax, Keys key)
        {
            if (key == Keys.Enter) { OnEnterKeyPressed(new KeyEventArgs(key)); return false; }
            if (key == Keys.Escape) { OnEscapeKeyPressed(new KeyEventArgs(key)); return false; }

            bool delKey = DeletingKeyFilter(key);
            bool numKey = NumKeyFilter(key);

            // A typed digit replaces the selection, so the length limit does not apply.
            if (tb.SelectionLength > 0) return numKey | delKey;

            // At the limit only deletion passes: with "192" in an octet box (lenMax 3) a digit is
            // refused and Backspace is accepted.
            if (tb.Text.Length >= lenMax && !delKey) return false;

            // Any other key, such as a letter, returns false and the caller suppresses it.
            return numKey | delKey;
        }

        // Aktualizuje adres po uwzględnieniu zmian
        public void UpdateAdr()
        {
            ApplyChanges();
        }

        // Wpisuje adres na zakładkę
        public void RefreshAdr()
        {
            // Octet writes that change the text pass through the shared TextChanged handler and
            // raise AddressChanged.
            if (addrIP != null)
            {
                textBox1.Text = addrIP.AddrTbl[0].ToString();
                textBox2.Text = addrIP.AddrTbl[1].ToString();
                textBox3.Text = addrIP.AddrTbl[2].ToString();
                textBox4.Text = addrIP.AddrTbl[3].ToString();
                textBox5.Text = addrIP.Port.ToString();
            }
            else
            {
                textBox1.Text = "";
                textBox2.Text = "";
                textBox3.Text = "";
                textBox4.Text = "";
                textBox5.Text = "";
            }
        }

        protected virtual void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Three characters per octet; the 0–255 range is checked in textBox1_TextChanged.
            if (!WriteToTextBox((TextBox)sender, 3, e.KeyCode)) e.SuppressKeyPress = true;
        }

        protected virtual void textBox2_KeyDown(object sender, KeyEventArgs e)
        {
            if (!WriteToTextBox((TextBox)sender, 3, e.KeyCode)) e.SuppressKeyPress = true;
        }

        protected virtual void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (!WriteToTextBox((TextBox)sender, 3, e.KeyCode)) e.SuppressKeyPress = true;
        }

        protected virtual void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (!WriteToTextBox((TextBox)sender, 3, e.KeyCode)) e.SuppressKeyPress = true;
        }

        protected virtual void textBox5_TextChanged(object sender, EventArgs e)
        {
            
        }
        protected virtual void textBox5_KeyDown(object sender, KeyEventArgs e)
        {
            // The port box takes up to five characters.
            if (!WriteToTextBox((TextBox)sender, 5, e.KeyCode)) e.SuppressKeyPress = true;
        }

        public override string ToString()
        {
            // Returns the same fixed text whatever address is held.
            return "IP address configuration";
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            TextBox? editor = sender as TextBox;
            if (editor != null)
            {
                // An empty box is allowed while typing and raises no AddressChanged.
                if (string.IsNullOrEmpty(editor.Text))
                {
                    return;
                }

                // set valid value
                try
                {
                    var v = Convert.ToInt32(editor.Text);
                    if (v < 0 || v > 255)
                    {
                        // Name holds the box's last accepted text: an out-of-range value puts it
                        // back, e.g. Name "12" and typed "256" return the box to "12". Assigning
                        // Text re-enters this handler first.
                        editor.Text = editor.Name;
                    }
                    editor.Name = editor.Text;
                }
                catch
                {
                    // Text that Convert.ToInt32 cannot parse resets the box and its stored Name to
                    // "0".
                    editor.Text = "0";
                    editor.Name = "0";
                }

                OnAddressChanged(e);
            }
        }

        private void SetTexts()
        {
            groupBoxAddress.Text = StaticTexts.text_IPAddress;
            groupBoxPort.Text = StaticTexts.text_port; 
        }
    }
}
