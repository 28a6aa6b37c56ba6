/*
 * Property panel for a ZoneElement, reusing SelectedElementProperties with its map group hidden
 * and a read-only zone group added. Dropping an alarm device zone links the element to it by
 * copying the owner's name, the id and the zone number, then refreshes the display. An icon is
 * accepted only when every file named by ZoneElement.ImagesNames exists in its folder, which then
 * becomes the element's image folder.
 */
using Quasaren.Common.Base;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Map.Maps.Elements;
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Quasaren.Map.Maps.Controls
{
    using Forms = global::Quasaren.Forms;
    public partial class ZoneElementProperties : SelectedElementProperties
    {
        public ZoneElementProperties()
        {
            InitializeComponent();
            label_Label.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            groupBox_Zone.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            label6.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            lab_dev.ForeColor = Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;
            label_Label.Text = Quasaren.Common.Static.StaticTexts.text_zone;
            groupBox_Zone.Text = Quasaren.Common.Static.StaticTexts.text_zone;
            // The map group is hidden in the designer, so its height is taken off the panel's
            // height.
            Height -= groupBox_Map.Height;
        }
        public ZoneElement Zone { get { return (ZoneElement)Element; } }
        protected override void SetPrivateValues()
        {
            textBox_Dev.Text = Zone.DevName;
            this.numericUpDown_zoneNb.Value = Zone.ZoneNb;
        }

        private void groupBox_Zone_DragDrop(object sender, DragEventArgs e)
        {
            // Only the drop's first data format is read, and only a drag box of device zones whose
            // first item is a DeviceZone is used; anything else is ignored.
            if (e.Data.GetData(e.Data.GetFormats()[0]) is Quasaren.Common.Base.DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>)
            {
                DeviceZone device = (e.Data.GetData(e.Data.GetFormats()[0]) as DragBoxElement<Quasaren.Common.Interfaces.Devices.Alarm.IDeviceZone>).FirstItems as DeviceZone;
                if (device != null)
                {
                    Zone.DevName = device.Owner.Name;
                    Zone.NMSid = device.QuasarenId;
                    Zone.ZoneNb = device.zoneData.num;
                    SetPrivateValues();
                }
            }
        }
        /// <summary>
        /// Every drag entering the panel is offered a link effect, whatever it carries; the type
        /// check happens on drop.
        /// </summary>
        private void groupBox_Zone_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Link;

        }
        public override void SetIconBackGroundClick()
        {
            // The filter lets the dialog show only files named noCom.png.
            openFileDialog_iconBackground.Filter = "Image files|noCom.png";
            openFileDialog_iconBackground.ShowDialog();
        }
        protected override void openFileDialog_iconBackground_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (element != null)
                {
                    string fileName = (sender as Forms.FileDialog.NOpenFileDialog).FileName;
                    string filesnotExist = string.Empty;
                    // The folder is the file name up to and including its last backslash, so for
                    // C:\img\noCom.png each listed name is checked as C:\img\ plus that name;
                    // missing names are gathered one per line.
                    foreach (string item in ZoneElement.ImagesNames().Values)
                        if (!System.IO.File.Exists(fileName.Substring(0, fileName.LastIndexOf('\\') + 1) + item))
                            filesnotExist += item + Environment.NewLine;
                    if (string.IsNullOrWhiteSpace(filesnotExist))
                    {
                        base.openFileDialog_iconBackground_FileOk(sender, e);
                        (element as ZoneElement).ImgFolder = fileName.Substring(0, fileName.LastIndexOf('\\') + 1);
                    }
                    else
                        Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_cantFindFiles + Environment.NewLine + filesnotExist);
                }
            }
            catch
            {
                // Any exception from the checks or the base handler ends here with a
                // format-not-supported message.
                Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_formatNotSupported, Quasaren.Common.Static.StaticTexts.text_CaptionInformation);
            }
        }
    }
}
