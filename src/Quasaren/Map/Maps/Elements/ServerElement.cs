/*
 * Shows a networked device on the map as a server icon whose image follows the device's connection
 * state. Assigning QuasarenDevice sets visibility from the current user's authorization and copies
 * the device address into path. Without a device, drawing adds a red cross. Images come from a
 * folder through SetBitmaps or the ImgFolder setter, and a double-click hands the element and its
 * device to the shared window helper.
 */
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Rectangle = System.Drawing.Rectangle;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class ServerElement : CalsavexSelectedImageElement
    {
        [NonSerialized]
        private Bitmap imgCamNotConnected;
        [NonSerialized]
        private Bitmap imgCamActive;
        [NonSerialized]
        private Bitmap imgCamInactive;

        /// <summary>
        /// Not serialized, so it must be assigned again after load. While it is null, GetIcon
        /// leaves the icon unchanged.
        /// </summary>
        [NonSerialized]
        private IQuasarenDevice quasarenDevice;

        private string imgFolder = Application.StartupPath + "\\Res\\Server\\";

        public ServerElement()
        {
            IconBackGround = ResourcesMap.General.Server_normal();

            BaseName = StaticTexts.text_server;
        }

        [XmlIgnore]
        public IQuasarenDevice QuasarenDevice
        {
            get { return quasarenDevice; }
            set
            {
                quasarenDevice = value;
                if (quasarenDevice != null)
                {
                    // Visibility and path change only for a non-null device; assigning null leaves
                    // their previous values in place.
                    Visible = BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.IsAuthorizedDevice(quasarenDevice);
                    path = quasarenDevice.Address.GetAddress();
                }

            }
        }

        public override void DrawFirstView(Graphics graph, int deply, Font font, bool lockProportion)
        {
            base.DrawFirstView(graph, deply, font, lockProportion);
            // In the first view the cross is drawn only when there is no device and Path is blank.
            // Its two lines run corner to corner across the icon box, starting at X, Y.
            if (quasarenDevice == null)
                if (string.IsNullOrWhiteSpace(Path))
                {
                    graph.DrawLine(Pens.Red, X, Y, X + IconWidth, Y + IconHeight);
                    graph.DrawLine(Pens.Red, X, Y + IconHeight, X + IconWidth, Y);
                }
        }

        public override void DrawRotateSpecialElement(Graphics graph, int deply, Font font, double scaleX, double scaleY)
        {
            // The rotated drawing marks a missing device with DrawEmptyCross, whatever Path holds.
            if (quasarenDevice == null)
                DrawEmptyCross(graph, scaleX, scaleY);
        }

        public override void DoubleClick()
        {
            ExecuteBehavior();
        }

        private void ExecuteBehavior()
        {
            Quasaren.Common.Root.Windows.CollapseAllonDeviceList(this, QuasarenDevice);
        }

        public static Hashtable ImagesNames()
        {
            Hashtable imagesNames = new Hashtable();

            imagesNames.Add("noCom", "noCom.png");
            imagesNames.Add("active", "active.png");
            imagesNames.Add("inactive", "inactive.png");


            return imagesNames;
        }

        public string ImgFolder
        {
            get { return imgFolder; }
            set
            {
                imgFolder = value;
                RefreshBitmaps();
            }
        }

        /// <summary>
        /// Clearing before loading matters because SetBitmaps only fills null slots.
        /// </summary>
        private void RefreshBitmaps()
        {
            ClearBitmaps();
            SetBitmaps();
        }

        private void ClearBitmaps()
        {
            imgCamNotConnected = null;
            imgCamActive = null;
            imgCamInactive = null;
        }

        public void SetBitmaps()
        {
            Hashtable imagesNames = ImagesNames();
            string thisfolder = imgFolder;

            if (imgCamNotConnected == null)
                if (File.Exists(thisfolder + imagesNames["noCom"]))
                    imgCamNotConnected = new Bitmap(thisfolder + imagesNames["noCom"]);

            if (imgCamActive == null)
                if (File.Exists(thisfolder + imagesNames["active"]))
                    imgCamActive = new Bitmap(thisfolder + imagesNames["active"]);

            if (imgCamInactive == null)
                if (File.Exists(thisfolder + imagesNames["inactive"]))
                    imgCamInactive = new Bitmap(thisfolder + imagesNames["inactive"]);
        }

        /// <summary>
        /// A disconnected device gets the not-connected image and a connected one gets the active
        /// image. If the wanted image was never loaded, the icon already in place is kept.
        /// </summary>
        public override Image GetIcon()
        {
            if (QuasarenDevice != null)
            {
                if (!QuasarenDevice.IsConnected)
                {
                    if (imgCamNotConnected != null)
                        IconBackGround = imgCamNotConnected;
                }
                else
                {
                    if (imgCamActive != null)
                        IconBackGround = imgCamActive;
                }
            }
            return IconBackGround;
        }
    }
}
