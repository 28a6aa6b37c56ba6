/*
 * A device row that adds nothing to DeviceNode; it passes its device and owning grid straight to
 * the base constructor.
 */
using Quasaren.Common;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Net.QuasarenRtspServer.ZalriRen.Nodes;
using Quasaren.Save;
using System.Windows.Forms;

namespace Quasaren.Net.ApplicationServers.Nodes
{
    class DeviceIO : DeviceNode
    {
        public DeviceIO(IDevice device_in, TreeGridView owner) : base(device_in, owner)
        {
        }
    }
}
