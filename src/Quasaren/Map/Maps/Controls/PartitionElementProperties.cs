/*
 * Shows a partition element's device name and partition number in read-only fields, which are
 * filled by drag and drop rather than typing. Dropping a DragBoxElement of device partitions
 * copies the owner name, id and number into the element, then reloads the fields through
 * SetPrivateValues. Picking an icon background is accepted only when every image named by
 * PartitionElement.ImagesNames exists in the chosen file's folder; that folder is then stored as
 * ImgFolder.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Base;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.Alarm;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Controls;

public partial class PartitionElementProperties : SelectedElementProperties, ISetTexts
{
	public PartitionElementProperties()
	{
		InitializeComponent();

		groupBox_Map.ForeColor = BasePalette.Gainsboro;
		groupBox_Partition.ForeColor = BasePalette.Gainsboro;
		label6.ForeColor = BasePalette.Gainsboro;
		lab_dev.ForeColor = BasePalette.Gainsboro;

		// The map group is hidden, so its height is taken off the panel.
		Height -= groupBox_Map.Height;

		SetTexts();
	}

	public PartitionElement? Partition => (PartitionElement)Element!;

	private void PartitionElementProperties_DragEnter(object? sender, DragEventArgs e)
	{
		// Accepts any dragged data; DragDrop does the filtering.
		e.Effect = DragDropEffects.Link;
	}

	private void PartitionElementProperties_DragDrop(object? sender, DragEventArgs e)
	{
		// Only the first format offered by the data object is read.
		if (e.Data == null || e.Data.GetData(e.Data.GetFormats()[0]) == null)
			return;
			
		Object? o = e.Data.GetData(e.Data.GetFormats()[0]);
		if (o is not DragBoxElement<IDevicePartition>) return;

		var obj = ((DragBoxElement<IDevicePartition>)o).FirstItems;
		// Any other kind of item in FirstItems is ignored without a message.
		if (obj is DevicePartition partition)
		{
			Partition.DevName = partition.Owner.Name;
			Partition.NMSid = partition.QuasarenId;
			Partition.PartitionNb = partition.partitionData.num;
			SetPrivateValues();
		}
	}

	protected override void SetPrivateValues()
	{
		textBox_Dev.Text = Partition.DevName;
		numericUpDown_zoneNb.Value = Partition.PartitionNb;
	}
	public override void SetIconBackGroundClick()
	{
		// The filter only matches a file named noCom.png; its folder is what gets used.
		openFileDialog_iconBackground.Filter = "Image files|noCom.png";
		openFileDialog_iconBackground.ShowDialog();
	}

	protected override void openFileDialog_iconBackground_FileOk(object? sender, System.ComponentModel.CancelEventArgs e)
	{
		try
		{
			if (element != null)
			{
				string fileName = ((global::Quasaren.Forms.FileDialog.NOpenFileDialog)sender!).FileName;
				String a = String.Empty;
				// The folder is everything up to and including the last backslash. With no
				// backslash, LastIndexOf gives -1, so the prefix is empty and the names are
				// checked as relative paths. Each missing name is added to a on its own line.
				foreach (string s in PartitionElement.ImagesNames().Values)
					if (!System.IO.File.Exists(fileName[..(fileName.LastIndexOf('\\')+1)]+s))
						a += s + Environment.NewLine;
				if (String.IsNullOrWhiteSpace(a))
				{
					// The base handler runs before ImgFolder is set; the folder keeps its trailing
					// backslash.
					base.openFileDialog_iconBackground_FileOk(sender, e);
					((PartitionElement)element).ImgFolder = fileName[..(fileName.LastIndexOf('\\') + 1)];
				}
				else
					NMessageBox.ShowF(StaticTexts.text_cantFindFiles + Environment.NewLine + a);
			}
		}
		catch
		{
			// Any exception from the checks or the base handler ends here.
			NMessageBox.ShowF(StaticTexts.text_formatNotSupported, StaticTexts.text_CaptionInformation);
		}
	}

	#region ISetTexts Members

	/// <summary>
	/// Called from the constructor as well as through ISetTexts.
	/// </summary>
	public void SetTexts()
	{
		label_Label.Text = StaticTexts.text_partition;
		groupBox_Partition.Text = StaticTexts.text_partition;
		lab_dev.Text = StaticTexts.text_device;
		label6.Text = StaticTexts.text_numberAbbreviation;
	}

	#endregion
}
