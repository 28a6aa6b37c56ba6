/*
 * Map element for an alarm central that belongs to a serial system device. SetCentralDevice finds
 * the central by the stored NMSid and sets visibility from the user's group. GetIcon then picks a
 * no-communication, alarm, fault or normal image from bitmaps loaded by SetBitmaps. A right-click
 * can build a context menu for resetting alarms and activating a command output, but only when the
 * user's group may reset alarms.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.Alarm;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.FenvaZa;
using Quasaren.Map.Maps.Controls;
using Quasaren.Map.ResourcesMap;

namespace Quasaren.Map.Maps.Elements
{
    [Serializable]
    public class CentralElement : CalsavexElement
    {
        [NonSerialized]
        protected Bitmap imgCentralNotConnected;

        [NonSerialized]
        protected Bitmap imgCentralAlarm;

        [NonSerialized]
        protected Bitmap imgCentralFault;

        [NonSerialized]
        protected Bitmap imgCentralNormal;

        /// <summary>
        /// The live central is neither serialized nor written to XML; NMSid and DevName are the
        /// persisted link to it.
        /// </summary>
        [NonSerialized]
        private DeviceCentral central;

        private string devName = "";

        /// <summary>
        /// Compared against each central's QuasarenId in SetCentralDevice.
        /// </summary>
        private int nMSid = 0;

        private string imgFolder = Application.StartupPath + "\\Res\\Central\\";

        public CentralElement()
        {
            IconBackGround = General.Central();
            Width = 64;
            Height = 64;
            BaseName = StaticTexts.text_central;
        }

        public string DevName { get => devName; set => devName = value; }

        public int NMSid { get => nMSid; set => nMSid = value; }

        [XmlIgnore]
        public DeviceCentral Central { get => central; set => central = value; }

        public override Image GetIcon()
        {
            // The checks run in order: no partitions, or a first partition that is not connected,
            // means no communication; after that come alarm, then fault, then normal. The result
            // is assigned even when SetBitmaps has not loaded the matching file, in which case
            // IconBackGround becomes null.
            if (central != null)
                if (central.DevicePartitionCollection.DevicePartitionList.Count() <= 0
                    || !central.DevicePartitionCollection.DevicePartitionList[0].PartitionData.connected)
                    IconBackGround = imgCentralNotConnected;
                else
                if (central.IsAlarm())
                    IconBackGround = imgCentralAlarm;
                else
                if (central.Data.IsFault())
                    IconBackGround = imgCentralFault;
                else
                    IconBackGround = imgCentralNormal;
            return IconBackGround;
        }

        /// <summary>
        /// Returns a new table on each call that maps a state key to an image file name inside
        /// ImgFolder.
        /// </summary>
        public static Hashtable ImagesNames()
        {
            var imageNames = new Hashtable
            {
                { "noCom", "noCom.png" },
                { "alarm", "alarm.png" },
                { "fault", "fault.png" },
                { "normal", "normal.png" }
            };
            return imageNames;
        }

        public string ImgFolder
        {
            get => imgFolder;
            set
            {
                imgFolder = value;
                // SetBitmaps fills only null slots, so the slots are cleared first to force the
                // images to load from the new folder.
                ClearBitmaps();
                SetBitmaps();
            }
        }

        private void ClearBitmaps()
        {
            imgCentralNotConnected = null;
            imgCentralAlarm = null;
            imgCentralFault = null;
            imgCentralNormal = null;
        }

        public void SetBitmaps()
        {
            var imageNames = ImagesNames();
            var folder = ImgFolder;
            // A file that does not exist leaves its slot null.
            if (imgCentralNotConnected == null)
                if (File.Exists(folder + imageNames["noCom"]))
                    imgCentralNotConnected = new Bitmap(folder + imageNames["noCom"]);
            if (imgCentralAlarm == null)
                if (File.Exists(folder + imageNames["alarm"]))
                    imgCentralAlarm = new Bitmap(folder + imageNames["alarm"]);
            if (imgCentralFault == null)
                if (File.Exists(folder + imageNames["fault"]))
                    imgCentralFault = new Bitmap(folder + imageNames["fault"]);
            if (imgCentralNormal == null)
                if (File.Exists(folder + imageNames["normal"]))
                    imgCentralNormal = new Bitmap(folder + imageNames["normal"]);
        }

        /// <summary>
        /// Scans every serial system device. The scan stops at the first system holding a matching
        /// central; if none matches, the last system scanned decides both central and Visible.
        /// </summary>
        public bool SetCentralDevice()
        {
            foreach (var dev in BaseQuasarenRoot.Devices.Devices)
            {
                if (dev is DeviceSystemSerial deviceSystem)
                {
                    // Every entry in CentralList is cast to DeviceCentral, so each one must be
                    // that type. FirstOrDefault gives null when no id matches.
                    central = deviceSystem.CentralList.Where(z => ((DeviceCentral)z).QuasarenId == nMSid).FirstOrDefault() as DeviceCentral;
                    // Admins see the element even when no central matched; other users see it only
                    // if the pair of system id and central id is checked in their group's device
                    // selection.
                    Visible = BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == global::Quasaren.Common.Enums.GroupType.Admin
                        || (central != null
                        && BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver.isCheckedElement(dev.QuasarenId, central.QuasarenId));
                    if (central != null)
                        break;
                }
            }

            return central != null;
        }

        protected override string GetDrawString()
        {
            // The label is just DevName; the base label text is not used.
            return DevName;
        }

        public override void MouseDown(UserControl owner, MouseEventArgs e)
        {
            if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmCanReset)
            {
                // A menu created here is tagged with the shared name so that later clicks
                // recognise it as one they may rebuild.
                if (owner.ContextMenuStrip == null)
                {
                    owner.ContextMenuStrip = new NContextMenu();
                    owner.ContextMenuStrip.Name = BaseElements.contextMenuName;
                }

                // A menu the owner got from elsewhere, with a different name, is left untouched.
                if (owner.ContextMenuStrip.Name == BaseElements.contextMenuName)
                {
                    // The items are rebuilt on every mouse down, so they never pile up.
                    owner.ContextMenuStrip.Items.Clear();
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_alarmReset, null, Reset);
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_activateCommandOutput, null, activatePGM);
                }
            }
            else
            {
                // Without reset rights, the owner's menu is removed whatever its origin.
                owner.ContextMenuStrip = null;
            }
        }

        private void Reset(object o, EventArgs a)
        {
            if (Central != null)
                Central.ResetAlarms();
        }

        private void activatePGM(object o, EventArgs e)
        {
            if (Central != null)
            {
                // Opens a modal output-selection dialog for this central.
                FormSelectOutput fso = new FormSelectOutput();
                fso.central = this.central;
                fso.ShowDialog();
            }
        }
    }
}
