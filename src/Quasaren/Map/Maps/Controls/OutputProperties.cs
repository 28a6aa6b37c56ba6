/*
 * Shows and edits one output element's address, output number and "add address to description"
 * flag. The constructor builds the layout, recolors the texts, translates the output group and
 * sets its captions. SetPrivateValues copies the model into the controls. The three change
 * handlers write edits back only when isSetting is false and an element is attached, so loading
 * values into the controls does not feed them back into the model.
 */
using System;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Controls;

public partial class OutputProperties : SelectedElementProperties
{
	public OutputProperties()
	{
		InitializeComponent();

		groupBox_Map.ForeColor = BasePalette.Gainsboro;
		label_Label.ForeColor = BasePalette.Gainsboro;
		groupBox_Icon.ForeColor = BasePalette.Gainsboro;
		groupBox_fontEdit.ForeColor = BasePalette.Gainsboro;
		groupBox_name.ForeColor = BasePalette.Gainsboro;
		checkBox_lockProportion.ForeColor = BasePalette.Gainsboro;
		checkBox_drawBackGroundAsAIcon.ForeColor = BasePalette.Gainsboro;
		groupBox_Output.ForeColor = BasePalette.Gainsboro;
		checkBox_addAddress.ForeColor = BasePalette.Gainsboro;
		label_InputNr.ForeColor = BasePalette.Gainsboro;
		label_Address.ForeColor = BasePalette.Gainsboro;

		Globalizator.Globalizator.TranslateControls(groupBox_Output);

		label_Label.Text = StaticTexts.text_output;
		groupBox_Output.Text = StaticTexts.text_output;
	}

	/// <summary>
	/// Typed view of the base class's Element, used by every method below.
	/// </summary>
	public OutputElement? Output => (OutputElement)Element!;

	protected override void SetPrivateValues()
	{
		textBox_address.Text = Output.Address;
		// The model keeps a zero-based OutPutNr while the control shows it one-based, so 0
		// displays as 1. The designer sets the control's range to 1 to 100, so OutPutNr must
		// stay between 0 and 99.
		numericUpDown_OutputNr.Value = Output.OutPutNr + 1;
		checkBox_addAddress.Checked = Output.AddAddressToDescription;
	}

	private void textBox_address_TextChanged(object? sender, EventArgs e)
	{
		if (!isSetting && element != null)
			Output.Address = textBox_address.Text;
	}

	private void numericUpDown_InputNr_ValueChanged(object? sender, EventArgs e)
	{
		if (!isSetting && element != null)
			Output.OutPutNr = Convert.ToInt32(numericUpDown_OutputNr.Value - 1);
	}

	private void checkBox_addAddress_CheckedChanged(object? sender, EventArgs e)
	{
		if (!isSetting && element != null)
		{
			Output.AddAddressToDescription = checkBox_addAddress.Checked;
			// Only this flag triggers RefreshParent; address and number edits do not.
			RefreshParent();
		}
	}
}
