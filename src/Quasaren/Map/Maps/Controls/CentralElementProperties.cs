/*
 * Shows and edits the properties of a central element on a map. The constructor builds the
 * designer layout, recolors and localizes the labels, and shrinks the panel by the height of the
 * hidden map group box. Dropping a central device on the panel copies its name and id into the
 * element and refreshes the device box. The icon background dialog only accepts noCom.png, and the
 * choice is kept only when every name from CentralElement.ImagesNames() exists in that file's
 * folder.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Devices.Alarm;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Controls
{
    public partial class CentralElementProperties : SelectedElementProperties, ISetTexts
    {
        public CentralElementProperties()
        {
            InitializeComponent();

            groupBox_Map.ForeColor = BasePalette.Gainsboro;
            groupBox_Central.ForeColor = BasePalette.Gainsboro;
            lab_dev.ForeColor = BasePalette.Gainsboro;
            SetTexts();
            // The designer hides groupBox_Map, so its height is taken off the panel to leave no
            // empty gap.
            Height = Height - groupBox_Map.Height;
        }


        /// <summary>
        /// Throws InvalidCastException when Element holds any other element type.
        /// </summary>
        public CentralElement Central => (CentralElement)Element;


        /// <summary>
        /// Only the first data format is read. A payload of another type, or FirstItems that is not
        /// a DeviceCentral, leaves the element unchanged.
        /// </summary>
        private void CentralElementProperties_DragDrop(object sender, DragEventArgs e)
        {
            //check if object is device
            if (e.Data.GetData(e.Data.GetFormats()[0]) is DragBoxElement<IDeviceCentral> dragBoxElement)
            {
                DeviceCentral device = dragBoxElement.FirstItems as DeviceCentral;
                if (device != null)
                {
                    // Name and QUASAREN id are copied together so the element stays linked to one
                    // device, then the read-only device box is refreshed.
                    Central.DevName = device.Name;
                    Central.NMSid = device.QuasarenId;
                    SetPrivateValues();
                }
            }
        }

        private void CentralElementProperties_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag gets the link effect, because type filtering happens only on drop.
            e.Effect = DragDropEffects.Link;
        }


        protected override void SetPrivateValues()
        {
            textBox_Dev.Text = Central.DevName;

        }
        public override void SetIconBackGroundClick()
        {
            // The filter picks out the noCom.png file, whose folder is then checked and stored.
            openFileDialog_iconBackground.Filter = @"Image files|noCom.png";
            openFileDialog_iconBackground.ShowDialog();
        }

        protected override void openFileDialog_iconBackground_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (element != null)
                {
                    var fileName = ((NOpenFileDialog)sender).FileName;
                    var cantFind = string.Empty;
                    foreach (var val in CentralElement.ImagesNames().Values)
                    {
                        // The folder is the path up to and including the last backslash, so
                        // C:\img\noCom.png gives C:\img\. With no backslash the prefix is empty.
                        if (!System.IO.File.Exists(fileName.Substring(0, fileName.LastIndexOf('\\') + 1) + val))
                        {
                            cantFind += val + Environment.NewLine;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(cantFind))
                    {
                        // The base handler runs before ImgFolder is set, so if it throws, the
                        // folder stays unchanged and control goes to the catch.
                        base.openFileDialog_iconBackground_FileOk(sender, e);
                        ((CentralElement)element).ImgFolder = fileName.Substring(0, fileName.LastIndexOf('\\') + 1);
                    }
                    else
                    {
                        NMessageBox.ShowF(StaticTexts.text_cantFindFiles + Environment.NewLine + cantFind);
                    }
                }
            }
            catch
            {
                // Any exception from the file checks or the base handler ends up here.
                NMessageBox.ShowF(StaticTexts.text_formatNotSupported, StaticTexts.text_CaptionInformation);
            }
        }

        public void SetTexts()
        {
            label_Label.Text = StaticTexts.text_central;
            groupBox_Central.Text = StaticTexts.text_central;
            lab_dev.Text = StaticTexts.text_device;
        }
    }
}
