/*
 * Shows one device as a read-only row of the recordings tree grid, with its name plus formatted IP
 * address, a connection state and the result of the last connection attempt. CreateSubnodes builds
 * a CameraNode child for each recording camera channel. RefreshValues updates the device row and
 * then refreshes those children, so camera rows are updated through their device. The
 * no-connection test uses the static ConnectAndRefresh, ConnectAndRefreshInterval and Accuracy
 * settings of CameraNode.
 */
using System;
using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Devices;

using Quasaren.Vss.Interfaces;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.RecInfo.Forms;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices.IP;


namespace Quasaren.RecInfo.Nodes
{
    class DeviceNode : TreeGridNodeDev, INodeDevice
    {
        /// <summary>
        /// Last time the device was seen connected; non-IP devices are stamped on every refresh,
        /// and it stays MinValue until first stamped.
        /// </summary>
        private DateTime timestampConnected;
        public DateTime TimestampConnected
        {
            get { return timestampConnected; }
            set { timestampConnected = value; }
        }

        
        private Color defaultColor;

        public DeviceNode(IDevice device_in, TreeGridView owner)
            : base(device_in, owner)
        {
            DataGridViewCell viewCell = this.Cells[FormRecordingsInfo.COL_NAME];
            // The address text is appended to whatever name the base constructor put in the cell,
            // or to an empty text when there is none.
            viewCell.Value = viewCell.Value?.ToString() + Quasaren.Devices.DeviceIP.GetFormattedAddress(device_in as IDeviceIP);
            ReadOnly = true;
            defaultColor = this.Cells[0].Style.BackColor;
        }


        IDevice INodeDevice.Device
        {
            get { return this.Device; }
        }

        private IDeviceIP DeviceIP
        {
            get
            {
                return Device as IDeviceIP;
            }
        }
        protected override List<TreeGridNode> CreateSubnodes()
        {
            // Returns null rather than an empty list when the device has no channel collection.
            if (Device.Channels == null) return null;

            List<TreeGridNode> subnodes = new List<TreeGridNode>();

            foreach (ICameraStream stream in Device.Channels)
            {
                ICamera camera = stream as ICamera;
                if (camera != null)
                {
                    if (camera.Record != null)
                    {
                        // Only channels that are cameras, have record data and are not division
                        // streams get a row.
                        if (!camera.IsDivisionStream)
                        {
                            CameraNode cameraNode = new CameraNode(camera, TreeGridView);
                            if (cameraNode != null)
                                subnodes.Add(cameraNode);
                        }
                    }
                } //if (camera != null)
            } //foreach
            return subnodes;
        }

        /// <summary>
        /// For IP devices the name cell is rebuilt from the device name and address on each call,
        /// and the connection stamp moves only while connected.
        /// </summary>
        public override void RefreshValues()
        {
            IDeviceIP deviceIP = nodeObject as IDeviceIP;

            if (Cells.Count > 0 && Cells[FormRecordingsInfo.COL_NAME] != null)
            {
                if (Cells[FormRecordingsInfo.COL_NAME].Value == null)
                    Cells[FormRecordingsInfo.COL_NAME].Value = nodeObject.Name;
                if (deviceIP != null)
                {
                    Cells[FormRecordingsInfo.COL_NAME].Value = nodeObject.Name + Quasaren.Devices.DeviceIP.GetFormattedAddress((IDeviceIP)nodeObject);
                    if (deviceIP.IsConnected)
                        timestampConnected = DateTime.Now;
                }
                else
                    timestampConnected = DateTime.Now;
            }
                   

            TimeSpan dtRef = DateTime.Now - TimestampConnected;
            double dRefresh = CameraNode.Accuracy.TotalSeconds;
            string state = CameraNode.GetTextTimeRemained(dtRef);

            // Red no-connection state when ConnectAndRefresh is on and the last connection is
            // older than interval plus accuracy, or when the device is in any state other than
            // No_connect yet not connected. A device never seen connected shows only the
            // no-connection text, dropping the huge elapsed time measured from MinValue.
            if (deviceIP!=null && ((CameraNode.ConnectAndRefresh &&
                dtRef > CameraNode.ConnectAndRefreshInterval + TimeSpan.FromSeconds(dRefresh))||
                (deviceIP.State != DeviceIPState.No_connect && !deviceIP.IsConnected)))
            {
                if (TimestampConnected == DateTime.MinValue) state = "";
                Cells[FormRecordingsInfo.COL_STATE].Value = state + " " + StaticTexts.text_noConnection;
                Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                Cells[FormRecordingsInfo.COL_STATE].Value = "";               
                Cells[FormRecordingsInfo.COL_STATE].Style.BackColor = defaultColor;
            }

            // The last-update column shows whether the last connect attempt reported success.
            if(deviceIP is IStatusConnectReport)
            {
                IStatusConnectReport report = deviceIP as IStatusConnectReport;

                Cells[FormRecordingsInfo.COL_LASTUPDATE].Value = (report.lastTryConnectStateRaport == true)?
                    StaticTexts.text_authorizationSuccessful: StaticTexts.text_Failed;
            }

            StatusResolver.ResolveStatus(this, deviceIP);

            // Children are refreshed after the device row, and only CameraNode children are
            // updated.
            IEnumerator<TreeGridNode> nodes = this.Nodes.GetEnumerator();
            while (nodes.MoveNext())
            {                
                CameraNode cameraNode = nodes.Current as CameraNode;
                if (cameraNode != null)
                {
                    cameraNode.RefreshValues();
                }
            }           
        }
    }
}
