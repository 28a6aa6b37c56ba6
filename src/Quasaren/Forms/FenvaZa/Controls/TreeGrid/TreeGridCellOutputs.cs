/*
 * Output variant of the I/O cell: passes false so one icon is built per output.
 */
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellOutputs : TreeGridCellIO
	{

        public TreeGridCellOutputs(IDIOControl io)
            : base(io, false)
		{
		}

	}
}
