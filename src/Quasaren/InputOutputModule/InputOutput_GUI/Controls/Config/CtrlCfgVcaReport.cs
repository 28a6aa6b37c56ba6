using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Devices.Welnolio;
using Quasaren.Forms.NBase_GUI.Controls;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Settings of the VCA counters report: the Welnolio devices whose counters are read, the
    /// report's header text, and where the report goes (it is always e-mailed to the list).
    /// </summary>
    public class CtrlCfgVcaReport : CtrlCfgSnapshotTargets
    {
        private CheckedListBox listDevices;
        private NTextBox textBoxHeader;

        public CtrlCfgVcaReport()
        {
            listDevices = new CheckedListBox();
            listDevices.CheckOnClick = true;
            listDevices.Dock = DockStyle.Fill;
            listDevices.Name = "listDevices";
            tableLayout.Controls.Add(listDevices, 0, 0);
            tableLayout.SetColumnSpan(listDevices, 3);
            textBoxHeader = new NTextBox();
            textBoxHeader.Dock = DockStyle.Fill;
            textBoxHeader.Name = "textBoxHeader";
            tableLayout.Controls.Add(new Label { AutoSize = true, Text = StaticTexts.text_message, Anchor = AnchorStyles.Left }, 0, 6);
            tableLayout.Controls.Add(textBoxHeader, 1, 6);
            tableLayout.SetColumnSpan(textBoxHeader, 2);
            checkBoxEmail.Visible = false;
        }

        protected override void SetValues()
        {
            base.SetValues();
            listDevices.Items.Clear();
            foreach (WelnolioDevice device in Common.Root.BaseQuasarenRoot.Devices.Devices.OfType<WelnolioDevice>())
                listDevices.Items.Add(device, outputAction.Config.DevIdList.Contains(device.QuasarenId));
            listDevices.DisplayMember = "Name";
            textBoxHeader.Text = outputAction.Config.Message ?? "";
        }

        private List<int> CheckedDevices
        {
            get { return listDevices.CheckedItems.Cast<WelnolioDevice>().Select(d => d.QuasarenId).ToList(); }
        }

        public override bool IsChanged()
        {
            if (outputAction == null) return false;
            return base.IsChanged()
                || !outputAction.Config.DevIdList.OrderBy(i => i).SequenceEqual(CheckedDevices.OrderBy(i => i))
                || (outputAction.Config.Message ?? "") != textBoxHeader.Text;
        }

        public override bool Save()
        {
            outputAction.Config.DevIdList = CheckedDevices;
            outputAction.Config.Message = textBoxHeader.Text;
            return base.Save();
        }
    }
}
