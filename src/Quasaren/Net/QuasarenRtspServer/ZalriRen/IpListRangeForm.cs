/*
 * A dialog that wraps an IP range editing control. Callers set or read the range list through
 * IpList, which forwards straight to the control's property. The Accept button commits the
 * control's list with AcceptList and then closes the form.
 */
namespace Quasaren.Net.QuasarenRtspServer.ZalriRen {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Quasaren.Net.QuasarenRtspServer.ZalriRen.Common;
    using Quasaren.Net.Server.Configure;
    using Quasaren.Common.Static;
    using Quasaren.Forms.NBase_GUI.CalsavexPalette;

    /// <summary>
    /// IP list form
    /// </summary>
    public partial class IpListRangeForm : Form
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public IpListRangeForm() {
            // The controls are created here, so the colour and title lines below must run after
            // it; they then replace the designer's values with the palette colours and the shared
            // text.
            InitializeComponent();
            ctrlNPicture_acceptList.BackColor = BasePalette.DimGray;
            ipListRangeControl1.BackColor = BasePalette.Graphite;
            this.BackColor = BasePalette.Graphite;
            this.ForeColor = BasePalette.Gainsboro;
            this.Text = StaticTexts.text_ipList;
        }

        /// <summary>
        /// Get or set IP list
        /// </summary>
        public List<IpRange> IpList {
            get {
                return ipListRangeControl1.IpList;
            }
            set {
                ipListRangeControl1.IpList = value;
            }
        }

        private void ctrlNPicture_acceptList_Click(object sender, EventArgs e) {
            // AcceptList runs before Close so the control finishes with its list while the form is
            // still open.
            ipListRangeControl1.AcceptList();
            Close();
        }
    }
}
