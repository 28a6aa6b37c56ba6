/*
 * Grid that shows device addresses as text: when a cell value implements IDeviceIP, formatting
 * swaps in its ToString result before the base handler runs, and any other value passes through
 * unchanged.
 */
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.Translates;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Zawiera list? kamer nvip z wszystkich interface'ów
    /// </summary>
    public class NDataGridViewCameraList : NDataGridView
    {
        public NDataGridViewCameraList() : base() { }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if ( null != e.Value)
                if ( e.Value is IDeviceIP)
                {
                    IDeviceIP ip = (IDeviceIP)e.Value;
                    e.Value = ip.ToString();
                }
            // Runs after the swap, so the base formatting and any CellFormatting handlers receive
            // the string, not the IDeviceIP object.
            base.OnCellFormatting(e);
        }
    }
}
