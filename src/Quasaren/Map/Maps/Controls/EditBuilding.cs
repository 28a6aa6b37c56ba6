/*
 * Edits a Building shown in an embedded map editor. Setting Building hands the element to the
 * editor and refreshes the values. The change button opens a dialog, and a successful load stores
 * the image as the building's front view and shows it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Map.Maps.Common;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Forms.FileDialog;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Controls
{
    public partial class EditBuilding : UserControl
    {
        public EditBuilding()
        {
            InitializeComponent();
            panel_control.BackColor = BasePalette.DimGray;
            ctrlNPicture_changeFrontView.BackColor = BasePalette.DimGray;
            ctrlNPicture_AddFlor.BackColor = BasePalette.DimGray;
        }
        Building building;

        public Building Building
        {
            get { return building; }
            set
            {
                // A null value clears the field but leaves the editor showing its previous
                // element.
                building = value;
                if (building != null)
                {
                    // A ref argument needs a variable of the exact parameter type, so a
                    // BaseElements local is used. Reassigning it in SetElement does not change the
                    // building field.
                    BaseElements element = building;
                    mapEdit1.SetElement(ref element);
                    SetValues();
                }
            }
        }

        void SetValues()
        {

        }

        private void ctrlNPicture_AddFlor_Click(object sender, EventArgs e)
        {

        }

        private void ctrlNPicture_changeFrontView_Click(object sender, EventArgs e)
        {
            openFileDialog_frontView.ShowDialog();
        }

        private void openFileDialog_frontView_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no building set, the file is accepted but nothing is stored.
            if (building == null)
                return;
            // An unreadable image cancels the FileOk event, so nothing is stored.
            if (!ImageConverterUtils.TryFromFile(openFileDialog_frontView.FileName, out Image image))
            {
                e.Cancel = true;
                return;
            }
            building.FrontImage = image;
            pictureBox_frontView.BackgroundImage = building.FrontImage;
        }

        private void ctrlNPicture_changeBackGroundImage_Click(object sender, EventArgs e)
        {
            openFileDialog_backGroundImage.ShowDialog();
        }
    }
}
