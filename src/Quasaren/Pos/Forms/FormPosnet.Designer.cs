using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quasaren.Pos.Forms
{
    partial class FormPos
    {
            private void treeGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
            {
                if (lbPosType.SelectedItem != null)
                {
                    if (e.ColumnIndex == 0)
                    {
                        if (e.RowIndex < 0 || treeGridView1.Rows[e.RowIndex].Cells[0].Value == null) return;
                        bool check = (bool)treeGridView1.Rows[e.RowIndex].Cells[0].Value ? false : true;
                        if (checkedCamera.Count <= checkedCameraLimit && check)
                            CheckUncheckNode(e.RowIndex, check);
                        else if (!check)
                            CheckUncheckNode(e.RowIndex, check);
                    }
                    if (((Pos)lbPosType.SelectedItem).StreamId != null) ((Pos)lbPosType.SelectedItem).StreamId.Clear();
                    else ((Pos)lbPosType.SelectedItem).StreamId = new List<long>();
                    foreach (int num in checkedCamera)
                    {
                        ((Pos)lbPosType.SelectedItem).StreamId.Add(num);
                    }
                }
            }

            public bool IsUsedStream(int IdList)
            {
                bool blad = true;
                foreach(Pos p in lbPosType.Items)
                {
                    if(p.StreamId != null)
                    {
                        foreach(long stream in p.StreamId)
                        {
                            int li = (int)stream;
                            if (li == IdList) return true;
                        }
                    }
                }
                return false;
            }
            public string GetUsedStreamName(int IdList)
            {
                bool blad = true;
                foreach (Pos p in lbPosType.Items)
                {
                    if (p.StreamId != null)
                    {
                        foreach (long stream in p.StreamId)
                        {
                            int li = (int)stream;
                            if (li == IdList) return p.Name;
                        }
                    }
                }
                return " --- ";
            }
        private void Lan_Com_control_switch()
        {
            if (((Pos)lbPosType.SelectedItem) != null)
            {
                ((Pos)lbPosType.SelectedItem).IsComDevice = radioButtonCOM.Checked;
                ((Pos)lbPosType.SelectedItem).IsTCPDevice = radioButtonTCP.Checked;
                ((Pos)lbPosType.SelectedItem).IsUDPDevice = radioButtonUDP.Checked;
            }
            if (((Pos)lbPosType.SelectedItem) != null && ((Pos)lbPosType.SelectedItem).PosType == "POSNET") ShowComunicationConfiguration("POSNET");
            else if (((Pos)lbPosType.SelectedItem) != null && ((Pos)lbPosType.SelectedItem).PosType == "THERMAL") ShowComunicationConfiguration("THERMAL");
            else if (((Pos)lbPosType.SelectedItem) != null && ((Pos)lbPosType.SelectedItem).PosType == "NUMBER-OK") ShowComunicationConfiguration("NUMBER-OK");
            else if (((Pos)lbPosType.SelectedItem) != null && ((Pos)lbPosType.SelectedItem).PosType == "Default") ShowComunicationConfiguration("Default");
            else if (((Pos)lbPosType.SelectedItem) != null && ((Pos)lbPosType.SelectedItem).PosType == videoAnalyticsName) ShowComunicationConfiguration(videoAnalyticsName);
        }

        private void Refresh_PosList()
        {
            lbPosType.DataSource = null;
            lbPosType.DataSource = Pos_current;
        }
        public bool IsContainPosOnList(List<Pos> PList, long id)
        {
            foreach (Pos pp in PList) if (pp.Id == id) return true;
            return false;
        }
        public void UpdatePosListOnClient()
        {
            List<long> ToDelete = new List<long>();
            List<Pos> ToAdd = new List<Pos>();
            if (Pos_engine.Instance.PosList.Count == 0) lbPosType.DataSource = null;
            foreach (Pos p in Pos_current) if (!IsContainPosOnList(Pos_engine.Instance.PosList, p.Id)) ToDelete.Add(p.Id);
            foreach (long l in ToDelete) Pos_current.RemoveAll(e => e.Id == l);
            foreach (Pos p in Pos_engine.Instance.PosList) if (!IsContainPosOnList(Pos_current, p.Id)) ToAdd.Add(p);
            foreach (Pos p in ToAdd) Pos_current.Add(p);
            object obj = lbPosType.SelectedItem;
            lbPosType.DataSource = null;
            lbPosType.DataSource = Pos_current;
            if (obj != null) lbPosType.SelectedItem =obj;
        }
        public void Save_pos()
        {
            foreach (Pos p2 in Pos_current)
            {
                if (findPosById(Pos_engine.Instance.PosList, p2.Id) != null)
                {
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ANPR2_Settings = p2.ANPR2_Settings;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Id = p2.Id;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).QuasarenId = p2.QuasarenId;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Id = p2.Id;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Name = p2.Name;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Lan._IpAddress = p2.Lan._IpAddress;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Lan._Port = p2.Lan._Port;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Com._BaudRate = p2.Com._BaudRate;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Com._DataBits = p2.Com._DataBits;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Com._Parity = p2.Com._Parity;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Com._PortName = p2.Com._PortName;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Com._StopBits = p2.Com._StopBits;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).Separator = p2.Separator;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).SelectedSeparator = p2.SelectedSeparator;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkChannel = p2.NumberOkChannel;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).StreamId = new List<long>();
                    findPosById(Pos_engine.Instance.PosList, p2.Id).StreamId = p2.StreamId;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IgnoredList = new List<string>();
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IgnoredList = p2.IgnoredList;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IsComDevice = p2.IsComDevice;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IsUDPDevice = p2.IsUDPDevice;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IsTCPDevice = p2.IsTCPDevice;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NewLineChar = p2.NewLineChar;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ReceiptsEndLine = p2.ReceiptsEndLine;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ReceiptsStartLine = p2.ReceiptsStartLine;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).PosType = p2.PosType;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).IsDefaultInServerMode = p2.IsDefaultInServerMode;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).HighLihgt = p2.HighLihgt;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).colorEventRule = p2.colorEventRule;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).triggerEventRule = p2.triggerEventRule;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsCena = p2.ColorsCena;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsWartosc = p2.ColorsWartosc;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsRabat = p2.ColorsRabat;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsRabatTyp = p2.ColorsRabatTyp;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsKasjer = p2.ColorsKasjer;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsNazwaTowaru = p2.ColorsNazwaTowaru;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsPLU = p2.ColorsPLU;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsZakonczone = p2.ColorsZakonczone;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsRozpoczecie = p2.ColorsRozpoczecie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsAnulowane = p2.ColorsAnulowane;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsLogowanie = p2.ColorsLogowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsWylogowanie = p2.ColorsWylogowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsWplata = p2.ColorsWplata;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsWyplata = p2.ColorsWyplata;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsStornowanie = p2.ColorsStornowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsAnulowanieParagonu = p2.ColorsAnulowanieParagonu;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsWithThisWord = p2.ColorsWithThisWord;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ColorsChoiceParserMethod = p2.ColorsChoiceParserMethod;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsCena = p2.EventsCena;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsWartosc = p2.EventsWartosc;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsRabat = p2.EventsRabat;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsRabatTyp = p2.EventsRabatTyp;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsKasjer = p2.EventsKasjer;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsNazwaTowaru = p2.EventsNazwaTowaru;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsPLU = p2.EventsPLU;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsZakonczone = p2.EventsZakonczone;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsRozpoczecie = p2.EventsRozpoczecie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsAnulowane = p2.EventsAnulowane;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsLogowanie = p2.EventsLogowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsWylogowanie = p2.EventsWylogowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsWplata = p2.EventsWplata;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsWyplata = p2.EventsWyplata;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsStornowanie = p2.EventsStornowanie;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsAnulowanieSprzedazy = p2.EventsAnulowanieSprzedazy;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsWithThisWord = p2.EventsWithThisWord;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).EventsChoiceParserMethod = p2.EventsChoiceParserMethod;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsName = p2.ThermalColorsName;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsPrice = p2.ThermalColorsPrice;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsCount = p2.ThermalColorsCount;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsValue = p2.ThermalColorsValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsCashier = p2.ThermalColorsCashier;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsCashMachine = p2.ThermalColorsCashMachine;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsStorno = p2.ThermalColorsStorno;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).ThermalColorsOperationType = p2.ThermalColorsOperationType;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsCountryValue = p2.NumberOkColorsCountryValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsPlateValue = p2.NumberOkColorsPlateValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsAllowedValue = p2.NumberOkColorsAllowedValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsAccessValue = p2.NumberOkColorsAccessValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsDirectionValue = p2.NumberOkColorsDirectionValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkColorsEnabledValue = p2.NumberOkColorsEnabledValue;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkPlateText = p2.NumberOkPlateText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkCountryText = p2.NumberOkCountryText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkAccessText = p2.NumberOkAccessText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDirectionText = p2.NumberOkDirectionText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkZoneText = p2.NumberOkZoneText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDescriptionText = p2.NumberOkDescriptionText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkStatusText = p2.NumberOkStatusText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkConfidenceText = p2.NumberOkConfidenceText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDateAndTimeText = p2.NumberOkDateAndTimeText;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkPlateSelected = p2.NumberOkPlateSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkCountrySelected = p2.NumberOkCountrySelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkAccessSelected = p2.NumberOkAccessSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDirectionSelected = p2.NumberOkDirectionSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkZoneSelected = p2.NumberOkZoneSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDescriptionSelected = p2.NumberOkDescriptionSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkStatusSelected = p2.NumberOkStatusSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkConfidenceSelected = p2.NumberOkConfidenceSelected;
                    findPosById(Pos_engine.Instance.PosList, p2.Id).NumberOkDateAndTimeSelected = p2.NumberOkDateAndTimeSelected;
                }
                else Pos_engine.Instance.PosList.Add(Quasaren.Pos.PosDevice.StaticTools.CopyPosObject(p2));
            }
            List<Pos> lp = new List<Pos>();
            foreach (Pos p in Pos_engine.Instance.PosList)
                if (findPosById(Pos_current, p.Id) == null)
                    lp.Add(p);
            foreach (Pos p in lp)
                Pos_engine.Instance.PosList.Remove(p);

            Pos_engine.Instance.SavePosList();
        }
        public Pos findPosById(List<Pos> pos_list, long posid)
        {
            foreach (Pos p in pos_list)
            {
                if (p.Id == posid) return p;
            }
            return null;
        }
        private void ctrlNPictureRemove_Click(object sender, EventArgs e)
        {
            Pos removedPos = (Pos)(lbPosType.SelectedItem);
            if(lbPosType.SelectedItem != null && lbPosType.Items.Count > 0)
            Pos_current.Remove(removedPos);
            if (lbPosType.SelectedItem != null && lbPosType.Items.Count > 0)
                lbPosType.SelectedIndex = 0 ;
            if (removedPos != null)
                removedPos.ClearOSD();
            Refresh_PosList();
        }

        private void ctrlNPictureAdd_Click(object sender, EventArgs e)
        {
            List<long> StreamTemporaryList = new List<long>();
            Pos p = new Pos(true);
            p.Id = lastQuasarenId;
            p.IsComDevice = radioButtonCOM.Checked;
            p.Lan._IpAddress = "127.0.0.1";
            p.Lan._Port = 7000;
            p.Com._PortName = "";
            p.Com._BaudRate = Convert.ToInt16("9600");
            if(comboBoxPosType.SelectedItem.ToString() == Quasaren.Common.Static.StaticTexts.text_default)
            {
                p.PosType = "Default";
                p.IsTCPDevice = true;
                p.IsUDPDevice = false;
                p.IsComDevice = false;
            }else if(comboBoxPosType.SelectedItem.ToString() == "POSNET")
            {
                p.PosType = "POSNET";
                p.IsTCPDevice = true;
                p.IsUDPDevice = false;
                p.IsComDevice = false;
            }
            else if (comboBoxPosType.SelectedItem.ToString() == "THERMAL")
            {
                p.PosType = "THERMAL";
                p.IsTCPDevice = false;
                p.IsUDPDevice = false;
                p.IsComDevice = true;
            }
            else if (comboBoxPosType.SelectedItem.ToString() == Quasaren.Common.Static.StaticTexts.text_numberokCombo)
            {
                p.PosType = "NUMBER-OK";
                p.IsTCPDevice = true;
                p.IsUDPDevice = false;
                p.IsComDevice = false;
            }
            else if (comboBoxPosType.SelectedItem.ToString() == videoAnalyticsName)
            {
                p.PosType = videoAnalyticsName;
                p.IsTCPDevice = true;
                p.IsUDPDevice = false;
                p.IsComDevice = false;
            }
            string[] portnames = System.IO.Ports.SerialPort.GetPortNames();
            if (comboBoxCOM.Items.Count > 0)
            {
                comboBoxCOM.SelectedIndex = 0;
                p.Com._PortName = comboBoxCOM.SelectedItem.ToString();
            }
            p.Name = txtName.Text;
            bool nazwa_istnieje = false;
            foreach (Pos pp in Pos_current)
            {
                if (p.Name == pp.Name)
                {
                    nazwa_istnieje = true;
                    break;
                }
            }
            if (p.Name == "") p.Name = "New_" + p.Id.ToString();
            if (!nazwa_istnieje)
            {
                Pos_current.Add(p);
            }
            else
            {
                Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_posTwoDevices, Quasaren.Common.Static.StaticTexts.text_posAttention);
            }
            Refresh_PosList();
            lbPosType.SelectedIndex = lbPosType.Items.Count - 1;
            if(((Pos)lbPosType.SelectedItem).IsComDevice) radioButtonCOM.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsUDPDevice) radioButtonUDP.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsTCPDevice) radioButtonTCP.Checked = true;
            lastQuasarenId = Quasaren.Common.Base.QuasarenObject.GetNextQuasarenId();
            txtName.Text = "New_" + lastQuasarenId.ToString();
        }
        private void ComunicationMethodControlsBeginValues(string integration)
        {
            if (integration == "THERMAL")
            {
                radioButtonCOM.Checked = true;
                radioButtonUDP.Checked = false;
                radioButtonTCP.Checked = false;
            }
            else
            {
                radioButtonCOM.Checked = false;
                radioButtonUDP.Checked = false;
                radioButtonTCP.Checked = true;
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((Pos)(lbPosType.SelectedItem) != null && lbPosType.Items.Count > 0)
            {
                flowLayoutPanel9.Enabled = true;
                txtName.Text = ((Pos)(lbPosType.SelectedItem)).Name;
                if (((Pos)lbPosType.SelectedItem).PosType.ToString() == "Default") comboBoxPosType.SelectedItem = Quasaren.Common.Static.StaticTexts.text_default;
                else if (((Pos)lbPosType.SelectedItem).PosType.ToString() == "POSNET") comboBoxPosType.SelectedItem = "POSNET";
                else if (((Pos)lbPosType.SelectedItem).PosType.ToString() == "THERMAL") comboBoxPosType.SelectedItem = "THERMAL";
                else if (((Pos)lbPosType.SelectedItem).PosType.ToString() == "NUMBER-OK") comboBoxPosType.SelectedItem = Quasaren.Common.Static.StaticTexts.text_numberokCombo;
                else if (((Pos)lbPosType.SelectedItem).PosType.ToString() == "ANPR-2") comboBoxPosType.SelectedItem = Quasaren.Common.Static.StaticTexts.text_numberokCombo + " 2";
                else if (((Pos)lbPosType.SelectedItem).PosType.ToString() == videoAnalyticsName) comboBoxPosType.SelectedItem = videoAnalyticsName;
                BuildNodes(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
                checkedCamera.Clear();
                if (((Pos)lbPosType.SelectedItem).StreamId != null)
                {
                    foreach (long num in ((Pos)lbPosType.SelectedItem).StreamId)
                    {
                        checkedCamera.Add((int)num);
                    }
                }
                RebuildDevices(Quasaren.Common.Root.BaseQuasarenRoot.Devices.Devices);
            }
            else
            {
                flowLayoutPanel9.Enabled = false;
            }
            refresh_textColor();
            comboBoxCOM_SelectedIndexChanged(null, null);
        }
        public void refresh_textColor() 
        {
            if (lbPosType.SelectedItem != null) flowLayoutPanel8.Visible = true;
            else flowLayoutPanel8.Visible = false;
            if (lbPosType != null)
                if (lbPosType.SelectedItem != null)
                    if (((Pos)lbPosType.SelectedItem).PosType == "POSNET")
            {
                        SetPOSNETControls();
            }
                    else if (((Pos)lbPosType.SelectedItem).PosType == "Default")
            {
                        SetDefaultControls();
            }
                    else if (((Pos)lbPosType.SelectedItem).PosType == "THERMAL")
            {
                        SetTHERMALControls();
            }else if (((Pos)lbPosType.SelectedItem).PosType == "NUMBER-OK")
            {
                SetNUMBEROKControls(false);
            }
            else if (((Pos)lbPosType.SelectedItem).PosType == "ANPR-2")
            {
                SetNUMBEROKControls(true);
            }
            else if (((Pos)lbPosType.SelectedItem).PosType == videoAnalyticsName)
            {
                SetVideoAnalyticsControls();
            }
            #region COLORPICKER POZIOM WARTOSCI
            if (((Pos)lbPosType.SelectedItem) != null)
            {
                comboBoxColorsRodzajOperacji.SelectedIndex = ((Pos)lbPosType.SelectedItem).ColorsChoiceParserMethod;
                textBoxColorsCena.Text = ((Pos)lbPosType.SelectedItem).ColorsCena;
                textBoxColorsWartosc.Text = ((Pos)lbPosType.SelectedItem).ColorsWartosc;
                textBoxColorsRabat.Text = ((Pos)lbPosType.SelectedItem).ColorsRabat;
                comboBoxColorsRabat.SelectedIndex = ((Pos)lbPosType.SelectedItem).ColorsRabatTyp;
                textBoxColorsKasjer.Text = ((Pos)lbPosType.SelectedItem).ColorsKasjer;
                textBoxColorsNazwaTowaru.Text = ((Pos)lbPosType.SelectedItem).ColorsNazwaTowaru;
                textBoxColorsPLU.Text = ((Pos)lbPosType.SelectedItem).ColorsPLU;
                textBoxColorsWithThisWord.Text = ((Pos)lbPosType.SelectedItem).ColorsWithThisWord;
                checkBoxColorsAnulowane.Checked = ((Pos)lbPosType.SelectedItem).ColorsAnulowane;
                checkBoxColorsAnulowanieParagonu.Checked = ((Pos)lbPosType.SelectedItem).ColorsAnulowanieParagonu;
                checkBoxColorsLogowanie.Checked = ((Pos)lbPosType.SelectedItem).ColorsLogowanie;
                checkBoxColorsWylogowanie.Checked = ((Pos)lbPosType.SelectedItem).ColorsWylogowanie;
                checkBoxColorsWplata.Checked = ((Pos)lbPosType.SelectedItem).ColorsWplata;
                checkBoxColorsWyplata.Checked = ((Pos)lbPosType.SelectedItem).ColorsWyplata;
                checkBoxColorsZakonczone.Checked = ((Pos)lbPosType.SelectedItem).ColorsZakonczone;
                checkBoxColorsRozpoczecie.Checked = ((Pos)lbPosType.SelectedItem).ColorsRozpoczecie;
                checkBoxColorsStornowanie.Checked = ((Pos)lbPosType.SelectedItem).ColorsStornowanie;
            }
            else
            {
                textBoxColorsCena.Text = "";
                textBoxColorsWartosc.Text = "";
                textBoxColorsRabat.Text = "";
                textBoxColorsKasjer.Text = "";
                textBoxColorsNazwaTowaru.Text = "";
                textBoxColorsPLU.Text = "";
            }
            #endregion
            #region COLORED_TEXT
            if (lbPosType != null)
                if (lbPosType.SelectedItem != null)
                    if (((Pos)lbPosType.SelectedItem).PosType == "POSNET")
                        if (comboBoxColorsRodzajOperacji.SelectedItem != null)
                            ShowColoredTextConfiguration("POSNET");
                        else comboBoxColorsRodzajOperacji.SelectedIndex = 0;
            #endregion
        }
        public void SetPOSNETControls()
        {
            if (((Pos)lbPosType.SelectedItem).IsComDevice) radioButtonCOM.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsUDPDevice) radioButtonUDP.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsTCPDevice) radioButtonTCP.Checked = true;
            ShowComunicationConfiguration("POSNET");
            SetComboSpeed();

            comboBoxCOM.SelectedItem = ((Pos)lbPosType.SelectedItem).Com._PortName;
            txtIp.Text = ((Pos)lbPosType.SelectedItem).Lan._IpAddress;
            numericUpDownPort.Value = ((Pos)lbPosType.SelectedItem).Lan._Port;

            comboBoxColorsRodzajOperacji.SelectedIndex = ((Pos)lbPosType.SelectedItem).ColorsChoiceParserMethod;
        }
        public void SetDefaultControls()
        {
            if (((Pos)lbPosType.SelectedItem).IsComDevice) radioButtonCOM.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsUDPDevice) radioButtonUDP.Checked = true;
            else if (((Pos)lbPosType.SelectedItem).IsTCPDevice) radioButtonTCP.Checked = true;
            rbServer.Checked = ((Pos)lbPosType.SelectedItem).IsDefaultInServerMode;
            rbClient.Checked = !rbServer.Checked;
            if (!rbServer.Checked)txtIp.Text = ((Pos)lbPosType.SelectedItem).Lan._IpAddress;
            
            ShowComunicationConfiguration("Default");
            SetComboSpeed();

            comboBoxCOM.SelectedItem = ((Pos)lbPosType.SelectedItem).Com._PortName;
            numericUpDownPort.Value = ((Pos)lbPosType.SelectedItem).Lan._Port;
            textBoxReceiptStartLine.Text = ((Pos)lbPosType.SelectedItem).ReceiptsStartLine;
            textBoxReceiptEndLine.Text = ((Pos)lbPosType.SelectedItem).ReceiptsEndLine;
            checkBoxSeparator.Checked = ((Pos)lbPosType.SelectedItem).Separator;
            comboBoxSeparator.SelectedIndex = ((Pos)lbPosType.SelectedItem).SelectedSeparator;
            textBoxColorEventRule.Text = ((Pos)lbPosType.SelectedItem).colorEventRule;
        }
        private void SetComboSpeed()
        {
            try
            {
                foreach (object obj in comboBoxBaudrate.Items)
                {
                    if (obj.ToString() == ((Pos)lbPosType.SelectedItem).Com._BaudRate.ToString())
                        comboBoxBaudrate.SelectedItem = obj;
                }
            }
            catch { }
        }
    }
}
