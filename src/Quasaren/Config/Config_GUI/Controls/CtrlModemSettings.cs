/*
 * Lets the user edit the COM port and baud rate of a ModemSettings object, send a test SMS through
 * ATModemCom, and save the settings as XML through Storage. Assigning Settings loads its values
 * into the controls and clears the changed flag. The port and baud handlers then write each edit
 * straight back into that same object and set the flag, which IsChanged reports and Save clears.
 * The constructor must build the controls before Settings is assigned.
 */
using System;
using System.Windows.Forms;
using Quasaren.Globalizator;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Devices;
using Quasaren.Common.Enums.Devices;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
using static Quasaren.Common.Root;
using Quasaren.Common.Enums.LogSystem;
using static Quasaren.Vss.Configuration;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.FenvaZa;
using Quasaren.Common.Static;
using Seldelor.Utilities.Serializers;

namespace Quasaren.Config.Config_GUI.Controls
{
    public partial class CtrlModemSettings : ControlBase, IClose, ISave
    {
        private ModemSettings modemSettings = null;
        /// <summary>
        /// Set by the port and baud handlers; cleared by the Settings setter and by Save.
        /// </summary>
        bool changed = false;
        /// <summary>
        /// Shown when the help icon is clicked; text_ok is shown after a test SMS returns a blank
        /// result.
        /// </summary>
        public static string text_help = "Modem installed in operating system can use many different ports. Connection with modem doesn't garanteed SMS sending. In case of no SMS you should change com port number - check com list in device manager.";
        public static string text_ok = "Successful connection with device.";

        public CtrlModemSettings()
        {
            Quasaren.Globalizator.Globalizator.TranslateStaticStrings(typeof(CtrlModemSettings), "");
            InitializeComponent();
            ctrlNPicture_Test.BackColor = CalsavexPalette.BasePalette.DimGray;
            // The items are Baudrate enum names as strings, so the setter finds the selection by
            // Rate.ToString() and the handler turns it back into a value with Enum.TryParse.
            cbBaud.DataSource = Enum.GetNames(typeof(Quasaren.Common.Enums.Devices.Baudrate));
            SetTexts();
        }
        private void SetTexts()
        {
            label10.Text = StaticTexts.text_baudrate;
            nGroupBox_com.Text = StaticTexts.text_modemSettings;
        }
        public CtrlModemSettings(ModemSettings modemSettings)
            : this()
        {
            Settings = modemSettings;
        }

        public ModemSettings Settings
        {
            get
            {
                return this.modemSettings;
            }
            set
            {
                this.modemSettings = value;
                label21.Text = StaticTexts.text_comPort;
                numericUpDown_port.Value = modemSettings.ComPortNumber;
                // If the rate's name is not in the list, IndexOf returns -1 and the selection is
                // cleared.
                cbBaud.SelectedIndex = cbBaud.Items.IndexOf(this.modemSettings.Rate.ToString());
                changed = false;
            }
        }

        private void ctrlNPicture_Test_Click(object sender, EventArgs e)
        {
            String number = String.Empty;
            if (Quasaren.Forms.NBase_GUI.Forms.InputBox.ShowDialog(StaticTexts.text_phoneNumber, StaticTexts.text_phoneNumber + " (+xx xxx xxx xxx)", ref number) == DialogResult.OK)
            {
                Cursor = Cursors.WaitCursor;
                string result = "";
                // A malformed number is reported as error text and the modem is never contacted.
                if (!IsPhoneNumber(number))
                    result = StaticTexts.text_WrongPhoneNumber;
                else
                    result = ATModemCom.Instance.SendSMS(number, "QUASAREN test", modemSettings.ComPortNumber, modemSettings.Rate);
                // An empty or whitespace result counts as success; any other text is shown as the
                // error message.
                if (string.IsNullOrWhiteSpace(result))
                {
                    Cursor = Cursors.Default;
                    NMessageBox.ShowF(text_ok);
                }
                else
                {
                    Cursor = Cursors.Default;
                    NMessageBox.ShowF(StaticTexts.text_CaptionError + ": " + result);
                }
            }
        }

        private bool IsPhoneNumber(string number)
        {
            // Spaces are removed first, so "+48 123 456" passes, while input made only of spaces
            // becomes empty and fails. Only digits and '+' are accepted, at any position.
            number = number.Replace(" ", "");
            if (string.IsNullOrWhiteSpace(number))
                return false;
            foreach (var c in number)
                if (c != '1' && c != '2' && c != '3' && c != '4' && c != '5' && c != '6' && c != '7' && c != '8' && c != '9' && c != '0' && c != '+')
                    return false;
            return true;
        }

        private void numericUpDown_port_ValueChanged(object sender, EventArgs e)
        {
            if (modemSettings != null)
            {
                changed = true;
                modemSettings.ComPortNumber = ((int)numericUpDown_port.Value);
            }
        }

        private void cbBaud_SelectedIndexChanged(object sender, EventArgs e)
        {
            Baudrate bd;
            // SelectedItem is null when nothing is selected; TryParse then returns false and the
            // settings are left unchanged.
            if (Enum.TryParse((string)cbBaud.SelectedItem, out bd))
            {
                if (modemSettings != null)
                {
                    changed = true;
                    modemSettings.Rate = bd;
                }
            }
        }

        public bool IsChanged()
        {
            return changed;
        }

        /// <summary>
        /// Always returns false; nothing is undone.
        /// </summary>
        public bool Reset()
        {
            return false;
        }

        /// <summary>
        /// Each get returns a new empty node, and the setter ignores its value.
        /// </summary>
        public TreeNode Node
        {
            get
            {
                return new TreeNode();
            }
            set
            {
            }
        }

        public string GetInfoChange()
        {
            return "";
        }

        public bool Save()
        {
            // The flag is cleared and the change logged before the write, whatever Storage.Save
            // returns.
            changed = false;
            LogSystemObject.AddLogApplication(StaticTexts.text_ModemConfigChanged,
                Quasaren.Vss.Enums.Priority.SystemMessageImportant,
                LogType.QuasarenConfigGUI,
                BaseQuasarenRoot.CurrentLogin,
                null);
            // Returns Storage.Save's result for the whole Settings object serialized as XML.
            return Storage.Save(Settings, SerializationMethod.Xml);
        }

        private void pictureBox_helpKeyProduct_Click(object sender, EventArgs e)
        {
            Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(CtrlModemSettings.text_help);
        }
    }
}
