using System;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;

namespace Quasaren.Pos.Forms
{
    /// <summary>
    /// The panels of the setup window: which groups each device type shows, which connection
    /// fields each link shows, which highlight fields each POSNET operation type reads, and the
    /// handlers of the rename, refresh and server/client controls.
    /// </summary>
    public partial class FormPos : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        private void ShowPOSNETControls()
        {
            ShowTypeGroups(true, false, false, false);
        }

        private void ShowDefaultControls()
        {
            ShowTypeGroups(false, false, false, true);
        }

        private void ShowTHERMALControls()
        {
            ShowTypeGroups(false, true, false, false);
        }

        private void ShowNUMBEROKControls()
        {
            ShowTypeGroups(false, false, true, false);
        }

        /// <summary>
        /// ANPR-2 is set up with the same groups as NUMBER-OK; SetNUMBEROKControls fills them from
        /// ANPR2_Settings.
        /// </summary>
        private void Show_ANPR_2()
        {
            ShowTypeGroups(false, false, true, false);
        }

        /// <summary>
        /// Video analytics has no highlight rules: only the connection groups stay.
        /// </summary>
        private void ShowVideoAnalyticsControls()
        {
            ShowTypeGroups(false, false, false, false);
        }

        /// <summary>
        /// POSNET highlights by operation rules, THERMAL by the event control, NUMBER-OK/ANPR-2 by
        /// the plate events with the channel and OSD fields, Default by its word rule
        /// (colorEventRule); Default reads receipts between a first and a last line and can be
        /// server or client.
        /// </summary>
        private void ShowTypeGroups(bool posnet, bool thermal, bool anpr, bool defaultType)
        {
            flowLayoutPanel2.Visible = posnet || defaultType;
            flowCSlowo.Visible = defaultType;
            labelColorRule.Visible = defaultType;
            textBoxColorEventRule.Visible = defaultType;
            flowCRodzajOperacji.Visible = posnet;
            ShowColoredTextConfiguration(posnet ? "POSNET" : "");
            ctrlPosEvents1.Visible = thermal;
            ctrlANPREvents.Visible = anpr;
            flpNumberOkView.Visible = anpr;
            labelChannel.Visible = anpr;
            cbChannel.Visible = anpr;
            nGroupBox1.Visible = posnet || thermal || anpr || defaultType;
            flowLayoutPanel7.Visible = defaultType;
            ngbClientOrServer.Visible = defaultType;
        }

        /// <summary>
        /// A serial link shows the COM port and baud rate; UDP and TCP show the port and the
        /// address. The address is hidden where the program listens: a Default device in server
        /// mode and video analytics, whose set-up reads only the port.
        /// </summary>
        private void ShowComunicationConfiguration(string posType)
        {
            bool com = radioButtonCOM.Checked;
            bool listens = posType == videoAnalyticsName || (posType == "Default" && rbServer.Checked);

            labelPortCOM.Visible = com;
            comboBoxCOM.Visible = com;
            labelBaudrate.Visible = com;
            comboBoxBaudrate.Visible = com;

            labelPort.Visible = !com;
            numericUpDownPort.Visible = !com;
            labelIP.Visible = !com && !listens;
            txtIp.Visible = !com && !listens;
        }

        /// <summary>
        /// Shows the highlight fields that the POSNET rules of the chosen operation type read
        /// (Pos.GetColor by ColorsChoiceParserMethod): 1 sale (reversal, PLU, price, value, product
        /// name), 2 login/logout, 3 payment/cash-out, 4 drawer (no field), 5 packages, 6 discount.
        /// Any other type shows none of them.
        /// </summary>
        private void ShowColoredTextConfiguration(string posType)
        {
            int method = posType == "POSNET" ? comboBoxColorsRodzajOperacji.SelectedIndex : 0;

            flowLayoutPanelStornowanie.Visible = method == 1;
            flowCPLU.Visible = method == 1;
            flowCCena.Visible = method == 1;
            flowCWartosc.Visible = method == 1;
            flowCNazwaTow.Visible = method == 1;
            flowLayoutPanelLogowania.Visible = method == 2;
            flowLayoutPanelWplaty.Visible = method == 3;
            flowLayoutPanelSprzedaz.Visible = method == 5;
            flowCRabat.Visible = method == 6;
            // No rule reads the cashier.
            flowCKasjer.Visible = false;
        }

        /// <summary>
        /// Renames the selected device to the name typed beside the button, unless another device
        /// already has that name.
        /// </summary>
        private void ctrlNPicture4_Click(object sender, EventArgs e)
        {
            Pos pos = lbPosType.SelectedItem as Pos;
            if (pos == null)
                return;
            if (txtName.Text.Trim() == "")
            {
                NMessageBox.ShowF(StaticTexts.text_PosMessageBoxEnterDeviceName);
                return;
            }
            foreach (Pos p in Pos_current)
            {
                if (p != pos && p.Name == txtName.Text)
                {
                    NMessageBox.ShowF(StaticTexts.text_posTwoDevices, StaticTexts.text_posAttention);
                    return;
                }
            }
            pos.Name = txtName.Text;
            Refresh_PosList();
            lbPosType.SelectedItem = pos;
        }

        /// <summary>
        /// Refresh button of client mode: takes the device list the server sent.
        /// </summary>
        private void ctrlNPicture3_Click(object sender, EventArgs e)
        {
            UpdatePosListOnClient();
        }

        /// <summary>
        /// Test mode only: shows how many inserts the POS database writer has queued and how many
        /// it wrote in the last second ("queued/written"), and plots the writes a second.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            labelDiagnostic.Text = Pos_engine.SqlBufferState + "/" + Pos_engine.SqlSpeedState;
            chart1.Series[0].Points.AddXY(chartIndex++, Pos_engine.SqlSpeedState);
        }

        /// <summary>
        /// Shows or hides the address: a client connects to it, a server only listens.
        /// </summary>
        private void rbServer_CheckedChanged(object sender, EventArgs e)
        {
            if (lbPosType.SelectedItem is Pos pos && pos.PosType == "Default")
                ShowComunicationConfiguration("Default");
        }

        /// <summary>
        /// A click on either button stores the chosen mode in the selected Default device.
        /// </summary>
        private void rbClient_MouseClick(object sender, MouseEventArgs e)
        {
            if (lbPosType.SelectedItem is Pos pos && pos.PosType == "Default")
                pos.IsDefaultInServerMode = rbServer.Checked;
        }
    }
}
