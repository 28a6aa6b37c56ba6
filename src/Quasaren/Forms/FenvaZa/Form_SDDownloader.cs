using System;
using System.Windows.Forms;
using Seldelor.Utilities.Ranges;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Forms.FenvaZa
{
  /// <summary>
  /// Asks which part of a camera's SD card recordings to download. Initialize gives the period the
  /// card holds; after OK, DateInterval is the period chosen inside it.
  /// </summary>
  public partial class Form_SDDownloader : Form
  {
    public Form_SDDownloader()
    {
      InitializeComponent();
      BackColor = BasePalette.Graphite;
      label_from.ForeColor = BasePalette.Gainsboro;
      label_to.ForeColor = BasePalette.Gainsboro;

      Text = StaticTexts.text_Download;
      label_from.Text = StaticTexts.text_from;
      label_to.Text = StaticTexts.text_to;
      ctrlNPicture_ok.Text = StaticTexts.text_OK;
      ctrlNPicture_cancel.Text = StaticTexts.text_Cancel;
    }

    /// <summary>
    /// The pickers start on the card's whole period and cannot leave it. A period the camera did
    /// not report (left at MinValue) or one that ends before it starts leaves the pickers free.
    /// </summary>
    public void Initialize(Range<DateTime> interval)
    {
      if (interval == null || interval.From == DateTime.MinValue || interval.To < interval.From)
        return;

      foreach (DateTimePicker picker in new[] { dateTimePicker_from, dateTimePicker_to })
      {
        picker.MinDate = interval.From;
        picker.MaxDate = interval.To;
      }
      dateTimePicker_from.Value = interval.From;
      dateTimePicker_to.Value = interval.To;
    }

    /// <summary>The chosen period, start first whichever picker holds it.</summary>
    public Range<DateTime> DateInterval
    {
      get
      {
        DateTime from = dateTimePicker_from.Value;
        DateTime to = dateTimePicker_to.Value;
        return from <= to ? new Range<DateTime>(from, to) : new Range<DateTime>(to, from);
      }
    }

    private void ctrlNPicture_ok_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    private void ctrlNPicture_cancel_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close();
    }
  }
}
