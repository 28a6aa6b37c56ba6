/*
 * Shows one alarm zone on a map as a state icon and offers bypass and unbypass from a context
 * menu. The device name, zone number and NMSid are persisted, while the live zone and the six
 * state bitmaps are marked NonSerialized. After loading, SetZoneDevice must bind the zone by
 * matching NMSid, and SetBitmaps (or the ImgFolder setter) must load the images before GetIcon can
 * show real states. GetIcon reads the bound zone's data to pick a bitmap by priority, and
 * MouseDown builds a menu whose items call the bound zone.
 */
using Quasaren.Common.Base;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quasaren.Map.Maps.Elements
{
    /// <summary>
    /// Map element bound to one alarm zone. It mirrors PartitionElement, with bypass actions in
    /// place of arm and disarm.
    /// </summary>
    [Serializable]
    public class ZoneElement : CalsavexElement
    {
        /// <summary>
        /// Each state bitmap stays null until SetBitmaps finds its file in imgFolder.
        /// </summary>
        [NonSerialized]
        private Bitmap imgZoneOpen;
        [NonSerialized]
        private Bitmap imgZoneReady;
        [NonSerialized]
        private Bitmap imgZoneBypass;
        [NonSerialized]
        private Bitmap imgZoneAlarm;
        [NonSerialized]
        private Bitmap imgZoneTamper;
        [NonSerialized]
        private Bitmap imgZoneNotConnected;

        /// <summary>
        /// Live zone object, not persisted; SetZoneDevice assigns it and GetIcon, GetDrawString and
        /// the menu actions read it.
        /// </summary>
        [NonSerialized]
        private DeviceZone zone;

        /// <summary>
        /// File paths are built by plain concatenation, so the folder must end with a separator;
        /// for example, this folder plus "alarm.png" gives the alarm image path.
        /// </summary>
        private string imgFolder = Application.StartupPath + "\\Res\\Zone\\";
        private string devName = "";
        private int zoneNb = 0;
        /// <summary>
        /// Key matched against DeviceZone.QuasarenId in SetZoneDevice; it starts at 0 until set.
        /// </summary>
        private int nMSid = 0;

        public ZoneElement()
        {
            // This icon is shown until a zone is bound and GetIcon replaces it.
            IconBackGround = ResourcesMap.General.Pir();
            // Fixed 64x64 size, unlike the partition element, which takes its size from its icon.
            Width = 64;
            Height = 64;

            BaseName = StaticTexts.text_zone;
        }

        /// <summary>
        /// Builds a new table on each call. SetBitmaps looks up its file names by these keys, and
        /// the "normal" entry feeds the ready image.
        /// </summary>
        public static Hashtable ImagesNames()
        {
            Hashtable imagesNames = new Hashtable();

            imagesNames.Add("noCom", "noCom.png");
            imagesNames.Add("normal", "normal.png");
            imagesNames.Add("open", "open.png");
            imagesNames.Add("alarm", "alarm.png");
            imagesNames.Add("bypass", "bypass.png");
            imagesNames.Add("tamper", "tamper.png");


            return imagesNames;
        }

        public string ImgFolder
        {
            get { return imgFolder; }
            set
            {
                imgFolder = value;
                // Clearing is required because SetBitmaps fills only null slots.
                ClearBitmaps();
                SetBitmaps();
            }
        }

        private void ClearBitmaps()
        {
            imgZoneNotConnected = null;
            imgZoneOpen = null;
            imgZoneBypass = null;
            imgZoneAlarm = null;
            imgZoneTamper = null;
            imgZoneReady = null;
        }

        /// <summary>
        /// A missing file leaves its slot null, and GetIcon can then return null for that state.
        /// </summary>
        public void SetBitmaps()
        {
            Hashtable imagesNames = ImagesNames();

            string thisfolder = imgFolder;

            // Each slot is checked for null first, so a second call loads only images that were
            // missing, and an existing image is not reloaded from a changed folder.
            if (imgZoneNotConnected == null)
                if (File.Exists(thisfolder + imagesNames["noCom"]))
                    imgZoneNotConnected = new Bitmap(thisfolder + imagesNames["noCom"]);

            if (imgZoneOpen == null)
                if (File.Exists(thisfolder + imagesNames["open"]))
                    imgZoneOpen = new Bitmap(thisfolder + imagesNames["open"]);

            if (imgZoneBypass == null)
                if (File.Exists(thisfolder + imagesNames["bypass"]))
                    imgZoneBypass = new Bitmap(thisfolder + imagesNames["bypass"]);

            if (imgZoneAlarm == null)
                if (File.Exists(thisfolder + imagesNames["alarm"]))
                    imgZoneAlarm = new Bitmap(thisfolder + imagesNames["alarm"]);

            if (imgZoneTamper == null)
                if (File.Exists(thisfolder + imagesNames["tamper"]))
                    imgZoneTamper = new Bitmap(thisfolder + imagesNames["tamper"]);


            // The ready state is loaded from the file listed under the "normal" key.
            if (imgZoneReady == null)
                if (File.Exists(thisfolder + imagesNames["normal"]))
                    imgZoneReady = new Bitmap(thisfolder + imagesNames["normal"]);
        }

        public string DevName
        {
            get { return devName; }
            set { devName = value; }
        }

        public int ZoneNb
        {
            get { return zoneNb; }
            set { zoneNb = value; }
        }

        public int NMSid
        {
            get { return nMSid; }
            set { nMSid = value; }
        }

        [XmlIgnore]
        public DeviceZone Zone
        {
            get { return zone; }
            set { zone = value; }
        }


        /// <summary>
        /// Scans every central of every serial system for a zone whose QuasarenId matches nMSid.
        /// Visibility is granted to administrators, or to users for whom the matching central's
        /// zone collection is checked. Returns false if no zone matches.
        /// </summary>
        public bool SetZoneDevice()
        {
            // Only serial systems are searched; every other device type is skipped by the as cast
            // below.
            foreach (Quasaren.Common.Interfaces.Devices.IDevice device in BaseQuasarenRoot.Devices.Devices)
            {
                DeviceSystemSerial ds = device as DeviceSystemSerial;
                if (ds != null)
                {
                    DeviceCentral central = null;

                    foreach (DeviceCentral c in ds.CentralList)
                    {
                        // FirstOrDefault gives null when this central has no matching zone, so
                        // zone is overwritten for each central and stays null after the loop
                        // unless a match broke out of it.
                        zone = c.DeviceZoneCollection.DeviceZoneList.Where(z => ((DeviceZone)z).QuasarenId == nMSid).FirstOrDefault() as DeviceZone;
                        if (zone != null)
                        {
                            central = c;
                            break;
                        }
                    }

                    // If no zone matched in this system, central is null and a non-admin user gets
                    // the element hidden.
                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                        central != null && BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver.isCheckedElement(device.QuasarenId,
                        central.DeviceZoneCollection.QuasarenId))
                    {
                        // Visibility is reassigned for each serial system scanned. Example: with
                        // the zone in the second of two systems, a non-admin user is first hidden
                        // by the first system, then the second system's check decides.
                        Visible = true;
                    }
                    else
                    {
                        Visible = false;
                    }

                    // Stops at the system holding the zone, so its visibility verdict is the final
                    // one. With no match anywhere, the last serial system's verdict remains.
                    if (zone != null)
                        break;
                }
            }
            // False leaves zone null, and GetIcon then keeps returning the current icon.
            return zone != null;
        }

        /// <summary>
        /// Priority order: disconnected, then fault or tamper, then alarm, then bypassed, then
        /// open, otherwise ready. Earlier states take precedence.
        /// </summary>
        public override Image GetIcon()
        {
            if (zone != null)
            {
                // Example: a connected zone that is both bypassed and open shows the bypass image,
                // because bypass is tested before open.
                if (!zone.zoneData.connected)
                    IconBackGround = imgZoneNotConnected;
                else if (zone.IsFaultOrTamper)
                    IconBackGround = imgZoneTamper;
                else if (zone.zoneData.alarm)
                    IconBackGround = imgZoneAlarm;
                else if (zone.zoneData.bypassed)
                    IconBackGround = imgZoneBypass;
                else if (zone.zoneData.open)
                    IconBackGround = imgZoneOpen;
                else
                    IconBackGround = imgZoneReady;
            }
            // With no zone bound, the returned icon is whichever was set last, initially the
            // constructor's icon.
            return IconBackGround;
        }

        protected override string GetDrawString()
        {
            // Once a zone is bound, the label shows the zone's own name rather than BaseName.
            if (Zone != null)
                return DevName + ", " + Zone.ZoneData.name;
            return DevName;
        }

        /// <summary>
        /// The bypass menu is built only for users allowed to bypass. Other users get the owner's
        /// menu removed.
        /// </summary>
        public override void MouseDown(UserControl owner, MouseEventArgs e)
        {
            if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmZoneCanBypass)
            {
                if (owner.ContextMenuStrip == null)
                {
                    // The new menu gets the shared name so that later mouse downs recognise it and
                    // rebuild it.
                    owner.ContextMenuStrip = new NContextMenu();

                    owner.ContextMenuStrip.Name = BaseElements.contextMenuName;
                }

                // A menu with any other name is left as it is, and no bypass items are added to
                // it.
                if (owner.ContextMenuStrip.Name == BaseElements.contextMenuName)
                {
                    // Clearing first stops repeated mouse downs from adding the two items again
                    // each time.
                    owner.ContextMenuStrip.Items.Clear();
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_bypass, null,
                        new EventHandler(Bypass));
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_unbypass, null,
                        new EventHandler(Unbypass));
                }
            }
            else
                owner.ContextMenuStrip = null;
        }

        /// <summary>
        /// Bypass and Unbypass do nothing until SetZoneDevice has bound a zone.
        /// </summary>
        private void Bypass(object o, EventArgs a)
        {
            if (Zone != null)
                Zone.Bypass();
        }

        private void Unbypass(object o, EventArgs a)
        {
            if (Zone != null)
                Zone.UnBypass();
        }
    }
}
