/*
 * Grid cell with one digital I/O icon per input, or per output, of an IDIOControl, chosen by the
 * inputs flag. The constructor creates the icons from InputsCount or OutputsCount. UpdateState
 * later copies each live DIO value onto the icon at the same index: Active for true and Idle for
 * false.
 */
using System;
using System.Windows.Forms;

using Quasaren.Common.Interfaces.Devices.IP;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Base;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellIO: TreeGridImagesCell
	{
		#region Fields
		Type		itemType;
		IDIOControl			ios;
		bool		bInputs;
		#endregion
        public TreeGridCellIO(IDIOControl io, bool inputs)
            : base()
		{

			bInputs = inputs;
			
			int ioCount   = 0;
			ios			  = io;

			if(ios != null)
			{
				if(inputs)
					ioCount = ios.InputsCount;
				else
					ioCount = ios.OutputsCount;

				for(int i=0;i<ioCount;i++)
				{
					if(inputs)
                        images.Add(new ImagesBoxDigitalInputs(io));
					else
						images.Add(new ImagesBoxDigitalOutputs(io));
				}
			}
			UpdateIndexOfItems();
		}

		public void UpdateState()
		{
			if(ios.DIO==null)
				return;
			if(images==null || images.Count==0)
				return;
			DigitalIOs ids;
			if(bInputs)
				ids=ios.DIO.Inputs;
			else
				ids=ios.DIO.Outputs;
			// Pairs DIO entry i with icon i, so the icon count set at construction must cover
			// ids.Count.
			for(int i=0;i<ids.Count;i++)
				if(ids[i].Value)
					images[i].State=EImagesBoxState.Active;
				else
					images[i].State=EImagesBoxState.Idle;
		}
	}
}
