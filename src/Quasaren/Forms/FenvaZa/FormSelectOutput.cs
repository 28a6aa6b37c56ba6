/*
 * Lets the user pick a partition and a command output number, each at least 1. On Ok it passes
 * them to the IDeviceCentral held in central and then closes the window.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Common.Interfaces.Devices.Alarm;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
  public partial class FormSelectOutput : DockContent
  {
    public IDeviceCentral central;

    public FormSelectOutput()
    {
      InitializeComponent();
      // The palette colours and localized labels are applied again over what InitializeComponent
      // set.
      label_partition.ForeColor = BasePalette.Gainsboro;
      label_commandOutput.ForeColor = BasePalette.Gainsboro;
      ctrlNPicture_change.BackColor = BasePalette.DimGray;
      BackColor = BasePalette.Graphite;
      ForeColor = BasePalette.Gainsboro;

      label_partition.Text = StaticTexts.text_partition;
      label_commandOutput.Text = StaticTexts.text_CommandOutput;
    }

    private void ctrlNPicture_change_Click(object sender, EventArgs e)
    {
      try
      {
        if (central != null)
        {
          // Each decimal value goes through its current-culture text to a double and is truncated
          // to int, so 3 becomes 3. The & evaluates both parses, and the call needs both to
          // succeed.
          if (double.TryParse(numericUpDown_partition.Value.ToString(), out var index_1) &
            double.TryParse(numericUpDown_output.Value.ToString(), out var index_2))
          {
            central.SetCommandOutput((int)index_1, (int)index_2);
          }
        }
      }
      catch
      {
        DialogResult = DialogResult.Abort;
      }
			finally
      {
        // Runs in every case, so the form closes with OK even when central is null; if the call
        // throws, it closes with Abort.
        if (DialogResult != DialogResult.Abort)
          DialogResult = DialogResult.OK;
        Close();
      }
    }
  }
}
