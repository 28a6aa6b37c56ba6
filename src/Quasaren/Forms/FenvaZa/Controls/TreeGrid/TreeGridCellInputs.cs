/*
 * Input variant of the I/O cell: passes true so one icon is built per input, and its click handler
 * adds nothing to the base one.
 */
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellInputs : TreeGridCellIO
	{
		#region Fields
		#endregion
        public TreeGridCellInputs(IDIOControl io)
            : base(io, true)
		{
		}
		
		protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
		{
			 
			base.OnMouseClick(e);
		}
	}
}
