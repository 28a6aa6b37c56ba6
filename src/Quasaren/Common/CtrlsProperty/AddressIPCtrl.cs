/*
 * Extends the address editor with a URL-type combo box and Apply and Cancel buttons, for use in a
 * drop-down closed through edSvc. Apply commits the boxes through ApplyChanges before closing the
 * drop-down. Cancel only closes it, leaving the boxes as typed.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Base;

namespace Quasaren.Common.CtrlsProperty
{
    public partial class AddressIPCtrl : AddressIPBaseControl
    {
        public AddressIPCtrl(AddressIP adr, bool showUrlType)
        {
            // The base constructor has already run, so the inherited boxes and panels exist here.
            InitializeComponent();
            panel1.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            panel2.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
            panel3.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;

            cbUrlType.Items.AddRange(urlTypes);
            AddrIP = adr;
            ShowUrlType = showUrlType;
        }

        public AddressIPCtrl()
        {
            InitializeComponent();
            cbUrlType.Items.AddRange(urlTypes);
            addrIP = new AddressIP();
            ShowUrlType = false;
        }

        public override void ApplyChanges()
        {
            base.ApplyChanges();
        }

        #region Events

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
            if (edSvc != null) edSvc.CloseDropDown();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (edSvc != null) edSvc.CloseDropDown();
        }

        private void cbUrlType_TextChanged(object sender, EventArgs e)
        {
            // The URL type is written to addrIP on every text change, without waiting for Apply.
            if (addrIP != null)
                addrIP.TypeUrl = cbUrlType.Text;
        }

        #endregion
    }
}
