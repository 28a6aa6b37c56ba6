/*
 * Dialog that places the device configuration control above a bottom strip of OK, Save and Cancel
 * buttons. Save writes the control's edits only when the control reports changes. OK does the same
 * and then closes the form. Cancel only closes it.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Forms
{
    public partial class DeviceConfigure : Form
    {
        public DeviceConfigure()
        {
            InitializeComponent();
            ctrlNPicture_OK.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_Cancel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_save.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            // Runs after InitializeComponent, so the designer-set caption and button texts exist
            // before they are translated.
            Globalizator.Globalizator.TranslateControls(this);
        }

        private void ctrlNPicture_OK_Click(object sender, EventArgs e)
        {
            // An unchanged control skips Save, so OK then only closes the dialog.
            if (deviceConfigure1.IsChanged())
            {
                deviceConfigure1.Save();
            }
			Close();
		}

        private void ctrlNPicture_save_Click(object sender, EventArgs e)
        {
            if (deviceConfigure1.IsChanged())
            {
                deviceConfigure1.Save();
            }
        }

        private void ctrlNPicture_Cancel_Click(object sender, EventArgs e)
        {
			Close();
		}
    }
}
