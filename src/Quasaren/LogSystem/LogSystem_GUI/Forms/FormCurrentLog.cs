using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.LogSystem.LogSystem_GUI.LogControls;

namespace Quasaren.LogSystem.LogSystem_GUI.Forms;

/// <summary>
/// The window of the current-events list (CtrlCurrentEventList); one instance. Closing it saves the
/// user's column layout, which the list loads when it opens, and takes its list off the current logs.
/// </summary>
public class FormCurrentLog : Form
{
    private static FormCurrentLog instance;
    private readonly CtrlCurrentEventList ctrlCurrentEventList;

    public static FormCurrentLog Instance
    {
        get
        {
            if (instance == null || instance.IsDisposed)
                instance = new FormCurrentLog();
            return instance;
        }
    }

    private FormCurrentLog()
    {
        Text = StaticTexts.text_currentEventLog;
        ctrlCurrentEventList = new CtrlCurrentEventList();
        ClientSize = ctrlCurrentEventList.Size;
        ctrlCurrentEventList.Dock = DockStyle.Fill;
        Controls.Add(ctrlCurrentEventList);
        FormClosed += (sender, e) =>
        {
            ctrlCurrentEventList.SaveColumns();
            ctrlCurrentEventList.Del();
        };
    }

    /// <summary>
    /// Applies the current-events settings (columns shown, their lock) to the open list.
    /// </summary>
    public void ReloadConfiguration()
    {
        ctrlCurrentEventList.UpdateConfiguration();
    }
}
