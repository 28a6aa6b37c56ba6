using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Net.ApplicationServers.Controls;

/// <summary>
/// Asks once, before the web application server is first started, that its licence terms be
/// accepted: Yes accepts, No (or closing the window) leaves the server stopped.
/// </summary>
public class WebAppLicense : Form
{
    public WebAppLicense()
    {
        var label = new Label
        {
            Dock = DockStyle.Fill,
            Padding = new Padding(10),
            Text = StaticTexts.text_webAppClient + ": do you accept the licence terms of the web application server?"
        };
        var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        var no = new Button { Text = "No", DialogResult = DialogResult.No };
        var yes = new Button { Text = "Yes", DialogResult = DialogResult.Yes };
        panel.Controls.Add(no);
        panel.Controls.Add(yes);
        Controls.Add(label);
        Controls.Add(panel);
        CancelButton = no;
        FormBorderStyle = FormBorderStyle.FixedDialog;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(420, 130);
        Text = StaticTexts.text_webAppClient;
        BackColor = BasePalette.Graphite;
        ForeColor = BasePalette.Gainsboro;
    }
}
