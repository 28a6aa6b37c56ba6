/*
 * A watchdog control panel showing the engine's status, with a Start and a Stop button. Assigning
 * a non-null Watchdog reads its status, sets the label, and enables only the button for the
 * opposite action. Each click calls Start or Stop on the engine, then reads the status again to
 * refresh the label and buttons.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Enums.WatchDog;
using Quasaren.Common.Interfaces.WatchDog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;

namespace Quasaren.Config.Config_GUI.Controls
{
  /// <summary>
  /// Панель управления для watch dog
  /// </summary>
  public partial class WatchDogConfigure : UserControl
  {
    private IWatchDog_Engine watchdog;

    public IWatchDog_Engine Watchdog
    {
      get { return watchdog; }
      set
      {
        watchdog = value;
        // Assigning null leaves the label and buttons showing their previous state.
        if (watchdog != null)
        {
          SetTextes();
        }
      }
    }

    private void SetButtons(bool IsStart)
    {
      ctrlNPicture_stop.Enabled = IsStart;
      ctrlNPicture_start.Enabled = !IsStart;
    }
    private void SetTextes()
    {
      if (watchdog != null)
      {
        // A status other than Start or Stop leaves the label and buttons unchanged.
        switch (watchdog.WatchDogStatus)
        {
          case WatchDogStatus.Start:
            label_watch_dog_status_value.Text = text_Start;
            SetButtons(true);
            break;
          case WatchDogStatus.Stop:
            label_watch_dog_status_value.Text = text_Stop;
            SetButtons(false);
            break;
        }
      }
    }
    public WatchDogConfigure()
    {
      Globalizator.Globalizator.TranslateStrings(this, "");
      InitializeComponent();
      ctrlNPicture_start.BackColor = BasePalette.DimGray;
      ctrlNPicture_stop.BackColor = BasePalette.DimGray;
      Globalizator.Globalizator.TranslateControlsNoRecurency(this);
    }

    private void ctrlNPicture_start_Click(object sender, EventArgs e)
    {
      // Requires Watchdog to be set before either button is clicked.
      watchdog.Start();
      SetTextes();
    }

    private void ctrlNPicture_stop_Click(object sender, EventArgs e)
    {
      watchdog.Stop();
      SetTextes();
    }
  }
}
