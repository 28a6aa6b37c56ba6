/*
 * Shows one of the program's own server devices as an IP device row: the state cell is a
 * TreeGridCellQuasarenServer with an extra Panic item, and the description shows the address
 * followed by the server version when one is known. The base constructor is told not to build
 * children; this constructor stores its preview flag and then calls RebuildNodes itself.
 * UpdateStateImages runs the IP device updates and then sets the Panic icon.
 */
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.FenvaZa.Properties;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeDeviceIPQuasaren : TreeGridNodeDeviceIP
    {
        private bool showPreviewStreams = false;


        public TreeGridNodeDeviceIPQuasaren(IQuasarenDevice device_in, TreeGridView owner, bool showPreviewStreams = false)
            : base(device_in, owner, false)
        {
            this.showPreviewStreams = showPreviewStreams;
            RebuildNodes();
        }

        /// <summary>
        /// Hides the base property with the server-cell type; null when the state cell is of
        /// another type.
        /// </summary>
        private TreeGridCellQuasarenServer CellState
        {
            get => base.CellState as TreeGridCellQuasarenServer;
        }

        public new IQuasarenDevice Device
        {
            get { return (IQuasarenDevice)base.Device; }
        }
        /// <summary>
        /// Like the base, the state cell exists only for a "colState" index above 0; the
        /// description goes through UpdateCellDescription so it includes the server version.
        /// </summary>
        protected override void CreateCells(IDevice obj)
        {
            IDeviceIP dev = obj as IDeviceIP;
            int index = GetColumnIndex("colState");
            if (index > 0)
            {
                cellState = new TreeGridCellQuasarenServer(dev as IQuasarenDevice);
                this.Cells[index] = cellState;
            }
            UpdateCellDescription();
        }

        /// <summary>
        /// Updates the cell description with the server address and, when known, the server version.
        /// </summary>
        protected override void UpdateCellDescription()
        {
            // Example: address A with version V shows "A (V)"; with no version it shows just A.
            // The text is written only when it changes.
            if (CellDescription != null)
            {
                string info;
                if (Device.ServerVersion != null)
                    info = string.Format("{0} ({1})", Device.Address.ToString(), Device.ServerVersion);
                else
                    info = Device.Address.ToString();

                if (CellDescription.Text != info)
                    CellDescription.Text = info;
            }
        }
     
        public override void UpdateStateImages()
        {
            base.UpdateStateImages();

             // Panic shows Active only while the device is both in panic and connected; a panic
             // flag on a disconnected device shows Off.
             if (Device.IsPanic && Device.IsConnected)
                CellState.SetState(EImagesBoxState.Active, TreeGridCellQuasarenServer.EItemsQuasarenDevice.Panic);
            else
                CellState.SetState(EImagesBoxState.Off, TreeGridCellQuasarenServer.EItemsQuasarenDevice.Panic);
        }
        public override void RefreshState()
        {
            base.RefreshState();
        }
    }
}
