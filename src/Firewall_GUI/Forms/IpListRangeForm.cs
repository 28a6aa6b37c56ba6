using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Firewall_GUI.Controls;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Net.Firewall.Configure;

namespace Firewall_GUI.Forms
{
    /// <summary>
    /// Dialog that edits one of the firewall's address lists (allow or deny) in an
    /// IpListRangeControl; the accept button commits the rows into the list and closes.
    /// </summary>
    public class IpListRangeForm : Form
    {
        private IpListRangeControl ipListRangeControl1;
        private CtrlNPicture ctrlNPicture_acceptList;

        public IpListRangeForm()
        {
            ipListRangeControl1 = new IpListRangeControl { Dock = DockStyle.Fill };
            ctrlNPicture_acceptList = new CtrlNPicture { Dock = DockStyle.Bottom, Height = 30, Text = "Accept" };
            ctrlNPicture_acceptList.Click += ctrlNPicture_acceptList_Click;
            Controls.Add(ipListRangeControl1);
            Controls.Add(ctrlNPicture_acceptList);
            ClientSize = new System.Drawing.Size(480, 360);
            StartPosition = FormStartPosition.CenterParent;
            ctrlNPicture_acceptList.BackColor = BasePalette.DimGray;
            ipListRangeControl1.BackColor = BasePalette.Graphite;
            BackColor = BasePalette.Graphite;
            ForeColor = BasePalette.Gainsboro;
            Text = StaticTexts.text_ipList;
        }

        public List<IpRange> IpList
        {
            get { return ipListRangeControl1.IpList; }
            set { ipListRangeControl1.IpList = value; }
        }

        private void ctrlNPicture_acceptList_Click(object sender, EventArgs e)
        {
            ipListRangeControl1.AcceptList();
            Close();
        }
    }
}
