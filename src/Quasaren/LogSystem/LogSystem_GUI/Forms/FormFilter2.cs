using System.IO;
using System.Windows.Forms;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Base.LogSystem;
using Quasaren.Common.Static;
using Quasaren.Devices.QUASARENDevice;
using Quasaren.LogSystem.LogSystem_GUI.LogControls;
using static Quasaren.Vss.Configuration;

namespace Quasaren.LogSystem.LogSystem_GUI.Forms;

/// <summary>
/// Window of the log filter (CtrlFilter). Its OK, Save and Cancel buttons set FilterButtonClicked
/// and close it; the filter assigned to LogFilter is edited in place.
/// </summary>
public class FormFilter2 : Form
{
    private readonly CtrlFilter ctrlFilter;

    public FormFilter2()
    {
        Text = StaticTexts.text_logFilterSettings;
        StartPosition = FormStartPosition.CenterParent;
        ctrlFilter = new CtrlFilter();
        ClientSize = ctrlFilter.Size;
        ctrlFilter.Dock = DockStyle.Fill;
        Controls.Add(ctrlFilter);
        FilterButtonClicked = DialogResult.Cancel;
    }

    /// <summary>
    /// The button the filter was closed with (OK also for Save).
    /// </summary>
    public DialogResult FilterButtonClicked { get; set; }

    /// <summary>
    /// The device whose logs are listed; only its rows can be ticked. Null allows every device.
    /// </summary>
    public QuasarenDevice ServerDev
    {
        get { return ctrlFilter.ServerDev; }
        set { ctrlFilter.ServerDev = value; }
    }

    public LogFilter LogFilter
    {
        get { return ctrlFilter.LogFilter; }
        set { ctrlFilter.LogFilter = value; }
    }

    /// <summary>
    /// Edits the current-events filter of a user group, kept in Users/&lt;group id&gt;/CurrentEventFilter.nconfig
    /// under the configuration directory (where the current-events list and the web server read it),
    /// and writes it back there when the window closes with OK or Save.
    /// </summary>
    public void ShowForUser(Group group)
    {
        string path = Path.Combine(Paths.ConfigurationDirectory, "Users", group.QuasarenId.ToString(), "CurrentEventFilter.nconfig");
        if (!Storage.Load<LogFilter>(path, out LogFilter filter) || filter == null)
            filter = new LogFilter(true);

        ctrlFilter.SetForUser(group);
        LogFilter = filter;
        ShowDialog();

        if (FilterButtonClicked == DialogResult.OK)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            Storage.Save(path, filter);
        }
    }
}
