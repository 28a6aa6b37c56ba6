/*
 * Draws an alarm partition on the map and lets permitted users arm or disarm it. After load,
 * SetPartitionDevice looks up the live DevicePartition by nMSid and sets visibility. SetBitmaps,
 * or the ImgFolder setter, loads the state images from a folder. GetIcon then picks one image from
 * the partition's current data each time it is asked. MouseDown fills the owner's context menu
 * with Arm and Disarm items that act on the bound partition.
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
    /// Map element bound to one alarm partition. Persisted fields are the device name, partition
    /// number and QuasarenId; the live partition and the state bitmaps are rebuilt after load.
    /// </summary>
    [Serializable]
    public class PartitionElement : CalsavexElement
    {
        /// <summary>
        /// The state images belong to each element and stay null until SetBitmaps finds the
        /// matching file.
        /// </summary>
        [NonSerialized]
        protected Bitmap imgPartitionAlarm;

        [NonSerialized]
        protected Bitmap imgPartitionTamper;

        [NonSerialized]
        protected Bitmap imgPartitionArmed;

        [NonSerialized]
        protected Bitmap imgPartitionDisArmed;

        [NonSerialized]
        protected Bitmap imgPartitionNotReady;

        [NonSerialized]
        protected Bitmap imgPartitionNotConnected;

        /// <summary>
        /// Set by SetPartitionDevice. While it is null, GetIcon keeps the current icon and Arm and
        /// Disarm do nothing.
        /// </summary>
        [NonSerialized]
        private DevicePartition partition;

        private string devName = "";
        private int partNb = 0;
        /// <summary>
        /// Compared with each partition's QuasarenId in SetPartitionDevice to find the bound
        /// partition.
        /// </summary>
        private int nMSid = 0;

        /// <summary>
        /// Image file names are appended directly to this path, so any folder assigned must end
        /// with a backslash, as the default does.
        /// </summary>
        private string imgFolder = Application.StartupPath + "\\Res\\Partition\\";

        public PartitionElement()
        {
            // The not-connected image on disk becomes the starting icon. If that file is missing,
            // the built-in partition resource is used, and the element size is taken from
            // whichever image was chosen.
            if (File.Exists(imgFolder + ImagesNames()["noCom"]))

                this.IconBackGround = new Bitmap(imgFolder + ImagesNames()["noCom"]);
            else

                this.IconBackGround = ResourcesMap.General.Partition();

            this.Width = this.IconBackGround.Size.Width;
            this.Height = this.IconBackGround.Size.Height;

            this.BaseName = StaticTexts.text_partition;
        }

        /// <summary>
        /// Builds a new table on every call, mapping each state key to its file name inside the
        /// image folder; the constructor and SetBitmaps look files up by these keys.
        /// </summary>
        public static Hashtable ImagesNames()
        {
            Hashtable imagesNames = new Hashtable();

            imagesNames.Add("noCom", "noCom.png");
            imagesNames.Add("armed", "armed.png");
            imagesNames.Add("notReady", "notReady.png");
            imagesNames.Add("alarm", "alarm.png");
            imagesNames.Add("tamper", "tamper.png");
            imagesNames.Add("disarmed", "disarmed.png");


            return imagesNames;
        }

        public string DevName
        {
            get { return devName; }
            set { devName = value; }
        }

        public int PartitionNb
        {
            get { return partNb; }
            set { partNb = value; }
        }

        public int NMSid
        {
            get { return nMSid; }
            set { nMSid = value; }
        }

        [XmlIgnore]
        public DevicePartition Partition
        {
            get { return partition; }
            set { partition = value; }
        }

        public string ImgFolder
        {
            get { return imgFolder; }
            set
            {
                imgFolder = value;
                // SetBitmaps only fills slots that are still null, so clearing them first is what
                // lets images from the new folder replace those of the old one.
                ClearBitmaps();
                SetBitmaps();
            }
        }

        private void ClearBitmaps()
        {
            imgPartitionNotConnected = null;
            imgPartitionArmed = null;
            imgPartitionNotReady = null;
            imgPartitionAlarm = null;
            imgPartitionTamper = null;
            imgPartitionDisArmed = null;
        }

        /// <summary>
        /// Loads each still-null state image from imgFolder. A missing file leaves its slot null,
        /// and an image already loaded is kept.
        /// </summary>
        public void SetBitmaps()
        {
            Hashtable imagesNames = ImagesNames();
            string thisfolder = imgFolder;

            if (imgPartitionNotConnected == null)
                if (File.Exists(thisfolder + imagesNames["noCom"]))
                    imgPartitionNotConnected = new Bitmap(thisfolder + imagesNames["noCom"]);

            if (imgPartitionArmed == null)
                if (File.Exists(thisfolder + imagesNames["armed"]))
                    imgPartitionArmed = new Bitmap(thisfolder + imagesNames["armed"]);

            if (imgPartitionNotReady == null)
                if (File.Exists(thisfolder + imagesNames["notReady"]))
                    imgPartitionNotReady = new Bitmap(thisfolder + imagesNames["notReady"]);

            if (imgPartitionAlarm == null)
                if (File.Exists(thisfolder + imagesNames["alarm"]))
                    imgPartitionAlarm = new Bitmap(thisfolder + imagesNames["alarm"]);

            if (imgPartitionTamper == null)
                if (File.Exists(thisfolder + imagesNames["tamper"]))
                    imgPartitionTamper = new Bitmap(thisfolder + imagesNames["tamper"]);


            if (imgPartitionDisArmed == null)
                if (File.Exists(thisfolder + imagesNames["disarmed"]))
                    imgPartitionDisArmed = new Bitmap(thisfolder + imagesNames["disarmed"]);
        }

        /// <summary>
        /// Finds the partition whose QuasarenId matches nMSid by scanning every serial system's
        /// centrals, and sets Visible from the current user's rights. Returns false when no
        /// partition matches.
        /// </summary>
        public bool SetPartitionDevice()
        {
            // Only DeviceSystemSerial devices are examined. For each one, its centrals are scanned
            // in order, and the first partition whose QuasarenId equals nMSid ends the inner loop.
            foreach (Quasaren.Common.Interfaces.Devices.IDevice device in BaseQuasarenRoot.Devices.Devices)
            {
                DeviceSystemSerial ds = device as DeviceSystemSerial;
                if (ds != null)
                {
                    DeviceCentral central = null;

                    foreach (DeviceCentral c in ds.CentralList)
                    {
                        partition = c.DevicePartitionCollection.DevicePartitionList.Where(z => ((DevicePartition)z).QuasarenId == nMSid).FirstOrDefault() as DevicePartition;
                        if (partition != null)
                        {
                            central = c;
                            break;
                        }
                    }

                    // Because && binds tighter than ||, an admin group always makes the element
                    // visible. Other users also need a matching central and a checked entry for
                    // this device and that central's partition collection. Visible is rewritten
                    // for every serial system visited, so when no partition matches it reflects
                    // the last one examined.
                    if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.GroupType == Quasaren.Common.Enums.GroupType.Admin ||
                        central != null && BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.DevicesSaver.isCheckedElement(device.QuasarenId,
                        central.DevicePartitionCollection.QuasarenId))
                    {
                        Visible = true;
                    }
                    else
                    {
                        Visible = false;
                    }

                    // Once a partition is found the outer scan stops, so the Visible value just
                    // set is the one that stays.
                    if (partition != null)
                        break;
                }

            }
            return partition != null;
        }

        public override Image GetIcon()
        {
            // States are tested in priority order: not connected, then fault or tamper, then alarm
            // or any of the PKeyAlarm, FKeyAlarm and AKeyAlarm flags, then armed, then not ready,
            // and otherwise disarmed. For example, a connected, armed partition in alarm shows the
            // alarm image, because the alarm test comes before IsArmed.
            if (Partition != null)
            {
                if (!partition.partitionData.connected)
                    IconBackGround = imgPartitionNotConnected;
                else if (partition.partitionData.fault || partition.partitionData.tamper)
                    IconBackGround = imgPartitionTamper;
                else if (partition.partitionData.alarm || partition.partitionData.PKeyAlarm || partition.partitionData.FKeyAlarm || partition.partitionData.AKeyAlarm)
                    IconBackGround = imgPartitionAlarm;
                else if (partition.IsArmed)
                    IconBackGround = imgPartitionArmed;
                else if (!partition.partitionData.ready)
                    IconBackGround = imgPartitionNotReady;
                else
                    IconBackGround = imgPartitionDisArmed;
            }
            return IconBackGround;
        }

        public override void MouseDown(UserControl owner, MouseEventArgs e)
        {
            // Users whose group lacks AlarmPartitionCanArm get no context menu at all; the owner's
            // menu is removed.
            if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.AlarmPartitionCanArm)
            {
                if (owner.ContextMenuStrip == null)
                {
                    owner.ContextMenuStrip = new NContextMenu();

                    owner.ContextMenuStrip.Name = BaseElements.contextMenuName;
                }

                // Only a menu named with the shared contextMenuName is rebuilt, so a menu the
                // owner set up under another name is left alone. Items are cleared first so that
                // repeated clicks don't add duplicate entries.
                if (owner.ContextMenuStrip.Name == BaseElements.contextMenuName)
                {
                    owner.ContextMenuStrip.Items.Clear();
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_arm, null,
                        new EventHandler(Arm));
                    owner.ContextMenuStrip.Items.Add(StaticTexts.text_disarm, null,
                        new EventHandler(Disarm));
                }
            }
            else
                owner.ContextMenuStrip = null;
        }

        /// <summary>
        /// Acts on whatever partition is bound at click time and does nothing when none is bound;
        /// Disarm below follows the same rule.
        /// </summary>
        private void Arm(object o, EventArgs a)
        {
            if (Partition != null)
                Partition.Arm();
        }

        private void Disarm(object o, EventArgs a)
        {
            if (Partition != null)
                Partition.DisArm();
        }

        /// <summary>
        /// With a bound partition the label is the device name followed by the base name; otherwise
        /// it is the device name only.
        /// </summary>
        protected override string GetDrawString()
        {
            if (Partition != null)
                return DevName + ", " + BaseName;
            return DevName;
        }
    }
}
