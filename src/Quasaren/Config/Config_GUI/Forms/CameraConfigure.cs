/*
 * Dialog that places the camera configuration control above a bottom strip of OK, Save and Cancel
 * buttons. Save writes the control's edits only when the control reports changes. OK does the same
 * and then closes the form. Cancel only closes it.
 */
using Quasaren.Forms.NBase_GUI.Controls;
using System;
using System.Windows.Forms;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Forms
{
    public partial class CameraConfigure : Form
    {
        public CameraConfigure()
        {
            InitializeComponent();
            ctrlNPicture_Cancel.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_save.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            ctrlNPicture_OK.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.DimGray;
            // Runs after InitializeComponent, so the designer-set caption and button texts already
            // exist when they are translated.
            Globalizator.Globalizator.TranslateControls(this);
        }

        private void ctrlNPicture_OK_Click(object sender, EventArgs e)
        {
            // When IsChanged is false, Save is skipped and OK just closes the dialog.
            if (cameraConfigure1.IsChanged())
            {
                cameraConfigure1.Save();
            }
            Close();
        }

        private void ctrlNPicture_save_Click(object sender, EventArgs e)
        {
            if (cameraConfigure1.IsChanged())
            {
                cameraConfigure1.Save();
            }
        }

        private void ctrlNPicture_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
  }
