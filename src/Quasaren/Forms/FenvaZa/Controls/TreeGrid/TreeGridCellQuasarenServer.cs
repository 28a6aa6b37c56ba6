/*
 * Device icon cell for an IQuasarenDevice with three icons: connected, error and panic. The base
 * constructor stores the server and calls the RebuildItems override here, which builds all three.
 * SetState changes one icon and invalidates the cell. PaintCanvas writes the server's message
 * beside the first icon while the device is connected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
	public class TreeGridCellQuasarenServer : TreeGridDeviceImagesCell
	{
		#region Public enum ImageItemsDevice
		public enum EItemsQuasarenDevice
		{
			Connected,
			Error,
			Panic
		};

		#endregion	

		#region Public Properties
		
		public IQuasarenDevice Server
		{
			get 
			{ 
				// Returns null when the stored device does not implement IQuasarenDevice.
				return Device as IQuasarenDevice;  
			}
		}

		#endregion

		#region Constructors
		/// <summary>
		/// No body is needed. The base constructor's Device assignment already runs this class's
		/// RebuildItems, because virtual calls reach the override before the derived constructor
		/// body runs.
		/// </summary>
		public TreeGridCellQuasarenServer(IQuasarenDevice server) 
			: base(server)
		{ 
		}

		#endregion

		#region Public Methodss
		public void SetState(EImagesBoxState eState, EItemsQuasarenDevice item)
		{
			// Uses the protected imgBoxTbl shared with the base cell; for example, Panic selects
			// slot 2, which only this override fills.
			imgBoxTbl[(int)item].State = eState;
			OnItemVisibilityChanged(null);
		}


		#endregion

		#region Protected Methodss

		

		protected override void RebuildItems()
		{
			Array values = Enum.GetValues(typeof(EItemsQuasarenDevice));

			// One slot per EItemsQuasarenDevice value, indexed by its integer value, so the values must
			// stay 0, 1, 2 with no gaps.
			imgBoxTbl = new ImageGridButton[values.Length];

			foreach (EItemsQuasarenDevice item in values)
			{
				ImageGridButton imgBox = null;

				switch (item)
				{
					case EItemsQuasarenDevice.Connected:
						imgBox = new ImagesBoxDeviceConnected(device);
						break;

					case EItemsQuasarenDevice.Error:
						imgBox = new ImagesBoxDeviceError(device);
						break;

					case EItemsQuasarenDevice.Panic:
						imgBox = new ImagesBoxDevicePanic(device);
						break;
				}

				if (imgBox != null)
				{
					imgBoxTbl[(int)item] = imgBox;
				}
			}

			images.Clear();
			foreach (ImageGridButton i in imgBoxTbl)
				if (i != null)
					images.Add(i);

			UpdateIndexOfItems();
		}

        protected override void PaintCanvas(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, System.Windows.Forms.DataGridViewElementStates elementState, object value, object formattedValue, string errorText, System.Windows.Forms.DataGridViewCellStyle cellStyle, System.Windows.Forms.DataGridViewAdvancedBorderStyle advancedBorderStyle, System.Windows.Forms.DataGridViewPaintParts paintParts)
        {
            base.PaintCanvas(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Text is drawn only while connected; the icons themselves come from the base paint
            // above.
            if (Device.IsConnected)
            {
                using (Pen p = new Pen(Color.Black))
                {
                    Rectangle textRect = cellBounds;
                    // Shifts the text right by one icon width so it starts after the first icon.
                    textRect.X += Images[0].Image.Width;
                    graphics.DrawString(Server.Message, font, p.Brush, textRect, textFormat);
                }
            }
        }
        #endregion
    }
}
