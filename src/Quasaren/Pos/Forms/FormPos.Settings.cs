/*
 * Shows the settings of the device selected in lbPosType in the form's controls, and writes each
 * edit straight back into that same Pos object. Almost every handler first checks that something
 * is selected, so edits change only the in-memory objects until Save_pos runs.
 * comboBoxPosType_SelectedIndexChanged turns the shown type name into a stored type code and picks
 * which panel to show. Syntax_default builds a SQL LIKE filter fragment. CopyPos merges one device
 * list into another by Id. The save handlers stop the POS engine, save, restart it and refresh the
 * list, and in server mode they also tell clients about the update.
 */
using Microsoft.VisualBasic;
using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Static;
using Quasaren.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Pos;
using Quasaren.Pos.Controls;
using Quasaren.Pos.PosDevice;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using static Quasaren.Common.Static.StaticTexts;
namespace Quasaren.Pos.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    /// @brief FormPos class
    public partial class FormPos : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Copies the selected THERMAL device's settings into the controls. The transport radio
        /// button is chosen in the order COM, UDP, TCP, and the first flag that is set wins. If no
        /// flag is set, the radio buttons keep their state. Nothing happens when the selection is
        /// not a Pos.
        /// </summary>
        public void SetTHERMALControls()
        {
            if (lbPosType.SelectedItem as Pos != null)
            {
                if ((lbPosType.SelectedItem as Pos).IsComDevice)
                    radioButtonCOM.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsUDPDevice)
                    radioButtonUDP.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsTCPDevice)
                    radioButtonTCP.Checked = true;

                // SetComboSpeed runs before the port and colour fields are filled in, so the speed
                // list is set up before the stored values are selected in the controls.
                SetComboSpeed();
                comboBoxCOM.SelectedItem = (lbPosType.SelectedItem as Pos).Com._PortName;
                // The eight thermal colour and operation-type settings are handed to
                // ctrlPosEvents1 one by one. A new thermal setting needs its own line here to
                // appear in the editor.
                ctrlPosEvents1.ProductName = (lbPosType.SelectedItem as Pos).ThermalColorsName;
                ctrlPosEvents1.Price = (lbPosType.SelectedItem as Pos).ThermalColorsPrice;
                ctrlPosEvents1.Val = (lbPosType.SelectedItem as Pos).ThermalColorsValue;
                ctrlPosEvents1.Count = (lbPosType.SelectedItem as Pos).ThermalColorsCount;
                ctrlPosEvents1.Cashier = (lbPosType.SelectedItem as Pos).ThermalColorsCashier;
                ctrlPosEvents1.CashRegister = (lbPosType.SelectedItem as Pos).ThermalColorsCashMachine;
                ctrlPosEvents1.Storno = (lbPosType.SelectedItem as Pos).ThermalColorsStorno;
                ctrlPosEvents1.SelectedOperation = (lbPosType.SelectedItem as Pos).ThermalColorsOperationType;
            }
        }

        /// <summary>
        /// Fills the channel list and the ANPR controls for a plate-reader device. With IsANPR2 the
        /// values come from ANPR2_Settings, including a channel list taken from its communication
        /// settings. Without it, the list is fixed at two channels and the values come from the
        /// NumberOk* properties. The IP text box is filled in both cases.
        /// </summary>
        private void SetNUMBEROKControls(bool IsANPR2 = false)
        {
            if (lbPosType.SelectedItem as Pos != null)
            {
                if ((lbPosType.SelectedItem as Pos).IsComDevice)
                    radioButtonCOM.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsUDPDevice)
                    radioButtonUDP.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsTCPDevice)
                    radioButtonTCP.Checked = true;
                txtIp.Text = (lbPosType.SelectedItem as Pos).Lan._IpAddress;

                if (IsANPR2)
                {
                    var settings = (lbPosType.SelectedItem as Pos).ANPR2_Settings;
                    // The list is cleared before AddRange so that calling this again does not add
                    // the items twice.
                    this.cbChannel.Items.Clear();
                    this.cbChannel.Items.AddRange(settings.CommunicationSettings.AvailableChannels);
                    // ChannelNumber is used as a zero-based index into AvailableChannels. A value
                    // outside that list makes the WinForms ComboBox throw
                    // ArgumentOutOfRangeException.
                    this.cbChannel.SelectedIndex = settings.CommunicationSettings.ChannelNumber;
                    cANPR.InitializeConnection(settings.OCRSettings);
                    ctrlANPREvents.Initialize(settings.OCRHighlightSettings);
                }
                else
                {
                    this.cbChannel.Items.Clear();
                    // NUMBER-OK devices always offer exactly two channels, so NumberOkChannel is
                    // expected to be 0 or 1, or -1 for no selection.
                    this.cbChannel.Items.AddRange(new string[] { "1", "2" });
                    this.cbChannel.SelectedIndex = (lbPosType.SelectedItem as Pos).NumberOkChannel;
                    ctrlANPREvents.Plate = (lbPosType.SelectedItem as Pos).NumberOkColorsPlateValue;
                    ctrlANPREvents.Country = (lbPosType.SelectedItem as Pos).NumberOkColorsCountryValue;
                    ctrlANPREvents.IsAllowed = (lbPosType.SelectedItem as Pos).NumberOkColorsAllowedValue;
                    ctrlANPREvents.Access = (lbPosType.SelectedItem as Pos).NumberOkColorsAccessValue;
                    ctrlANPREvents.Direction = (lbPosType.SelectedItem as Pos).NumberOkColorsDirectionValue;
                    ctrlANPREvents.Enabled = (lbPosType.SelectedItem as Pos).NumberOkColorsEnabledValue;
                    // Here the whole Pos is passed to InitializeConnection, while the ANPR-2
                    // branch passes only its OCR settings.
                    cANPR.InitializeConnection(lbPosType.SelectedItem as Pos);
                }
            }
        }
        /// <summary>
        /// A video-analytics device shows only its transport radio and its LAN port. The same COM,
        /// UDP, TCP order is used as in the other Set*Controls methods.
        /// </summary>
        private void SetVideoAnalyticsControls()
        {
            if (lbPosType.SelectedItem as Pos != null)
            {
                if ((lbPosType.SelectedItem as Pos).IsComDevice)
                    radioButtonCOM.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsUDPDevice)
                    radioButtonUDP.Checked = true;
                else if ((lbPosType.SelectedItem as Pos).IsTCPDevice)
                    radioButtonTCP.Checked = true;
                
                // NumericUpDown throws ArgumentOutOfRangeException if the stored port is outside
                // the control's Minimum and Maximum.
                numericUpDownPort.Value = (decimal)(lbPosType.SelectedItem as Pos).Lan._Port;
            }
        }

        /// <summary>
        /// Gives the chosen COM port to the selected device only if no other device already uses
        /// it. Other devices are told apart from the selected one by Name, not by reference, and a
        /// port name of a single space counts as unassigned. If the port is taken, the device keeps
        /// its old port. The warning is then shown only when the program is not in client mode.
        /// </summary>
        private void comboBoxCOM_SelectedIndexChanged(object sender, System.EventArgs e)
        {
             if (lbPosType.SelectedItem != null)
               {

                var wasContained = false;
                // This checks every other device. For example, if device "A" has COM3 and the user
                // picks COM3 for device "B", then wasContained becomes true and B's port stays as
                // it was.
                foreach (Pos p in lbPosType.Items)
                {
                    Pos tmp = (Pos)lbPosType.SelectedItem;
                    if (p.Name != tmp.Name)
                    {
                        if (p.Com._PortName != " ")
                        {
                            if (p.Com._PortName == comboBoxCOM.SelectedItem.ToString())
                            {
                                wasContained = true;
                            }
                        }
                    }
                }

                if (wasContained==false)
                    (lbPosType.SelectedItem as Pos).Com._PortName = comboBoxCOM.SelectedItem.ToString();
                  
                else
                {  
                    // tylko na serwerze wyswietlaj taki komunikat
                   if(Quasaren.Common.Root.IsClientMode !=true)
                   NMessageBox.ShowF(text_thisComPortIsInUse, true);
                }

            }
        }

        /// <summary>
        /// Convert.ToInt32 turns the chosen baud-rate text into the number stored on the device.
        /// This relies on every item in comboBoxBaudrate being numeric text.
        /// </summary>
        private void comboBoxBaudrate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).Com._BaudRate = Convert.ToInt32(comboBoxBaudrate.SelectedItem.ToString());
        }

        /// <summary>
        /// The IP text is stored exactly as typed, on every keystroke, with no format check. The
        /// value is checked, if at all, where it is used.
        /// </summary>
        private void textBoxIp_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).Lan._IpAddress = txtIp.Text;
        }

        /// <summary>
        /// The decimal value is cast to int, which drops any fraction. The port is stored on every
        /// change of the spinner.
        /// </summary>
        private void numericUpDownPort_ValueChanged(object sender, System.EventArgs e)
        {

            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).Lan._Port = (int)numericUpDownPort.Value;
        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// @brief HighLight char logs to uiform
        private void textBoxHighLight2(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).HighLihgt = textBoxHighLight.Text;
        }

        /// <summary>
        /// The new-line character is taken from the first character of textBoxNewLineChar. If the
        /// text is empty, the stored character stays unchanged.
        /// </summary>
        private void textBoxNewLineChar_TextChanged(object sender, System.EventArgs e)
        {
            // An empty box is skipped, so clearing the text does not reset the stored character.
            // Only the first character is used: typing "ab" stores 'a'.
            if (lbPosType.SelectedItem != null && textBoxNewLineChar.Text.Length > 0) 
            {  
                char tempChar = textBoxNewLineChar.Text[0];
                (lbPosType.SelectedItem as Pos).NewLineChar = tempChar;
            }

            //naprawa uszkodzonego textboxa po zmiane znaku parsowania zdarzeń
            int i = 0;
            // The index is saved before Refresh_PosList and set again afterwards, so the same
            // entry is selected after the list is rebuilt. This also runs with no selection, and
            // then -1 is restored.
            i = lbPosType.SelectedIndex;
            Refresh_PosList();
            lbPosType.SelectedIndex = i;
        }

        /// <summary>
        /// Handles a change of device type in three steps. First it maps the shown name to the
        /// stored code: text_default becomes "Default", text_numberokCombo becomes "NUMBER-OK", and
        /// that text plus " 2" becomes "ANPR-2". Then it shows the matching panel, based on the
        /// combo text alone, even with no device selected. Finally, for TCP devices, it shows the
        /// communication settings for the stored type. Text that matches none of these leaves
        /// PosType unchanged and shows no panel.
        /// </summary>
        private void comboBoxPosType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                if (comboBoxPosType.SelectedItem.ToString() == text_default)
                    (lbPosType.SelectedItem as Pos).PosType = "Default";
                else if(comboBoxPosType.SelectedItem.ToString() == "POSNET")
                    (lbPosType.SelectedItem as Pos).PosType = "POSNET";
                else if (comboBoxPosType.SelectedItem.ToString() == "THERMAL")
                    (lbPosType.SelectedItem as Pos).PosType = "THERMAL";
                else if (comboBoxPosType.SelectedItem.ToString() == text_numberokCombo)
                    (lbPosType.SelectedItem as Pos).PosType = "NUMBER-OK";
                else if (comboBoxPosType.SelectedItem.ToString() == text_numberokCombo + " 2")
                    (lbPosType.SelectedItem as Pos).PosType = "ANPR-2";
                else if (comboBoxPosType.SelectedItem.ToString() == videoAnalyticsName)
                    (lbPosType.SelectedItem as Pos).PosType = videoAnalyticsName;

            // This step reads the combo text, not the stored PosType. So the panel changes even
            // when lbPosType has no selection.
            if (comboBoxPosType.SelectedItem.ToString() == "POSNET")
                ShowPOSNETControls();
            else if (comboBoxPosType.SelectedItem.ToString() == text_default)
                ShowDefaultControls();
            else if (comboBoxPosType.SelectedItem.ToString() == "THERMAL")
                ShowTHERMALControls();
            else if (comboBoxPosType.SelectedItem.ToString() == text_numberokCombo)
                ShowNUMBEROKControls();
            else if (comboBoxPosType.SelectedItem.ToString() == text_numberokCombo + " 2")
                Show_ANPR_2();
            else if (comboBoxPosType.SelectedItem.ToString() == videoAnalyticsName)
                ShowVideoAnalyticsControls();


            // This step reads the PosType just stored, so it depends on the mapping above. The
            // communication configuration is shown only when the device is a TCP device.
            if (lbPosType.SelectedItem != null)
            {
                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == "Default" && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration("Default");

                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == "POSNET" && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration("POSNET");

                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == "THERMAL" && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration("THERMAL");

                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == "NUMBER-OK" && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration("NUMBER-OK");

                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == "ANPR-2" && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration("ANPR-2");

                if (((Pos)(lbPosType.SelectedItem as Pos)).PosType == videoAnalyticsName && ((Pos)(lbPosType.SelectedItem as Pos)).IsTCPDevice)
                    ShowComunicationConfiguration(videoAnalyticsName);
            }
            // refresh_textColor runs last, after the type and the panels have been updated.
            refresh_textColor();

        }

        /// <summary>
        /// The three transport radio handlers all call Lan_Com_control_switch. Moving the check
        /// from one button to another raises CheckedChanged on both, so the switch runs twice.
        /// </summary>
        private void radioButtonCOM_CheckedChanged(object sender, System.EventArgs e)
        {

            Lan_Com_control_switch();
        }

        private void radioButtonUDP_CheckedChanged(object sender, System.EventArgs e)
        {
            Lan_Com_control_switch();
        }

        private void radioButtonTCP_CheckedChanged(object sender, System.EventArgs e)
        {
            Lan_Com_control_switch();
        }

        /// <summary>
        /// Turns a search text into a SQL condition on raw_line.line that is appended to a WHERE
        /// clause, so it always starts with " and ". A '*' becomes the SQL wildcard '%', and a
        /// single quote is doubled to fit inside the quoted literal. Each pattern is wrapped in '%'
        /// unless it already starts or ends with one. For example, "*" stays "%", and "abc" becomes
        /// "%abc%".
        /// </summary>
        private string Syntax_default(string command)
        {
            string commandToMatch = "";
            string[] words;
            string temp = "";

            // A ';' splits the text into alternatives that are joined with " or ". For example,
            // "ab;c*d" gives " and (raw_line.line like '%ab%' or raw_line.line like '%c%d%')". The
            // brackets keep the alternatives inside the preceding condition.
            if (command.Contains(';') && command.Length > 2)
            {  //występuje wiele słów kluczy
                words = command.Split(';');

                commandToMatch = " and ";
                foreach (var item in words)
                {
                    // " or " is added only for items whose text differs from the first item, and
                    // only once some pattern has been built.
                    if (item != words[0])
                    {
                        if (temp.Length > 0)
                            commandToMatch += " or ";
                    }

                    if (item != null && item.Length > 0)
                    {
                        temp = item.Replace("*", "%").Replace("'", "''");
                        if (!(temp[0] == '%'))
                        {
                            temp = "%" + temp;
                        }
                        if (!(temp[temp.Length - 1] == '%'))
                        {
                            temp += "%";
                        }
                    }
                    if (temp.Length > 0)
                        commandToMatch += "raw_line.line like '" + temp + "'";
                }

                // A length of exactly 5 means nothing was added after " and ", for example for
                // ";;;". The code then falls through to the single-pattern path, which gives
                // "%;;;%".
                if (commandToMatch.Length == 5)
                    commandToMatch = "";
                else
                    commandToMatch = commandToMatch.Insert(5, "(") + ")";
            }
            // The single-pattern path also runs when the ';' branch built nothing. An empty
            // command gives " and raw_line.line like '' ". This form ends with a space, while the
            // multi-pattern form does not.
            if (commandToMatch == "")
            { // występuje pojedyncze słowo

                if (command != null && command.Length > 0)
                {
                    command = command.Replace("*", "%").Replace("'", "''");
                    if (!(command[0] == '%'))
                    {
                        command = "%" + command;
                    }
                    if (!(command[command.Length - 1] == '%'))
                    {
                        command += "%";
                    }
                }

                commandToMatch = " and raw_line.line like '" + command + "' ";
            }

            return commandToMatch;
        }

        /// <summary>
        /// Merges the devices in from into to by Id. A device already in to has its connection,
        /// type, colour and event settings overwritten in place. A device not yet in to is added as
        /// a copy made by StaticTools.CopyPosObject. Afterwards, every device in to whose Id is
        /// missing from Pos_current is removed, so Pos_current, not from, decides which devices
        /// remain.
        /// </summary>
        public void CopyPos(List<Pos> from, List<Pos> to)
        {
            foreach (Pos item in from)
            {
                // findPosById is called again for each field, so the list is searched once per
                // assigned property.
                if (findPosById(to, item.Id) != null)
                {
                    findPosById(to, item.Id).Id = item.Id;
                    findPosById(to, item.Id).QuasarenId = item.QuasarenId;
                    findPosById(to, item.Id).Id = item.Id;
                    findPosById(to, item.Id).Name = item.Name;
                    findPosById(to, item.Id).Lan._IpAddress = item.Lan._IpAddress;
                    findPosById(to, item.Id).Lan._Port = item.Lan._Port;
                    findPosById(to, item.Id).Com._BaudRate = item.Com._BaudRate;
                    findPosById(to, item.Id).Com._DataBits = item.Com._DataBits;
                    findPosById(to, item.Id).Com._Parity = item.Com._Parity;
                    findPosById(to, item.Id).Com._PortName = item.Com._PortName;
                    findPosById(to, item.Id).Com._StopBits = item.Com._StopBits;
                    findPosById(to, item.Id).StreamId = new List<long>();
                    findPosById(to, item.Id).StreamId = item.StreamId;
                    findPosById(to, item.Id).IgnoredList = new List<string>();
                    findPosById(to, item.Id).IgnoredList = item.IgnoredList;
                    findPosById(to, item.Id).IsComDevice = item.IsComDevice;
                    findPosById(to, item.Id).IsUDPDevice = item.IsUDPDevice;
                    findPosById(to, item.Id).IsTCPDevice = item.IsTCPDevice;
                    findPosById(to, item.Id).NewLineChar = item.NewLineChar;
                    findPosById(to, item.Id).ReceiptsEndLine = item.ReceiptsEndLine;
                    findPosById(to, item.Id).ReceiptsStartLine = item.ReceiptsStartLine;
                    findPosById(to, item.Id).PosType = item.PosType;
                    findPosById(to, item.Id).HighLihgt = item.HighLihgt;
                    findPosById(to, item.Id).colorEventRule = item.colorEventRule;
                    findPosById(to, item.Id).triggerEventRule = item.triggerEventRule;
                    findPosById(to, item.Id).ColorsCena = item.ColorsCena;
                    findPosById(to, item.Id).ColorsWartosc = item.ColorsWartosc;
                    findPosById(to, item.Id).ColorsRabat = item.ColorsRabat;
                    findPosById(to, item.Id).ColorsRabatTyp = item.ColorsRabatTyp;
                    findPosById(to, item.Id).ColorsKasjer = item.ColorsKasjer;
                    findPosById(to, item.Id).ColorsNazwaTowaru = item.ColorsNazwaTowaru;
                    findPosById(to, item.Id).ColorsPLU = item.ColorsPLU;
                    findPosById(to, item.Id).ColorsZakonczone = item.ColorsZakonczone;
                    findPosById(to, item.Id).ColorsRozpoczecie = item.ColorsRozpoczecie;
                    findPosById(to, item.Id).ColorsAnulowane = item.ColorsAnulowane;
                    findPosById(to, item.Id).ColorsLogowanie = item.ColorsLogowanie;
                    findPosById(to, item.Id).ColorsWylogowanie = item.ColorsWylogowanie;
                    findPosById(to, item.Id).ColorsWplata = item.ColorsWplata;
                    findPosById(to, item.Id).ColorsWyplata = item.ColorsWyplata;
                    findPosById(to, item.Id).ColorsStornowanie = item.ColorsStornowanie;
                    findPosById(to, item.Id).ColorsAnulowanieParagonu = item.ColorsAnulowanieParagonu;
                    findPosById(to, item.Id).ColorsWithThisWord = item.ColorsWithThisWord;
                    findPosById(to, item.Id).ColorsChoiceParserMethod = item.ColorsChoiceParserMethod;
                    findPosById(to, item.Id).EventsCena = item.EventsCena;
                    findPosById(to, item.Id).EventsWartosc = item.EventsWartosc;
                    findPosById(to, item.Id).EventsRabat = item.EventsRabat;
                    findPosById(to, item.Id).EventsRabatTyp = item.EventsRabatTyp;
                    findPosById(to, item.Id).EventsKasjer = item.EventsKasjer;
                    findPosById(to, item.Id).EventsNazwaTowaru = item.EventsNazwaTowaru;
                    findPosById(to, item.Id).EventsPLU = item.EventsPLU;
                    findPosById(to, item.Id).EventsZakonczone = item.EventsZakonczone;
                    findPosById(to, item.Id).EventsRozpoczecie = item.EventsRozpoczecie;
                    findPosById(to, item.Id).EventsAnulowane = item.EventsAnulowane;
                    findPosById(to, item.Id).EventsLogowanie = item.EventsLogowanie;
                    findPosById(to, item.Id).EventsWylogowanie = item.EventsWylogowanie;
                    findPosById(to, item.Id).EventsWplata = item.EventsWplata;
                    findPosById(to, item.Id).EventsWyplata = item.EventsWyplata;
                    findPosById(to, item.Id).EventsStornowanie = item.EventsStornowanie;
                    findPosById(to, item.Id).EventsAnulowanieSprzedazy = item.EventsAnulowanieSprzedazy;
                    findPosById(to, item.Id).EventsWithThisWord = item.EventsWithThisWord;
                    findPosById(to, item.Id).EventsChoiceParserMethod = item.EventsChoiceParserMethod;
                }
                else
                    to.Add(StaticTools.CopyPosObject(item));
            }

            // The entries to remove are first collected in temp, because removing items from to
            // inside a foreach over to would throw InvalidOperationException.
            List<Pos> temp = new List<Pos>();
            foreach (Pos item in to)
                if (findPosById(Pos_current, item.Id) == null)
                    temp.Add(item);

            foreach (Pos item in temp)
                to.Remove(item);
        }
        
        /// <summary>
        /// The rule text is stored on every change.
        /// </summary>
        private void textBoxColorEventRule_TextChanged(object sender, System.EventArgs e)
        {
            if (textBoxColorEventRule.Text != null && lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).colorEventRule = textBoxColorEventRule.Text;
        }
        
        /// <summary>
        /// In client mode only, rebuilds Pos_current from copies of the engine's current device
        /// list. In server mode, clicking does nothing. Null entries are logged and skipped. Any
        /// exception is caught and ignored, which can leave Pos_current only partly filled.
        /// </summary>
        private void comboBoxPosListOtherSettings_Click(object sender, System.EventArgs e)
        {
            if (Root.IsClientMode)
            {
                try
                {
                    // The existing list is cleared and reused rather than replaced, so other code
                    // holding the same list object sees the new contents.
                    if (Pos_current != null)
                        Pos_current.Clear();
                    else
                        Pos_current = new List<Pos>();

                    foreach (Pos item in Pos_engine.Instance.PosList)
                        if (item != null)
                            Pos_current.Add(StaticTools.CopyPosObject(item));
                        else
                            Root.LogException("Pos list load error #202");

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The save button. A background thread clears the OSD of every device and then saves if a
        /// device name was entered. On the server it stops the engine, saves, restarts it,
        /// refreshes the list and sends a device update to clients. In client mode it only saves
        /// and refreshes. The savingPOS flag stops a second save from starting while one is
        /// running.
        /// </summary>
        private void ctrlNPicture2_Click(object sender, System.EventArgs e)
        {
            // clear all osd           
            Object thisLock = new Object();
            Thread t = new Thread(delegate ()
            {
                lock (thisLock)
                {
                    if (!savingPOS)
                    {
                        savingPOS = true;
                        // On this worker thread InvokeRequired is true once the form's handle
                        // exists. The first branch then runs all the work on the UI thread. The
                        // else branch does the same work without marshalling.
                        if (this.InvokeRequired)
                        {
                            this.Invoke((MethodInvoker)delegate ()
                            {
                                // The button is disabled while the save runs on the UI thread.
                                ctrlNPicture2.Enabled = false;
                                foreach (Pos p in Pos_engine.Instance.PosList)
                                {
                                    p.ClearOSD();
                                }
                                if (txtName.Text.Length > 0)
                                {
                                    if (!Root.IsClientMode)
                                    {
                                        // The engine is stopped before Save_pos and started after
                                        // it. The list is refreshed and clients are notified only
                                        // once the engine is running again.
                                        Pos_engine.Instance.StopPosList();
                                        Save_pos();
                                        Pos_engine.Instance.StartPosList();
                                        Refresh_PosList();
                                        Root.QuasarenServer.SendPosUpdate();
                                    }

                                    if (Root.IsClientMode)
                                    {
                                        Save_pos();
                                        Refresh_PosList();
                                    }
                                }
                                else
                                {
                                    NMessageBox.ShowF(StaticTexts.text_PosMessageBoxEnterDeviceName);
                                }

                                // This sleep runs on the UI thread inside Invoke. The form stops
                                // responding for half a second before the button is enabled again.
                                Thread.Sleep(500);
                                ctrlNPicture2.Enabled = true;
                            });
                        }
                        else
                        {
                            foreach (Pos p in Pos_engine.Instance.PosList)
                            {
                                p.ClearOSD();
                            }
                            if (txtName.Text.Length > 0)
                            {
                                if (!Root.IsClientMode)
                                {
                                    Pos_engine.Instance.StopPosList();
                                    Save_pos();
                                    Pos_engine.Instance.StartPosList();
                                    Refresh_PosList();
                                    Root.QuasarenServer.SendPosUpdate();
                                }

                                if (Root.IsClientMode)
                                {
                                    Save_pos();
                                    Refresh_PosList();
                                }
                            }
                            else
                            {
                                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxEnterDeviceName);
                            }
                        }
                        // The flag is reset only after the Invoke call returns, because Invoke
                        // waits until the UI-thread work is finished.
                        savingPOS = false;
                    }
                }
            });

            t.IsBackground = true;
            t.Start();
        }

        /// <summary>
        /// Stores the chosen parser method index. For POSNET devices it then shows the matching
        /// coloured-text configuration. If nothing is selected in the combo, it selects index 0,
        /// which raises this event again with an item selected.
        /// </summary>
        private void comboBoxColorsRodzajOperacji_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).ColorsChoiceParserMethod = comboBoxColorsRodzajOperacji.SelectedIndex;

            if (lbPosType != null)
                if (lbPosType.SelectedItem != null)
                    if ((lbPosType.SelectedItem as Pos).PosType == "POSNET")
                        if (comboBoxColorsRodzajOperacji.SelectedItem != null)
                        {
                            ShowColoredTextConfiguration("POSNET");
                        }
                        else
                            comboBoxColorsRodzajOperacji.SelectedIndex = 0;
        }

        /// <summary>
        /// Each of the Colors text and check-box handlers below copies one control value into the
        /// matching Colors property of the selected device. They do nothing when the selection is
        /// not a Pos.
        /// </summary>
        private void textBoxColorsCena_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsCena = textBoxColorsCena.Text;
        }

        private void textBoxColorsWartosc_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsWartosc = textBoxColorsWartosc.Text;
        }

        private void textBoxColorsRabat_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsRabat = textBoxColorsRabat.Text;
        }

        private void textBoxColorsKasjer_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsKasjer = textBoxColorsKasjer.Text;
        }

        private void textBoxColorsNazwaTowaru_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsNazwaTowaru = textBoxColorsNazwaTowaru.Text;
        }

        private void textBoxColorsPLU_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsPLU = textBoxColorsPLU.Text;
        }

        private void textBoxColorsWithThisWord_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsWithThisWord = textBoxColorsWithThisWord.Text;
        }

        /// <summary>
        /// This reads checkBoxColorsZakonczone, not a radio button, so it stores the same value as
        /// checkBoxColorsZakonczone_CheckedChanged.
        /// </summary>
        private void radioButtonColorsZakonczone_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsZakonczone = checkBoxColorsZakonczone.Checked;
        }

        /// <summary>
        /// This reads checkBoxColorsAnulowane, so it stores the same value as
        /// checkBoxColorsAnulowane_CheckedChanged.
        /// </summary>
        private void radioButtonColorsAnulowane_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsAnulowane = checkBoxColorsAnulowane.Checked;
        }

        private void checkBoxColorsWyplata_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsWyplata = checkBoxColorsWyplata.Checked;
        }

        private void checkBoxColorsWplata_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsWplata = checkBoxColorsWplata.Checked;
        }

        private void checkBoxColorsLogowanie_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsLogowanie = checkBoxColorsLogowanie.Checked;
        }

        private void checkBoxColorsWylogowanie_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsWylogowanie = checkBoxColorsWylogowanie.Checked;
        }

        private void checkBoxColorsAnulowanieParagonu_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsAnulowanieParagonu = checkBoxColorsAnulowanieParagonu.Checked;
        }

        private void checkBoxColorsStornowanie_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsStornowanie = checkBoxColorsStornowanie.Checked;
        }

        /// <summary>
        /// Stores the end-of-receipt line text. The current index is then written back unchanged,
        /// so -1 stays -1 and a selected entry stays selected.
        /// </summary>
        private void textBoxReceiptEndLine_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).ReceiptsEndLine = textBoxReceiptEndLine.Text;

            // naprawa bug (graficzna)
            int i = 0;
            i = lbPosType.SelectedIndex;
            lbPosType.SelectedIndex = i;
        }

        /// <summary>
        /// Stores the start-of-receipt line text and writes back the current index in the same way
        /// as the end-line handler.
        /// </summary>
        private void textBoxReceiptStartLine_TextChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).ReceiptsStartLine = textBoxReceiptStartLine.Text;

            // naprawa bug (graficzna)
            int i = 0;
            i = lbPosType.SelectedIndex;
            lbPosType.SelectedIndex = i;
        }

        /// <summary>
        /// Asks whether to save. On Yes it runs the same stop, save, start and refresh steps as the
        /// server path of the save button, but without sending the update to clients and without a
        /// client-mode check. The form closes whatever the answer.
        /// </summary>
        private void ctrlNPicture1_Click_2(object sender, System.EventArgs e)
        {
            DialogResult answer = NMessageBox.ShowF(StaticTexts.text_PosMessageBoxSaveChanges, "Pos", NMessageBoxButtons.YesNo);
            if (answer == DialogResult.Yes)
            {
                Pos_engine.Instance.StopPosList();
                Save_pos();
                Pos_engine.Instance.StartPosList();
                Refresh_PosList();
            }

            this.Close();
        }

        private void checkBoxColorsAnulowane_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsAnulowane = checkBoxColorsAnulowane.Checked;
        }

        private void checkBoxColorsZakonczone_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsZakonczone = checkBoxColorsZakonczone.Checked;
        }

        private void checkBoxColorsRozpoczecie_CheckedChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsRozpoczecie = checkBoxColorsRozpoczecie.Checked;
        }

        /// <summary>
        /// Stores the index of the chosen discount type, not its text, so the order of the combo
        /// items must match the values ColorsRabatTyp expects.
        /// </summary>
        private void comboBoxColorsRabat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem as Pos != null)
                (lbPosType.SelectedItem as Pos).ColorsRabatTyp = comboBoxColorsRabat.SelectedIndex;
        }

        /// <summary>
        /// Separator mode and start/end-line mode exclude each other. Checking the box disables the
        /// two line text boxes and enables the separator combo, and unchecking reverses this. The
        /// controls are updated even with no device selected. The flag is stored only when a device
        /// is selected.
        /// </summary>
        private void checkBoxSeparator_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxSeparator.Checked == true)
            {
                textBoxReceiptEndLine.Enabled = false;
                textBoxReceiptStartLine.Enabled = false;
                comboBoxSeparator.Enabled = true;
            }
            else
            {
                textBoxReceiptEndLine.Enabled = true;
                textBoxReceiptStartLine.Enabled = true;
                comboBoxSeparator.Enabled = false;
            }
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).Separator = checkBoxSeparator.Checked;
        }

        /// <summary>
        /// Stores the index of the chosen separator, so this value depends on the order of the
        /// items in comboBoxSeparator.
        /// </summary>
        private void comboBoxSeparator_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).SelectedSeparator = comboBoxSeparator.SelectedIndex;
        }

        /// <summary>
        /// Writes the chosen channel index to ANPR2_Settings for an ANPR-2 device and to
        /// NumberOkChannel for any other device. This mirrors the two ways SetNUMBEROKControls
        /// fills cbChannel.
        /// </summary>
        private void comboBoxChannel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lbPosType.SelectedItem != null && (lbPosType.SelectedItem as Pos).PosType.ToString() == "ANPR-2")
            {
                var settings = (lbPosType.SelectedItem as Pos).ANPR2_Settings;
                settings.CommunicationSettings.ChannelNumber = cbChannel.SelectedIndex;
            }
            else if (lbPosType.SelectedItem != null)
                (lbPosType.SelectedItem as Pos).NumberOkChannel = cbChannel.SelectedIndex;
        }
    }
}
